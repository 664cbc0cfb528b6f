/*
 * Keeps a region's licence names in step with those of its ancestors or of another region. Each
 * public method reads the stored lists through RegionProperties, builds a new list with the
 * private merge and exclude helpers, and writes it back with SetLicenseNames. When a guarding list
 * is empty, nothing is written. The helpers copy their input, so the lists that were read are
 * never changed in place.
 */
using System.Collections.Generic;
using System.Linq;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Properties;
using SellaVan.Common.Surface;

namespace SellaVan.Common.Utils.Document.Helpers
{
	public static class LicenseNamesHelper
	{
		/// <summary>
		/// Puts the ancestors' names first, then adds the region's own names that are not already
		/// present. For example, ancestors [A,B] and region [B,C] give [A,B,C]. Nothing is stored
		/// when no ancestor has names.
		/// </summary>
		public static void MergeWithParents(IRegion region)
		{
			var licenseNames = RegionProperties.GetLicenseNames(region as System.Windows.DependencyObject);
			var parentLicenseNames = LicenseNamesHelper.GetUniqueParentLicenseNames(region.Parent);
			if (parentLicenseNames.Count > 0)
			{
				var merged = LicenseNamesHelper.MergeLicenseNames(parentLicenseNames, licenseNames);
				RegionProperties.SetLicenseNames(region as System.Windows.DependencyObject, merged);
			}
		}

		/// <summary>
		/// Removes every name that some ancestor already has. For example, region [A,B,C] with
		/// ancestors [A] becomes [B,C].
		/// </summary>
		public static void ExcludeParents(IRegion region)
		{
			var licenseNames = RegionProperties.GetLicenseNames(region as System.Windows.DependencyObject);
			var parentLicenseNames = LicenseNamesHelper.GetUniqueParentLicenseNames(region.Parent);
			if (licenseNames.Count > 0 && parentLicenseNames.Count > 0)
			{
				var merged = LicenseNamesHelper.ExcludeLicenseNames(licenseNames, parentLicenseNames);
				RegionProperties.SetLicenseNames(region as System.Windows.DependencyObject, merged);
			}
		}

		/// <summary>
		/// Adds the other region's names, then strips the inherited ones, so the stored list holds
		/// only names the ancestors lack. For example, ancestors [A], region [B] and other [A,C]
		/// give [A,B], then [A,B,C], then [B,C].
		/// </summary>
		public static void MergeWithOther(IRegion region, IRegion otherRegion)
		{
			var otherLicenses = RegionProperties.GetLicenseNames(otherRegion as System.Windows.DependencyObject);
			var regionsLicenses = RegionProperties.GetLicenseNames(region as System.Windows.DependencyObject);
			var parentLicenses = LicenseNamesHelper.GetUniqueParentLicenseNames(region.Parent);
			if (otherLicenses.Count > 0)
			{
				var merged = LicenseNamesHelper.MergeLicenseNames(parentLicenses, regionsLicenses);
				merged = LicenseNamesHelper.MergeLicenseNames(merged, otherLicenses);
				merged = LicenseNamesHelper.ExcludeLicenseNames(merged, parentLicenses);
				RegionProperties.SetLicenseNames(region as System.Windows.DependencyObject, merged);
			}
		}

		/// <summary>
		/// For example, ancestors [A], region [B,C] and other [C] give [A,B,C], then [A,B], then
		/// [B].
		/// </summary>
		public static void ExcludeOther(IRegion region, IRegion otherRegion)
		{
			var otherLicenses = RegionProperties.GetLicenseNames(otherRegion as System.Windows.DependencyObject);
			var regionsLicenses = RegionProperties.GetLicenseNames(region as System.Windows.DependencyObject);
			var parentLicenses = LicenseNamesHelper.GetUniqueParentLicenseNames(region.Parent);
			if (regionsLicenses.Count > 0 && otherLicenses.Count > 0)
			{
				var merged = LicenseNamesHelper.MergeLicenseNames(parentLicenses, regionsLicenses);
				merged = LicenseNamesHelper.ExcludeLicenseNames(merged, otherLicenses);
				merged = LicenseNamesHelper.ExcludeLicenseNames(merged, parentLicenses);
				RegionProperties.SetLicenseNames(region as System.Windows.DependencyObject, merged);
			}
		}

		/// <summary>
		/// Walks from the given region up to the root and returns an empty list for null. Each new
		/// name is inserted at index 0, so order is reversed within an ancestor and farther
		/// ancestors come first. For example, parent [A,B] and grandparent [C] give [C,B,A].
		/// </summary>
		private static List<string> GetUniqueParentLicenseNames(IRegion parentRegion)
		{
			var licenseNames = new List<string>();
			while (parentRegion != null)
			{
				var parentLicenseNames = RegionProperties.GetLicenseNames(parentRegion as System.Windows.DependencyObject);
				foreach (var licenseName in parentLicenseNames.Where(licenseName => !licenseNames.Contains(licenseName)))
				{
					licenseNames.Insert(0, licenseName);
				}

				parentRegion = parentRegion.Parent;
			}

			return licenseNames;
		}

		/// <summary>
		/// Keeps the order of the base list and appends unseen names. The Contains check runs
		/// against the growing list, so a name repeated in mergeList is added once.
		/// </summary>
		private static List<string> MergeLicenseNames(IEnumerable<string> baseList, IEnumerable<string> mergeList)
		{
			var licenseNames = new List<string>(baseList);
			foreach (var licenseName in mergeList.Where(licenseName => !licenseNames.Contains(licenseName)))
			{
				licenseNames.Add(licenseName);
			}

			return licenseNames;
		}

		private static List<string> ExcludeLicenseNames(IEnumerable<string> baseList, IEnumerable<string> excludeList)
		{
			var licenseNames = new List<string>(baseList);
			// List.Remove drops only the first occurrence of each name.
			foreach (var licenseName in excludeList.Where(licenseNames.Contains))
			{
				licenseNames.Remove(licenseName);
			}

			return licenseNames;
		}
	}
}
