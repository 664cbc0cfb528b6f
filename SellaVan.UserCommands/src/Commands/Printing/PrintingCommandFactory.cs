/*
 * Supplies the printing commands. Each property read builds a new instance.
 */
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Commands.Interfaces.Printing;
using SellaVan.Common.Factories;

namespace SellaVan.UserCommands.Commands.Printing
{
    [FactoryAttribute(typeof(IPrintingCommandFactory))]
    internal class PrintingCommandFactory : IPrintingCommandFactory
    {

        public IInsertPageBreakCommand InsertPageBreak
        {
            get { return new InsertPageBreakCommand(); }
        }

        public IUpdatePageHeaderFooterCommand UpdatePageHeaderFooter
        {
            get { return new UpdatePageHeaderFooterCommand(); }
        }

        public IUpdatePageSettingsCommand UpdatePageSettings
        {
            get { return new UpdatePageSettingsCommand(); }
        }

    }
}
