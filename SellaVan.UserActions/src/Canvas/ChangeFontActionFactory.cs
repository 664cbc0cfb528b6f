using System.Collections.Generic;
using SellaVan.Common.Actions;
using SellaVan.Common.Actions.Factories;
using SellaVan.Common.Factories;
using SellaVan.Common.Look;
using SellaVan.Common.ViewModel;

namespace SellaVan.UserActions.Actions.Canvas
{
    /// <summary>
    /// Creates commands related to changing a font.
    /// </summary>
    [Factory(typeof(IChangeFontActionFactory))]
    class ChangeFontActionFactory : IChangeFontActionFactory
    {
        /// <summary>
        /// Performs undoable action of changing a font.
        /// </summary>
        /// <param name="fontChange">The font change parameters.</param>
        /// <param name="lookList">The look list.</param>
        /// <returns>Command.</returns>
        public IUndoableAction ChangeFont(IChangeLook fontChange, IEnumerable<ILook> lookList)
        {
            return new ChangeFontAction(fontChange, lookList);
        }

        /// <summary>
        /// Performs updating selection in response to font changing event.
        /// </summary>
        /// <param name="lookChanged">The look changed.</param>
        /// <returns>Command.</returns>
        public IAction UpdateSelection(ILookChanged lookChanged)
        {
            return new UpdateFontSelectionAction(lookChanged);
        }
    }
}
