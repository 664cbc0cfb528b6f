/*
 * Contract that stores the change made in a given WPF TextBox.
 */
namespace SellaVan.Common.Commands.Interfaces.MathControl
{
    using System.Windows.Controls;

	public interface IStoreTextBoxChangeCommand : ICommand
	{
		void Execute(TextBox textBox);
	}
}
