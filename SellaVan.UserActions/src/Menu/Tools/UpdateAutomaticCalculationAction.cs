/*
 * Sets the application-wide automatic calculation flag; switching it on with an active document
 * also runs a calculation at once, while switching it off or having no active document only stores
 * the flag.
 */
using SellaVan.Common.Actions;
using SellaVan.Common.Actions.Interfaces.Menu.Tools;
using SellaVan.Common.Utils;
using SellaVan.UserActions.Actions.Canvas;

namespace SellaVan.UserActions.Actions.Menu.Tools
{
	internal class UpdateAutomaticCalculationAction : IUpdateAutomaticCalculationAction
	{
		private readonly bool automaticCalculation;

		public UpdateAutomaticCalculationAction(bool automaticCalculation)
		{
			this.automaticCalculation = automaticCalculation;
		}

		#region IAction Members

		public void Do()
		{
			Program.Instance.Environment.AutomaticCalculation = automaticCalculation;

			if (automaticCalculation && Program.Instance.Documents.ActiveDocument != null)
			{
				new RaiseCalculateAction(Program.Instance.Documents.ActiveDocument.Calculation).Do();
			}
		}

		#endregion
	}
}
