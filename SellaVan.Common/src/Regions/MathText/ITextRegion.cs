/*
 * A text region backed by a WPF FlowDocument that exposes the caret position, the selection and
 * the selected hyperlink. Its editing commands cover inserting a character, copying, cutting and
 * pasting the selection, selecting all, undo and redo, switching superscript or subscript on and
 * off for the selection, and resizing to a width. It also combines the region, model, look and
 * ITranslatable contracts.
 */
using SellaVan.Common.Look;
using System.Windows;
using System.Windows.Documents;

namespace SellaVan.Common.Regions.MathText
{
    public interface ITextRegion : IRegion, IRegionModel, IRegionLook, ITranslatable
    {
        FlowDocument Document { get; set; }
        TextPointer CaretPosition { get; set; }
        TextSelection Selection { get; }
        Hyperlink SelectedHyperlink { get; }

        void InitializeText(string text);
        void Insert(char ch);
        void CopySelection();
        void CutSelection();
        void PasteSelection();
        void SelectAll();
        void Undo();
        void Redo();
        void ToggleSelectionSuperscript();
        void ToggleSelectionSubscript();
        void ResizeToWidth();
    }
}
