/*
 * Models a check box control whose value for calculation is "1" when checked and "0" otherwise.
 * Its label is stored per translation, keyed by the parent container's local id. SaveTranslation
 * writes the current label, and a translation change reads it back.
 */
using SellaVan.Common.Commands;
using SellaVan.Common.Document.Translations;
using SellaVan.Common.Events.Arguments;
using SellaVan.Common.Regions.MathControl;
using SellaVan.Document.Views.Regions.MathControl;
using SellaVan.Common.Utils;
using SellaVan.Common.Utils.TranslationAdapters;

namespace SellaVan.Document.Model.Regions.MathControl.Instances
{
  internal sealed class CheckBoxRegion : MathControlRegion<CheckBoxView>, ICheckBoxRegion
  {
    private string label;
    private bool isChecked;

    public CheckBoxRegion(IDocumentTranslation documentTranslation)
      : base(documentTranslation)
    {
    }

    public override string Value
    {
      get { return IsChecked ? "1" : "0"; }
    }

    public string Label
    {
      get { return label; }
      set
      {
        label = value;
        RaisePropertyChanged("Label");
      }
    }

    public bool IsChecked
    {
      get { return isChecked; }
      set
      {
        // Only a real change notifies bindings and raises ValueChanged, so setting the same state
        // again causes no extra recalculation request.
        if (isChecked != value)
        {
          isChecked = value;
          RaisePropertyChanged("IsChecked");
          RaiseValueChanged();
        }
      }
    }

    public void SaveTranslation()
    {
      if (Parent != null)
        StringAdapter.SetTranslation(DocumentTranslation, Parent.LocalId, label);
    }

    protected override void OnTranslationChanged(object sender, DocumentStandardChangedEventArgs e)
    {
      // Without a parent there is no id to key the lookup, so nothing happens; the current label
      // is passed to the lookup along with the id.
      if (Parent != null)
        Label = StringAdapter.GetTranslation(DocumentTranslation, Parent.LocalId, label);
    }
  }
}
