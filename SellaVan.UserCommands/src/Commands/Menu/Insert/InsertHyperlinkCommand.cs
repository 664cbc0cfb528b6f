/*
 * Starts hyperlink insertion for the active region, pre-filled with any link already there: a math
 * expression region's own hyperlink, or the hyperlink selected in a text region. The link and its
 * relative flag are then passed to the insert-menu action factory's InsertHyperlink action.
 */
using System;
using SellaVan.Common.Commands.Factories.Menu;
using SellaVan.Common.Commands.Interfaces.Menu.Insert;
using SellaVan.Common.Menu;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathText;
using SellaVan.Common.Utils;
using SellaVan.UserCommands.Infrastructure;


namespace SellaVan.UserCommands.Commands.Menu.Insert
{
    class InsertHyperlinkCommand : RegionLockedCommand, IInsertHyperlinkCommand
    {
        public InsertHyperlinkCommand()
        {
            // The Hyperlink validator is attached only when a validators factory is registered;
            // otherwise the command is built without one.
            if (FactoryLibrary.Factory<SellaVan.Common.Menu.Validators.ICommandValidatorsFactory>() != null)
                TriggerContainer.AddValidator(this, FactoryLibrary.Factory<SellaVan.Common.Menu.Validators.ICommandValidatorsFactory>().Hyperlink());
        }

        #region IInsertHyperlinkCommand Members
        /// <summary>
        /// Execute the InsertHyperlink Command
        /// </summary>
        public void Execute(Uri hyperlink, bool isRelative)
        {
            var action = FactoryLibrary.Factory<SellaVan.Common.Actions.Factories.Menu.IInsertMenuActionFactory>().InsertHyperlink(hyperlink, isRelative);
            action.Do();
        }
        #endregion

        protected override void Execute(object parameter)
        {
            Uri hyperlink = null;
            // These defaults, no link and relative, remain when the region is neither kind or when
            // a text region has no selected hyperlink.
            bool isRelative = true;

            var region = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument).ActiveRegion;

            // Math expression regions are checked first, so a region implementing both interfaces
            // takes its link from the expression side.
            var formulaRegion = region as IMathExpressionRegion;
            if (formulaRegion != null)
            {
                hyperlink = formulaRegion.Hyperlink;
                isRelative = formulaRegion.IsRelativeHyperlink;
            }
            else
            {
                var textRegion = region as ITextRegion;
                if (textRegion != null && textRegion.SelectedHyperlink != null)
                {                    
                    hyperlink = textRegion.SelectedHyperlink.NavigateUri;
                    // Relativity is read from the URI itself. For example, an absolute web address
                    // gives false, and a bare relative path gives true.
                    isRelative = !textRegion.SelectedHyperlink.NavigateUri.IsAbsoluteUri;
                }
            }

                            
            // The call goes through the IInsertMenuCommandFactory registration rather than this
            // instance's own overload; with the factory shown, that creates a new
            // InsertHyperlinkCommand.
            FactoryLibrary.Factory<IInsertMenuCommandFactory>().InsertHyperlink().Execute(hyperlink, isRelative);
        }
    }
}
