/*
 * Contract that inserts an image given as a WPF ImageSource.
 */
namespace SellaVan.Common.Commands.Interfaces.Image
{
    using System.Windows.Media;

    public interface IInsertImageCommand : ICommand
	{
		void Execute(ImageSource imageSource);
	}
}
