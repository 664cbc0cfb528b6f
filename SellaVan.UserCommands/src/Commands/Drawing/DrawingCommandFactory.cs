/*
 * Gives out the four drawing commands (begin, end, insert, set properties) through
 * IDrawingCommandFactory. Every property getter builds a new command. Begin and End derive from
 * ActiveCrossCursorCommand and get its validator. Insert and SetProperties are plain command
 * classes.
 */
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Commands.Interfaces.Drawing;
using SellaVan.Common.Factories;

namespace SellaVan.UserCommands.Commands.Drawing
{
    [Factory(typeof(IDrawingCommandFactory))]
    public class DrawingCommandFactory : IDrawingCommandFactory
    {
        #region Public Properties

        public IDrawingBeginCommand Begin
        {
            get { return new DrawingBeginCommand(); }
        }

        public IDrawingEndCommand End
        {
            get { return new DrawingEndCommand(); }
        }

        /// <summary>
        /// Insert and SetProperties take all drawing settings as Execute arguments, so the new
        /// instance holds no state of its own.
        /// </summary>
        public IDrawingInsertCommand Insert
        {
            get { return new DrawingInsertCommand(); }
        }

        public IDrawingSetPropertiesCommand SetProperties
        {
            get { return new DrawingSetPropertiesCommand(); }
        }

        #endregion Public Properties
    }
}
