/*
 * Checks that no container above the active region is locked by walking up its parent chain. It is
 * rechecked on selection and lock changes.
 */
using System.Collections.Generic;
using SellaVan.Common.Menu;
using SellaVan.Common.Menu.Validators;
using SellaVan.Common.Regions;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils;

namespace SellaVan.UserCommands.Validators {
	internal class ParentRegionLockedValidator: ICommandStatusValidator {

		public bool ValidateStatus() {
			IRegion activeRegion = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument).ActiveRegion;
			// With no active region, the walk starts at null and the result is true.
			IStaticRegionContainer container = activeRegion?.Parent;
			// The walk stops at the first locked ancestor and leaves container non-null, giving
			// false. If it runs past the topmost parent, container is null and the result is true.
			while ((container != null) && !container.IsLocked) {
				container = container.Parent;
			}
			return (container == null);
		}

		public IEnumerable<ICommandTrigger> Triggers {
			get { return new[] { FactoryLibrary.Factory<ICommandTriggersFactory>().SelectionChanged(), FactoryLibrary.Factory<ICommandTriggersFactory>().LockedChanged() }; }
		}
	}
}
