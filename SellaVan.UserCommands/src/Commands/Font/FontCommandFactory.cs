/*
 * Creates font commands through IFontCommandFactory. Six methods return different classes behind
 * the one IChangeFontCommand interface, so the font attribute changed (weight, family, size,
 * style, underline, strikethrough) depends on which method the caller picks. The seventh method
 * returns the command that updates the font selection. Each call builds a new object.
 */
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Commands.Interfaces.Font;
using SellaVan.Common.Factories;

namespace SellaVan.UserCommands.Commands.Font
{
    [Factory(typeof(IFontCommandFactory))]
    public class FontCommandFactory : IFontCommandFactory
    {
        #region Public Methods

        public IChangeFontCommand ChangeFontWeight()
        {
            return new ChangeFontWeight();
        }

        public IChangeFontCommand ChangeFontFamily()
        {
            return new ChangeFontFamily();
        }

        public IChangeFontCommand ChangeFontSize()
        {
            return new ChangeFontSize();
        }

        public IChangeFontCommand ChangeFontStyle()
        {
            return new ChangeFontStyle();
        }

        public IChangeFontCommand ChangeFontUnderline()
        {
            return new ChangeFontUnderline();
        }

        public IChangeFontCommand ChangeFontStrikethrough()
        {
            return new ChangeFontStrikethrough();
        }

        public IUpdateFontSelectionCommand UpdateFontSelection()
        {
            return new UpdateFontSelectionCommand();
        }

        #endregion Public Methods
    }
}
