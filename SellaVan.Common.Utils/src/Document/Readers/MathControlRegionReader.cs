/*
 * Reads an interactive control region. The element's "type" attribute decides which control is
 * built: a checkbox, list box, radio button group or text box. The control is wrapped in a
 * container together with a math expression read from the "Variable" property. Read then applies
 * the common region data and the font, and loads the translation resources for the region's
 * LocalId into Info.DocumentTranslation. Finally it replaces the control's texts with their
 * translations for Info.Standard. Every control is created with Info.DocumentTranslation, so all
 * regions read by one instance share that translation store.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
using SellaVan.Common;
using SellaVan.Common.Document;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.MathControl;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Utils.Document.Helpers;
using SellaVan.Common.Utils.Document.Readers.Attributes;
using SellaVan.Common.Utils.TranslationAdapters;

namespace SellaVan.Common.Utils.Document.Readers
{
  [EntityReader("Control", true, DocumentReadWriteType.All)]
  internal class MathControlRegionReader : RegionReader, IRegionReader
  {
    #region Constructors

    public MathControlRegionReader(RegionReaderInfo info)
        : base(info)
    {
    }

    #endregion

    #region Read

    public IRegion Read(XElement regionElement)
    {
      // The container is built first because ReadCommonParams, FontReader and the translation
      // steps all act on it.
      IMathControlContainerRegion mathControlRegion = ReadMathControlRegion(regionElement);

      ReadCommonParams(regionElement, mathControlRegion);

      new FontReader().Read(regionElement, mathControlRegion.Look);

      var translationResourcesReader = new TranslationResourcesReader();
      // This step must stay before SetInitialTranslation. It fills the translation store, keyed by
      // this region's LocalId, that SetInitialTranslation then reads from.
      translationResourcesReader.Read(regionElement.Document, Info.DocumentTranslation, mathControlRegion.LocalId);

      SetInitialTranslation(mathControlRegion);

      return mathControlRegion;
    }

    private IMathControlContainerRegion ReadMathControlRegion(XElement regionElement)
    {
      XElement propertiesElement = regionElement.Element("properties");
      if (propertiesElement == null)
      {
        return null;
      }

      // The variable is read before the type switch, so every kind of control gets one. Its region
      // element sits under the "Variable" property.
      XElement variableRegionElement =
          propertiesElement.XPathSelectElement("property[@name='Variable']/region");      
      var variable = ReadMathExpression(variableRegionElement);

      // The "type" attribute must be present. A value outside the four cases falls through the
      // switch, and null is returned.
      string controlType = regionElement.Attribute("type").Value;

      switch (controlType)
      {
        case "ControlCheckBox":
          ICheckBoxRegion checkBox = FactoryLibrary.Factory<IRegionFactory>().CheckBoxRegion(Info.DocumentTranslation);
          checkBox.Label = DocumentXml.GetPropertyValue(propertiesElement, "Label");
          checkBox.IsChecked = DocumentXml.GetPropertyValueBool(propertiesElement, "IsChecked");

          return FactoryLibrary.Factory<IRegionFactory>().ControlContainerRegion(variable, checkBox);

        case "ControlListBox":
          IListBoxRegion listBox = FactoryLibrary.Factory<IRegionFactory>().ListBoxRegion(Info.DocumentTranslation);
          // Each Item property becomes a NameValue made from its Name and Value. The items keep
          // document order.
          listBox.Items = propertiesElement.XPathSelectElements("property[@name='Items']/property[@name='Item']").Select(item => new NameValue(DocumentXml.GetPropertyValue(item, "Name"), DocumentXml.GetPropertyValue(item, "Value"))).ToList();
          listBox.RowsVisible = DocumentXml.GetPropertyValueInt(propertiesElement, "VisibleItems");
          listBox.SelectedIndex = DocumentXml.GetPropertyValueInt(propertiesElement, "SelectedIndex");

          return FactoryLibrary.Factory<IRegionFactory>().ControlContainerRegion(variable, listBox);

        case "ControlRadioButtonGroup":
          IRadioButtonGroupRegion radioButtonGroup = FactoryLibrary.Factory<IRegionFactory>().RadioButtonGroupRegion(Info.DocumentTranslation);
          radioButtonGroup.Items = propertiesElement.XPathSelectElements("property[@name='Items']/property[@name='Item']").Select(item => new NameValue(DocumentXml.GetPropertyValue(item, "Name"), DocumentXml.GetPropertyValue(item, "Value"))).ToList();
          radioButtonGroup.SelectedIndex = DocumentXml.GetPropertyValueInt(propertiesElement, "SelectedIndex");

          return FactoryLibrary.Factory<IRegionFactory>().ControlContainerRegion(variable, radioButtonGroup);

        case "ControlTextBox":
          ITextBoxRegion textBox = FactoryLibrary.Factory<IRegionFactory>().TextBoxRegion(Info.DocumentTranslation);
          textBox.TextWidth = DocumentXml.GetPropertyValueInt(propertiesElement, "TextWidth");
          textBox.Text = DocumentXml.GetPropertyValue(propertiesElement, "Text");
          // Defaults to true, so a document without an AssignToVariable property keeps true. A
          // stored value overrides the default.
          textBox.AssignToVariable = true;
          if (DocumentXml.ExistsPropertyValue(propertiesElement, "AssignToVariable"))
          {
            textBox.AssignToVariable =
                DocumentXml.GetPropertyValueBool(propertiesElement, "AssignToVariable");
          }

          return FactoryLibrary.Factory<IRegionFactory>().ControlContainerRegion(variable, textBox);
      }

      return null;
    }
    /// <summary>
    /// Builds the variable expression from the nested region element. The first token of the new
    /// expression's container is removed before the tokens of the "math" element are read into it.
    /// RegionHelper.UpdateRegionId is given that same element.
    /// </summary>
    private static IMathExpressionRegion ReadMathExpression(XElement variableRegionElement)
    {
      IMathExpressionRegion variable = FactoryLibrary.Factory<IRegionFactory>().MathExpressionRegion();
      variable.TokenContainer.Remove(variable.TokenContainer.Tokens.First);
      RegionHelper.UpdateRegionId(variable, variableRegionElement);

      XElement variableMathElement = MathExpressionReader.GetMathToken(variableRegionElement, "math");
      new MathExpressionReader().ReadMathExpression(variable, variableMathElement);

      return variable;
    }

    /// <summary>
    /// Checks the inner control against each control interface in turn. On a match, it replaces the
    /// stored label, items or text with the result of a lookup under the region's LocalId for
    /// Info.Standard, and the stored value is passed into that lookup. A control of none of the
    /// four kinds is left unchanged.
    /// </summary>
    private void SetInitialTranslation(IMathControlContainerRegion controlRegion)
    {
      if (controlRegion.InnerControl is ICheckBoxRegion)
      {
        var checkBoxRegion = (ICheckBoxRegion)controlRegion.InnerControl;
        checkBoxRegion.Label = StringAdapter.GetTranslation(Info.DocumentTranslation, controlRegion.LocalId, checkBoxRegion.Label, Info.Standard);
      }
      else if (controlRegion.InnerControl is IListBoxRegion)
      {
        var listBoxRegion = (IListBoxRegion)controlRegion.InnerControl;
        listBoxRegion.Items = NameValueListAdapter.GetTranslation(Info.DocumentTranslation, controlRegion.LocalId, listBoxRegion.Items, Info.Standard);
      }
      else if (controlRegion.InnerControl is IRadioButtonGroupRegion)
      {
        var radioButtonGroupRegion = (IRadioButtonGroupRegion)controlRegion.InnerControl;
        radioButtonGroupRegion.Items = NameValueListAdapter.GetTranslation(Info.DocumentTranslation, controlRegion.LocalId, radioButtonGroupRegion.Items, Info.Standard);
      }
      else if (controlRegion.InnerControl is ITextBoxRegion)
      {
        var textBoxRegion = (ITextBoxRegion)controlRegion.InnerControl;
        textBoxRegion.Text = StringAdapter.GetTranslation(Info.DocumentTranslation, controlRegion.LocalId, textBoxRegion.Text, Info.Standard);
      }
    }
    #endregion
  }
}
