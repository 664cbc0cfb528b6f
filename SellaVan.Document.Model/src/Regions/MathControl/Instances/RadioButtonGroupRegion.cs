/*
 * Models a radio button group as a single list box of item names, backed by a list of name/value
 * items. The selected item's Value becomes the control's value, or an empty string when nothing is
 * selected. Setting Items rebuilds the list, selects the first entry and raises ValueChanged once.
 * A translation change reloads the items for the parent's local id and rebuilds the list, keeping
 * the current index and raising nothing. The changing flag suppresses ValueChanged for selection
 * events fired during a rebuild.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using SellaVan.Common.Commands;
using SellaVan.Common.Document.Translations;
using SellaVan.Common.Events.Arguments;
using SellaVan.Common.Regions.MathControl;
using SellaVan.Document.Views.Regions.MathControl;
using SellaVan.Common.Utils;
using SellaVan.Common.Utils.TranslationAdapters;

namespace SellaVan.Document.Model.Regions.MathControl.Instances
{
  internal class RadioButtonGroupRegion : MathControlRegion<RadioButtonGroupView>, IRadioButtonGroupRegion
  {
    private bool changing;
    private List<NameValue> items;
    
    public RadioButtonGroupRegion(IDocumentTranslation documentTranslation)
      : base(documentTranslation)
    {
      items = new List<NameValue>();
      Content.listBox.SelectionChanged += OnValueChanged;
    }

    public List<NameValue> Items
    {
      get { return items; }
      set
      {
        items = value;
        PopulateLists();
      }
    }

    public int SelectedIndex
    {
      get { return Content.listBox.SelectedIndex; }
      set { Content.listBox.SelectedIndex = value; }
    }

    public override string Value
    {
      get
      {
        var index = SelectedIndex;
        return index < 0 ? string.Empty : items[index].Value;
      }
    }

    public void SaveTranslation()
    {
      if (Parent != null)
        NameValueListAdapter.SetTranslation(DocumentTranslation, Parent.LocalId, items);
    }

    private void PopulateLists(bool resetIndex = true, bool raiseValueChanged = true)
    {
      changing = true;
      // The index is read before clearing, since clearing the items drops the selection.
      var index = resetIndex ? 0 : SelectedIndex;
      Content.listBox.Items.Clear();
      foreach (var item in Items)
      {
        Content.listBox.Items.Add(item.Name);
      }
      // Falls back to the first entry when the saved index no longer fits, for example index 3
      // after the list shrinks to two items.
      SelectedIndex = index < Items.Count ? index : 0;
      changing = false;
      if (raiseValueChanged) OnValueChanged(this, null);
    }

    private void OnValueChanged(object sender, SelectionChangedEventArgs e)
    {
      // Selections made outside a rebuild reach RaiseValueChanged, which notifies the container
      // listening for recalculation.
      if (!changing)
        RaiseValueChanged();
    }

    protected override void OnTranslationChanged(object sender, DocumentStandardChangedEventArgs e)
    {
      if (Parent != null)
      {
        items = NameValueListAdapter.GetTranslation(DocumentTranslation, Parent.LocalId, items);
        PopulateLists(false, false);
      }
    }
  }
}
