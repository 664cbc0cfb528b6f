/*
 * Ordered list of regions that reports every change to its listeners. It raises RegisterRegion
 * with the index after a region is placed and UnregisterRegion before a region leaves, and Changed
 * follows every change. RemoveAt and Clear both go through Remove, so each region that leaves is
 * unregistered once.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using SellaVan.Common.Regions;

namespace SellaVan.Document.Model.Regions.Base
{
	using System.Collections;

	public class RegionCollection:
		IRegionCollection
	{
		private readonly List<IRegion> regions = new List<IRegion>();
		
		public void Add(IRegion item)
		{
			regions.Add(item);
			// Add appends, so the new region's index is always the last one.
			RaiseRegisterRegion(regions.Count - 1, item);
			
			RaiseChanged();
		}

		public bool Remove(IRegion item)
		{
			// Unregister is raised before the removal, and only for an item that is in the list.
			// Changed is raised whether or not anything was removed.
			if (regions.Contains(item))
				RaiseUnregisterRegion(item);
			bool success = regions.Remove(item);
			
			RaiseChanged();
			return success;
		}

		public void Clear()
		{
			// Removing from the front one region at a time gives each region its own Unregister
			// and Changed events. On an empty list only the final Changed fires.
			while (regions.Count > 0)
			{
				this.Remove(regions[0]);
			}
			
			RaiseChanged();
		}

		public bool Contains(IRegion item)
		{
			return regions.Contains(item);
		}

		public void CopyTo(IRegion[] array, int arrayIndex)
		{
			regions.CopyTo(array, arrayIndex);
		}

		#region ICollection<Region> Members

		public int Count
		{
			get { return regions.Count; }
		}

		public bool IsReadOnly
		{
			get { return false; }
		}

		public IEnumerator<IRegion> GetEnumerator()
		{
			return regions.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return regions.GetEnumerator();
		}

		public ReadOnlyCollection<IRegion> AsReadOnly()
		{
			return regions.AsReadOnly();
		}

		#endregion

		#region IList<Region> Members

		public int IndexOf(IRegion item)
		{
			return regions.IndexOf(item);
		}

		public void Insert(int index, IRegion item)
		{
			regions.Insert(index, item);
			RaiseRegisterRegion(index, item);
			
			RaiseChanged();
		}

		public void RemoveAt(int index)
		{
			IRegion region = regions[index];
			this.Remove(region);
		}

		public IRegion this[int index]
		{
			get { return regions[index]; }
			set
			{
				// The old region is unregistered before it is overwritten, and the new one is
				// registered at the same index.
				IRegion old = regions[index];
				RaiseUnregisterRegion(old);
				
				regions[index] = value;
				RaiseRegisterRegion(index, value);
				
				RaiseChanged();
			}
		}

		#endregion

		#region IRegions Members

		public event EventHandler Changed;
		public event RegisterRegionDelegate RegisterRegion;
		public event UnregisterRegionDelegate UnregisterRegion;

		private void RaiseRegisterRegion(int index, IRegion region)
		{
			if (RegisterRegion != null)
				RegisterRegion(index, region);
		}

		private void RaiseUnregisterRegion(IRegion region)
		{
			if (UnregisterRegion != null)
				UnregisterRegion(region);
		}

		private void RaiseChanged()
		{
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}
		
		#endregion
	}
}
