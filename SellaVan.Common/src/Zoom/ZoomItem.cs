/*
 * Pairs a name with an integer value, both set only by the constructor.
 */
namespace SellaVan.Common.Zoom
{
    // --------------------------------------------------
    // structure for zoom entry
    // --------------------------------------------------
    public class ZoomItem
    {
        public string Name { get; private set; }
        public int Value { get; private set; }
        /// <summary>
        /// Arguments are stored unchecked, so null names and negative values are kept as given.
        /// </summary>
        public ZoomItem(string name, int value)
        {
            Name = name;
            Value = value;
        }
        public override string ToString()
        {
            return Name;
        }
    }
}
