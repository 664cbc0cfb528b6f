/*
 * A list-like collection of regions with index access, insertion, removal, clearing and a
 * read-only view. Besides the plain Changed event, RegisterRegion passes an index and a region,
 * while UnregisterRegion passes the region alone. Listeners can use these two events to follow
 * membership. Both delegate types are declared next to the interface.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SellaVan.Common.Regions
{
    /// <summary>
    /// Defines the collection class for regions objects.
    /// </summary>
    public interface IRegionCollection : IEnumerable<IRegion>, System.Collections.IEnumerable
    {
        /// <summary>
        /// Adds an item to the collection.
        /// </summary>
        void Add(IRegion item);
        void Insert(int index, IRegion item);
        int IndexOf(IRegion item);
        bool Remove(IRegion item);
        void RemoveAt(int index);
        void Clear();
        int Count { get; }

        IRegion this[int index] { get; set; }
        ReadOnlyCollection<IRegion> AsReadOnly();

        event EventHandler Changed;

        event RegisterRegionDelegate RegisterRegion;
        event UnregisterRegionDelegate UnregisterRegion;
    }

    public delegate void RegisterRegionDelegate(int index, IRegion region);
    public delegate void UnregisterRegionDelegate(IRegion region);
}
