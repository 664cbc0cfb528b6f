/*
 * Declares four empty IAction interfaces: header and footer, zoom view, language selection and
 * refresh.
 */
using SellaVan.Common.Actions;

namespace SellaVan.Common.Actions.Interfaces.Menu.View
{
    public interface IShowHeaderFooterAction : IAction
    {
    }

    public interface IShowZoomViewAction : IAction
    {
    }

    public interface ISelectLanguageAction : IAction
    {
    }

    public interface IRefreshAction : IAction
    {
    }
}
