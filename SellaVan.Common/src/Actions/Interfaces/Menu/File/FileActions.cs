/*
 * Declares five empty IAction interfaces for file-menu actions: opening, page setup, printing,
 * print preview and closing the application.
 */
using SellaVan.Common.Actions;

namespace SellaVan.Common.Actions.Interfaces.Menu.File
{
    public interface IOpenDocumentAction : IAction
    {
    }

    public interface IPageSetupAction : IAction
    {
    }

    public interface IPrintDocumentAction : IAction
    {
    }

    public interface IPrintPreviewDocumentAction : IAction
    {
    }

    public interface ICloseApplicationAction : IAction
    {
    }
}
