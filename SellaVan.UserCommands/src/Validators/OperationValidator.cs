/*
 * Enables an operation command when the active canvas region is a cross-cursor, math expression or
 * text region. It is rechecked only when the selection changes.
 */
using System.Collections.Generic;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.CrossCursor;
using SellaVan.Common.Utils;
using SellaVan.Common.Menu;
using SellaVan.Common.Menu.Validators;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathText;

namespace SellaVan.UserCommands.Validators {
	internal class OperationValidator: ICommandStatusValidator {

		public bool ValidateStatus() {
			IRegion region = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument).ActiveRegion;
			// A null active region matches none of the type tests, so the result is false.
			return (region is ICrossCursorRegion) || (region is IMathExpressionRegion) || (region is ITextRegion);
		}

		public IEnumerable<ICommandTrigger> Triggers {
			get { return new[] { FactoryLibrary.Factory<ICommandTriggersFactory>().SelectionChanged() }; }
		}
	}
}
