/*
 * Gives out the hyperlink commands (insert, remove, open) through IHyperlinkCommandFactory. Each
 * property read returns a new command instance. This factory, unlike several others here, is
 * declared internal.
 */
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Commands.Interfaces.Hyperlink;
using SellaVan.Common.Factories;

namespace SellaVan.UserCommands.Commands.Hyperlink
{
    [Factory(typeof(IHyperlinkCommandFactory))]
    internal class HyperlinkCommandFactory : IHyperlinkCommandFactory
    {
        #region Public Properties

        public IInsertHyperlinkCommand InsertHyperlink
        {
            get { return new InsertHyperlinkCommand(); }
        }

        public IRemoveHyperlinkCommand RemoveHyperlink
        {
            get { return new RemoveHyperlinkCommand(); }
        }

        public IOpenHyperlinkCommand OpenHyperlink
        {
            get { return new OpenHyperlinkCommand(); }
        }

        #endregion Public Properties
    }
}
