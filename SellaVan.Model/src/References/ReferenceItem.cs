using System.Collections.Generic;

namespace SellaVan.Model.References
{
    /// <summary>
    /// Represents a class that contains document three item
    /// </summary>
    internal class ReferenceItem
    {
        private readonly List<ReferenceItem> children = new List<ReferenceItem>();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id">Document item id</param>
        /// <param name="name">Document item</param>
        /// <param name="type">Document item type</param>
        public ReferenceItem(string id, string name, ReferenceItemType type)
        {
            Id = id;
            Name = name;
            Type = type;
        }

        /// <summary>
        /// Item id
        /// </summary>
        public string Id { get; private set; }

        /// <summary>
        /// Item name
        /// </summary>
        public string Name { get; private set; }                 

        /// <summary>
        /// Item type
        /// </summary>
        public ReferenceItemType Type { get; private set; }

        /// <summary>
        /// Item children
        /// </summary>
        public IEnumerable<ReferenceItem> Children
        {
            get
            {
                return children;
            }
        }

        /// <summary>
        /// Add new child item
        /// </summary>
        /// <param name="item">Item for adding</param>
        public void AddChild(ReferenceItem item)
        {
            children.Add(item);
        }
    }
}
