/*
 * Changes font properties on looks through an action from the change-font factory, which is
 * recorded in the active document's history. Each concrete command wraps a getter and setter of
 * one ILook property in a ChangeLook and passes it to Execute. Execute pairs that ChangeLook with
 * the current looks. Bold, italic, underline and strikethrough get their value from Toggle; family
 * and size take it from the parameter. UpdateFontSelectionCommand runs its action directly,
 * outside the history.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SellaVan.Common.Actions.Factories;
using SellaVan.Common.Commands.Interfaces.Font;
using SellaVan.Common.Look;
using SellaVan.Common.Utils;
using SellaVan.UserCommands.Infrastructure;

namespace SellaVan.UserCommands.Commands.Font
{
    /// <summary>
    /// Changes the look of the selected regions (of the document when none is selected).
    /// </summary>
    internal abstract class ChangeFontCommand : ActiveDocumentCommand, IChangeFontCommand
    {
        protected static IEnumerable<ILook> Looks
        {
            get
            {
                var canvas = Program.Instance.UI.Documents.GetCanvas(Program.Instance.Documents.ActiveDocument);
                // Regions that do not implement IRegionLook are dropped, and so are null looks.
                // When nothing remains, the canvas's own look is the single target. The list is
                // rebuilt from the current selection on every read.
                var looks = canvas.Selection.SelectionBoundsManager.Regions.OfType<IRegionLook>().Select(region => region.Look).Where(look => look != null).ToList();
                return looks.Count > 0 ? looks : new List<ILook> { canvas.Look };
            }
        }

        public void Execute(IChangeLook fontChangeData)
        {
            // Looks is read at execution time, and ToList gives the action its own list.
            Program.Instance.Documents.ActiveDocument.History.Do(
                FactoryLibrary.Factory<IChangeFontActionFactory>().ChangeFont(fontChangeData, Looks.ToList()));
        }

        /// <summary>
        /// Sets the style given as bool; without one, sets it unless every look has it.
        /// </summary>
        protected void Toggle(object parameter, Func<ILook, bool> getValue, Action<ILook, bool> setValue)
        {
            // An explicit bool wins; null or any other type toggles instead. Example: if one look
            // is bold and one is not, All gives false, so value is true and both become bold.
            // Running it again finds all bold, so both become normal.
            bool value = parameter as bool? ?? !Looks.All(getValue);
            Execute(new ChangeLook<bool>(getValue, setValue, value));
        }
    }

    internal class ChangeFontWeight : ChangeFontCommand
    {
        protected override void Execute(object parameter)
        {
            Toggle(parameter, look => look.FontWeight == System.Windows.FontWeights.Bold,
                   (look, value) => look.FontWeight = value ? System.Windows.FontWeights.Bold : System.Windows.FontWeights.Normal);
        }
    }

    internal class ChangeFontStyle : ChangeFontCommand
    {
        protected override void Execute(object parameter)
        {
            Toggle(parameter, look => look.FontStyle == System.Windows.FontStyles.Italic,
                   (look, value) => look.FontStyle = value ? System.Windows.FontStyles.Italic : System.Windows.FontStyles.Normal);
        }
    }

    internal class ChangeFontUnderline : ChangeFontCommand
    {
        protected override void Execute(object parameter)
        {
            Toggle(parameter, look => look.Underline, (look, value) => look.Underline = value);
        }
    }

    internal class ChangeFontStrikethrough : ChangeFontCommand
    {
        protected override void Execute(object parameter)
        {
            Toggle(parameter, look => look.Strikeout, (look, value) => look.Strikeout = value);
        }
    }

    internal class ChangeFontFamily : ChangeFontCommand
    {
        protected override void Execute(object parameter)
        {
            // The parameter is cast to string and used as the family name, so it must be a string.
            Execute(new ChangeLook<System.Windows.Media.FontFamily>(look => look.FontFamily, (look, value) => look.FontFamily = value,
                                                                    new System.Windows.Media.FontFamily((string)parameter)));
        }
    }

    internal class ChangeFontSize : ChangeFontCommand
    {
        protected override void Execute(object parameter)
        {
            // The unboxing cast needs a boxed double, so a boxed int or a string parameter fails
            // here.
            Execute(new ChangeLook<double>(look => look.FontSize, (look, value) => look.FontSize = value, (double)parameter));
        }
    }

    internal class UpdateFontSelectionCommand : IUpdateFontSelectionCommand
    {
        public void Execute(ILookChanged lookChanged)
        {
            FactoryLibrary.Factory<IChangeFontActionFactory>().UpdateSelection(lookChanged).Do();
        }
    }
}
