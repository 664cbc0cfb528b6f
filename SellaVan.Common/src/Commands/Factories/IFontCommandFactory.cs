/*
 * Creates font commands through methods. Six of them share the IChangeFontCommand type, and the
 * method name shows which font attribute each targets. One more method updates the font selection.
 */
using SellaVan.Common.Commands.Interfaces.Font;

namespace SellaVan.Common.Commands.Factories
{
    public interface IFontCommandFactory : ICommandFactory
    {
        IChangeFontCommand ChangeFontWeight();

        IChangeFontCommand ChangeFontFamily();

        IChangeFontCommand ChangeFontSize();

        IChangeFontCommand ChangeFontStyle();

        IChangeFontCommand ChangeFontUnderline();

        IChangeFontCommand ChangeFontStrikethrough();

        IUpdateFontSelectionCommand UpdateFontSelection();
    }
}
