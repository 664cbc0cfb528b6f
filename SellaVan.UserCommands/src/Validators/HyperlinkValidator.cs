/*
 * Reports a hyperlink command as available for a math expression region, or for a text region with
 * a selected hyperlink or a non-empty selection. It is rechecked on selection and lock changes.
 */
using System.Collections.Generic;
using SellaVan.Common.Menu;
using SellaVan.Common.Menu.Validators;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathText;
using SellaVan.Common.Utils;

namespace SellaVan.UserCommands.Validators {
	internal class HyperlinkValidator: ICommandStatusValidator {

		public bool ValidateStatus() {
			IRegion region = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument).ActiveRegion;
			if (region is IMathExpressionRegion)
				return true;
			// A text region with an empty selection and no hyperlink falls through to false. Any
			// other region type gives false, and so does a null active region.
			if (region is ITextRegion) {
				ITextRegion textRegion = region as ITextRegion;
				if ((textRegion.SelectedHyperlink != null) || !textRegion.Selection.IsEmpty)
					return true;
			}
			return false;
		}

		public IEnumerable<ICommandTrigger> Triggers {
			get { return new[] { FactoryLibrary.Factory<ICommandTriggersFactory>().SelectionChanged(), FactoryLibrary.Factory<ICommandTriggersFactory>().LockedChanged() }; }
		}
	}
}
