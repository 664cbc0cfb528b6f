using System;
using SellaVan.Common.Commands.Interfaces.MathExpression;
using SellaVan.Common.Menu;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils;
using SellaVan.UserActions.Actions.MathText;
using SellaVan.UserCommands.Infrastructure;
using SellaVan.Common.Regions.MathText;
using SellaVan.Common.Commands.Factories;

namespace SellaVan.UserCommands.Commands.MathExpression
{
    /// <summary>
    /// Command that inserts a greek symbol.
    /// </summary>
    internal class GreekSymbolCommand : RegionLockedCommand, IGreekSymbolCommand
    {
        /// <summary>
        /// Executes the insert greek symbol command.
        /// </summary>
        /// <param name="greekSymbol">The character related to the desired greek symbol.</param>
        public void Execute(char greekSymbol)
        {
            ICanvasSurface canvas = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument);
            IInsertLetterCommand letterCommand = FactoryLibrary.Factory<IMathExpressionCommandFactory>().InsertLetter;

            if (letterCommand.IsValidChar(greekSymbol))
            {
                if (canvas.ActiveRegion is ITextRegion)
                {
                    (canvas.ActiveRegion as ITextRegion).Insert(greekSymbol);
                    canvas.Document.History.Do(new UndoRedoTextAction(canvas));
                }
                else
                {
                    letterCommand.Execute(greekSymbol);
                }
            }
        }

        /// <summary>
        /// Executes the command. Called by base class.
        /// </summary>
        /// <param name="parameter">The character related to the desired greek symbol.</param>
        protected override void Execute(object parameter)
        {
            FactoryLibrary.Factory<IMathExpressionCommandFactory>().GreekSymbol.Execute(Convert.ToChar(parameter));
        }
    }
}
