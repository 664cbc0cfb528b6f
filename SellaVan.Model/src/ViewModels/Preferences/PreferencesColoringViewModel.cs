/*
 * Reads the screen and printer background colors for reference regions and block regions from the
 * coloring service into four editable properties. The OK command sends all four values back in one
 * SetColors call. Edits stay local until that command runs. The properties raise no change
 * notifications, so a bound view sees only the values read at construction unless it reads them
 * again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using System.Windows.Media;
using SellaVan.Common.Application.Coloring;
using SellaVan.Common.Regions.Block;
using SellaVan.Common.Regions.Reference;
using SellaVan.Common.ViewModel;
using SellaVan.Common.ViewModel.Preferences;
using SellaVan.Common.Utils;

namespace SellaVan.Model.ViewModels.Preferences {
	internal class PreferencesColoringViewModel : IPreferencesColoringViewModel {
		public PreferencesColoringViewModel() {
			// GetColor returns a nullable color, and null means no color is set for that region
			// type and color kind; white is used so the non-nullable property always has a value.
			ReferenceBackgroundScreenColor = Program.Instance.UI.Coloring.GetColor(typeof(IReferenceRegion), ColorType.Background) ??
											 Colors.White;

			ReferenceBackgroundPrinterColor = Program.Instance.UI.Coloring.GetColor(typeof(IReferenceRegion),
																					ColorType.PrinterBackground) ??
											  Colors.White;

			BlockBackgroundScreenColor = Program.Instance.UI.Coloring.GetColor(typeof(IBlockRegion), ColorType.Background) ??
										 Colors.White;

			BlockBackgroundPrinterColor = Program.Instance.UI.Coloring.GetColor(typeof(IBlockRegion),
																				ColorType.PrinterBackground) ??
										  Colors.White;

			OkCommand = new RelayCommand(() => {
				// Each tuple is keyed by region interface and background kind, giving four
				// entries, one for each property. If a property was filled with the white
				// fallback, white is sent back here as an explicit color.
				IEnumerable<Tuple<Type, ColorType, Color?>> colors = new[] {
					new Tuple<Type, ColorType, Color?>(typeof(IReferenceRegion), ColorType.Background,
													   ReferenceBackgroundScreenColor),
					new Tuple<Type, ColorType, Color?>(typeof(IReferenceRegion), ColorType.PrinterBackground,
													   ReferenceBackgroundPrinterColor),
					new Tuple<Type, ColorType, Color?>(typeof(IBlockRegion), ColorType.Background,
													   BlockBackgroundScreenColor),
					new Tuple<Type, ColorType, Color?>(typeof(IBlockRegion), ColorType.PrinterBackground,
													   BlockBackgroundPrinterColor)
				};
				Program.Instance.UI.Coloring.SetColors(colors);
			});
		}

		public Color ReferenceBackgroundScreenColor { get; set; }

		public Color ReferenceBackgroundPrinterColor { get; set; }

		public Color BlockBackgroundScreenColor { get; set; }

		public Color BlockBackgroundPrinterColor { get; set; }

		public ICommand OkCommand { get; private set; }
	}
}
