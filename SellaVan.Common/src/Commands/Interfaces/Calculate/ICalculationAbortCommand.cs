/*
 * Contract for aborting a calculation, given the text for a dialog.
 */
namespace SellaVan.Common.Commands.Interfaces.Calculate
{
    public interface ICalculationAbortCommand : ICommand
	{
		void Execute(string dialogText);
	}
}
