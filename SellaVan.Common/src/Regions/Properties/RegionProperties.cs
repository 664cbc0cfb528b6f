/*
 * Declares two WPF attached properties for regions: a lock flag that defaults to false, and a list
 * of license names. The list's default is a single instance created at registration, so every
 * object without a local value returns that same list.
 */
using System.Collections.Generic;
using System.Windows;

namespace SellaVan.Common.Regions.Properties {
	public sealed class RegionProperties : DependencyObject {

		public static bool GetIsLocked(DependencyObject obj) {
			return (bool)obj.GetValue(IsLockedProperty);
		}

		public static void SetIsLocked(DependencyObject obj, bool value) {
			obj.SetValue(IsLockedProperty, value);
		}

		public static List<string> GetLicenseNames(DependencyObject obj) {
			return (List<string>)obj.GetValue(LicenseNamesProperty);
		}

		public static void SetLicenseNames(DependencyObject obj, List<string> value) {
			obj.SetValue(LicenseNamesProperty, value);
		}
		public static DependencyProperty IsLockedProperty = DependencyProperty.RegisterAttached("IsLocked", typeof(bool), typeof(RegionProperties), new PropertyMetadata(false));
		public static DependencyProperty LicenseNamesProperty = DependencyProperty.RegisterAttached("LicenseNames", typeof(List<string>), typeof(RegionProperties), new PropertyMetadata(new List<string>()));
	}
}
