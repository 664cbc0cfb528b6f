/*
 * Writes a form control region as a base region element plus its font, the control's own settings,
 * a Variable property and the region's translation resources. The base element is created without
 * a type name. The inner control's interface then decides the type attribute and which properties
 * are written. SaveControlRegion writes only when the properties child exists. The translation
 * writer receives the document and the region's local id rather than the region element.
 */
using System.Linq;
using System.Xml.Linq;
using SellaVan.Common.Document;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.MathControl;
using SellaVan.Common.Utils.Document.Helpers;

namespace SellaVan.Common.Utils.Document.Writers {

    /// <summary>
    /// Representes an implementation of regions writer interface for math control regions.
    /// </summary>
    internal class MathControlRegionWriter : RegionWriter, IRegionWriter {

        public MathControlRegionWriter(RegionWriterInfo info) : base(info) {}

        #region IRegionWriter Members

        /// <summary>
        /// Writes a math control copartment region represented by a math control copartment  region interface
        /// to a string that hold the region in a special format.
        /// </summary>
        public XElement Write(IRegion region) {

            // Write the math copartment region
            XElement regionElement = Write(region, null);

            // Write the control region
            var controlRegion = (IMathControlContainerRegion)region;

            var fontWriter = new FontWriter();
            fontWriter.Write(controlRegion.Look, regionElement);

            SaveControlRegion(controlRegion, regionElement);


            // Save region translation
            var translationWriter = new TranslationResourcesWriter();
            // The translation writer gets the document, its translation and the region's local id,
            // not the region element.
            translationWriter.Write(Info.Document, Info.DocumentTranslation, region.LocalId);

            // Return the layout element
            return regionElement;
        }

        #endregion

        private void SaveControlRegion(IMathControlContainerRegion controlContainerRegion, XElement regionElement) {

            XElement propElement = regionElement.Element("properties");
            // Without a properties child nothing more is written: no type attribute, no control
            // properties and no Variable.
            if (propElement == null) return;

            // The checks run in the order check box, list box, radio group, text box, and the
            // first match wins. A control of any other kind gets no type and no control
            // properties, but still gets its Variable.
            if (controlContainerRegion.InnerControl is ICheckBoxRegion) {
                regionElement.SetAttributeValue("type", "ControlCheckBox");
                var checkBoxRegion = (ICheckBoxRegion)controlContainerRegion.InnerControl;
                propElement.Add(
                    DocumentXml.NewPropertyElement("Label", checkBoxRegion.Label),
                    DocumentXml.NewPropertyElement("IsChecked", checkBoxRegion.IsChecked)
                    );
            }
            else if (controlContainerRegion.InnerControl is IListBoxRegion) {
                regionElement.SetAttributeValue("type", "ControlListBox");
                var listBoxRegion = (IListBoxRegion)controlContainerRegion.InnerControl;
                // RowsVisible is stored under the name VisibleItems. Items are written in
                // collection order as Item elements holding Name and Value, so SelectedIndex stays
                // an index into that order; an empty list gives an empty Items property.
                propElement.Add(
                    DocumentXml.NewPropertyElement("VisibleItems", listBoxRegion.RowsVisible),
                    DocumentXml.NewPropertyElement("SelectedIndex", listBoxRegion.SelectedIndex),
                    DocumentXml.NewPropertyElement("Items", listBoxRegion.Items.Select(listItem =>
                    DocumentXml.NewPropertyElement("Item",
                            DocumentXml.NewPropertyElement("Name", listItem.Name),
                            DocumentXml.NewPropertyElement("Value", listItem.Value)
                    )))
                    );
            }
            else if (controlContainerRegion.InnerControl is IRadioButtonGroupRegion) {
                regionElement.SetAttributeValue("type", "ControlRadioButtonGroup");
                var radioGroupRegion = (IRadioButtonGroupRegion)controlContainerRegion.InnerControl;
                // Uses the same item layout as the list box, but without a visible-row count.
                propElement.Add(
                    DocumentXml.NewPropertyElement("SelectedIndex", radioGroupRegion.SelectedIndex),
                    DocumentXml.NewPropertyElement("Items", radioGroupRegion.Items.Select(listItem =>
                    DocumentXml.NewPropertyElement("Item",
                            DocumentXml.NewPropertyElement("Name", listItem.Name),
                            DocumentXml.NewPropertyElement("Value", listItem.Value)
                    )))
                    );
            }
            else if (controlContainerRegion.InnerControl is ITextBoxRegion) {
                regionElement.SetAttributeValue("type", "ControlTextBox");
                var textBoxRegion = (ITextBoxRegion)controlContainerRegion.InnerControl;
                propElement.Add(
                    DocumentXml.NewPropertyElement("Text", textBoxRegion.Text),
                    DocumentXml.NewPropertyElement("TextWidth", textBoxRegion.TextWidth),
                    DocumentXml.NewPropertyElement("AssignToVariable", textBoxRegion.AssignToVariable)
                    );
            }

            // Every control kind gets a Variable property typed as MathExpression, in the same way
            // the drawing begin region stores its drawing name.
            XElement controlVariableElement = DocumentXml.NewPropertyElement("Variable", new XAttribute("type", "MathExpression"));
            propElement.Add(controlVariableElement); 

            // Only the document, translation and standard are copied into the new info passed to
            // the expression writer.
            var writerInfo = new RegionWriterInfo {
                            Document = Info.Document,
                            DocumentTranslation = Info.DocumentTranslation,
                            Standard = Info.Standard
            };
            controlVariableElement.Add(new MathExpressionWriter(writerInfo).Write(controlContainerRegion.Variable));

        }


    }
}
