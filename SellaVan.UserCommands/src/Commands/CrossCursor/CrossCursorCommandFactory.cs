/*
 * Supplies the cross-cursor commands to callers through ICrossCursorCommandFactory. Each property
 * read builds a new command object, so a caller never shares a command instance with another
 * caller.
 */
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Commands.Interfaces.CrossCursor;
using SellaVan.Common.Factories;

namespace SellaVan.UserCommands.Commands.CrossCursor
{
    [Factory(typeof(ICrossCursorCommandFactory))]
    public class CrossCursorCommandFactory : ICrossCursorCommandFactory
    {
        #region Public Properties

        public ICrossCursorMoveCommand Move
        {
            get { return new CrossCursorMoveCommand(); }
        }

        public ICrossCursorSetLocationCommand SetLocation
        {
            get { return new CrossCursorSetLocationCommand(); }
        }

        #endregion Public Properties
    }
}
