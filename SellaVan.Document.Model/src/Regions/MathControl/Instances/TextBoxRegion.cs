/*
 * Models a free-text input control whose value is the text box's text. Its width is set in whole
 * characters, at nine units per character. Each text change not made through the Text property is
 * handed to the store command, written to the translation under the parent's local id, and marks
 * the region modified. Text set through the Text property skips all of this. Clipboard and
 * selection methods forward directly to the text box.
 */
using System.Windows.Controls;
using SellaVan.Common.Commands;
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Document.Translations;
using SellaVan.Common.Events.Arguments;
using SellaVan.Common.Regions.MathControl;
using SellaVan.Document.Views.Regions.MathControl;
using SellaVan.Common.Utils;
using SellaVan.Common.Utils.TranslationAdapters;

namespace SellaVan.Document.Model.Regions.MathControl.Instances
{
  internal class TextBoxRegion : MathControlRegion<TextBoxView>, ITextBoxRegion
  {
    private const int DefaultCharWidth = 9;
    private bool changing;
    /// <summary>
    /// Eight characters by default. AdjustWidth runs only when TextWidth is set; for example,
    /// setting 8 gives 9 × 8 = 72.
    /// </summary>
    private int textWidth = 8;

    public TextBoxRegion(IDocumentTranslation documentTranslation)
      : base(documentTranslation)
    {
      AssignToVariable = true;
      Content.textBox.TextChanged += OnValueChanged;
    }

    public int TextWidth
    {
      get { return textWidth; }
      set
      {
        textWidth = value;
        AdjustWidth();
      }
    }

    public bool AssignToVariable { get; set; }
    public string Text
    {
      get { return Content.textBox.Text; }
      set
      {
        // The flag makes OnValueChanged ignore this programmatic change, so loading a translation
        // does not store an edit, save back or mark the region modified.
        changing = true;
        Content.textBox.Text = value;
        changing = false;
      }
    }

    public void Paste(string value)
    {
      // Replaces the current selection with the text, or inserts it at the caret when nothing is
      // selected.
      Content.textBox.SelectedText = value;
    }

    public void PasteSelection()
    {
      Content.textBox.Paste();
    }

    public bool IsTextSelected
    {
      get { return Content.textBox.SelectedText.Length > 0; }
    }

    public void CopySelection()
    {
      Content.textBox.Copy();
    }

    public void CutSelection()
    {
      Content.textBox.Cut();
    }

    public void SelectAll()
    {
      Content.textBox.SelectAll();
    }

    public override string Value
    {
      get { return Text; }
    }

    public bool IsModified { get; private set; }
    public void ResetModifiedFlag()
    {
      IsModified = false;
    }

    private void AdjustWidth()
    {
      Content.textBox.Width = DefaultCharWidth * textWidth;
    }

    private void OnValueChanged(object sender, TextChangedEventArgs e)
    {
      if (changing) return;
      // Only edits that create a new undo unit are stored. For each change, the caret moves to the
      // end of the inserted text before the store command runs; for example, typing 3 characters
      // at offset 5 puts the caret at 8.
      if (e.UndoAction == System.Windows.Controls.UndoAction.Create)
      {
        foreach (var change in e.Changes)
        {
          Content.textBox.SelectionStart = change.Offset + change.AddedLength;
          FactoryLibrary.Factory<IMathControlCommandFactory>().StoreTextBoxChange.Execute(Content.textBox);
        }
      }
      // Runs for every change not made through Text, not only for those that create a new undo
      // unit.
      SaveTranslation();
      if (!IsModified)
        IsModified = true;
    }

    private void SaveTranslation()
    {
      if (Parent != null)
        StringAdapter.SetTranslation(DocumentTranslation, Parent.LocalId, Text);
    }

    protected override void OnTranslationChanged(object sender, DocumentStandardChangedEventArgs e)
    {
      if (Parent != null)
        Text = StringAdapter.GetTranslation(DocumentTranslation, Parent.LocalId, Text);
    }
  }
}
