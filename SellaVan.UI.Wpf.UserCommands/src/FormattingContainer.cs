/*
 * Text-formatting commands are offered as static ICommand fields. Font style toggles come from the
 * font factory, superscript and subscript from the math-text factory, and region alignment from
 * the region factory.
 */
using System.Windows.Input;
using SellaVan.Common.Commands;
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Utils;

namespace SellaVan.UI.Wpf.UserCommands.Containers
{
    public class FormattingContainer
    {
        /// <summary>
        /// Field names differ from the factory members they call: bold maps to ChangeFontWeight and
        /// italic to ChangeFontStyle, which matters when searching for the implementation.
        /// </summary>
        public static ICommand ChangeBoldStyle = new WpfCommand(FactoryLibrary.Factory<IFontCommandFactory>().ChangeFontWeight());
        public static ICommand ChangeUnderlineStyle = new WpfCommand(FactoryLibrary.Factory<IFontCommandFactory>().ChangeFontUnderline());
        public static ICommand ChangeItalicStyle = new WpfCommand(FactoryLibrary.Factory<IFontCommandFactory>().ChangeFontStyle());
        public static ICommand ChangeStrikeThroughStyle = new WpfCommand(FactoryLibrary.Factory<IFontCommandFactory>().ChangeFontStrikethrough());
        public static ICommand ChangeSuperscript = new WpfCommand(FactoryLibrary.Factory<IMathTextCommandFactory>().ChangeSuperscript());
        public static ICommand ChangeSubscript = new WpfCommand(FactoryLibrary.Factory<IMathTextCommandFactory>().ChangeSubscript());
        public static ICommand AlignRegions = new WpfCommand(FactoryLibrary.Factory<IRegionCommandFactory>().AlignRegions);
    }
}
