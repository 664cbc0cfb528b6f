/*
 * Available only while the active canvas region is a text region. It is rechecked on every
 * selection change, and a null or other region type gives false.
 */
using System.Collections.Generic;
using SellaVan.Common.Menu;
using SellaVan.Common.Menu.Validators;
using SellaVan.Common.Regions.MathText;
using SellaVan.Common.Utils;

namespace SellaVan.UserCommands.Validators {
	internal class SubscriptSuperscriptValidator: ICommandStatusValidator {

		public bool ValidateStatus() {
			return Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument).ActiveRegion is ITextRegion;
		}

		public IEnumerable<ICommandTrigger> Triggers {
			get { return new[] { FactoryLibrary.Factory<ICommandTriggersFactory>().SelectionChanged() }; }
		}
	}
}
