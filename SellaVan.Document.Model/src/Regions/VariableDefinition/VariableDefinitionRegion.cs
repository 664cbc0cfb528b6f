/*
 * A selectable container region that holds one math expression region as a variable definition and
 * shows it inside the view's variableContainer. The constructor sets up the manager and look, then
 * assigns VariableDefinition. That setter calls ReplaceRegion, which detaches any previous child,
 * then sets the new child's parent, linked region, export target type and displayed content.
 * Regions reports that single child, or an empty list before one is set. Text export applies this
 * region's Look to the view's textVar element.
 */
using System.Collections.Generic;
using SellaVan.Common.Look;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Export;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.VariableDefinition;
using SellaVan.Common.Selection;
using DevExpress.Xpf.Printing;
using System.Windows;
using SellaVan.Document.Model.Regions.Base;
using SellaVan.Document.Model.Regions.Base.Properties;
using SellaVan.Document.Model.Regions.Export;
using SellaVan.Document.Views.Regions;

namespace SellaVan.Document.Model.Regions.VariableDefinition
{
    [Selectable]
    public class VariableDefinitionRegion : StaticRegionContainer<VariableDefinitionView>,
                                            IVariableDefinitionRegion,
                                            ITextExport
    {
        /// <summary>
        /// region is the child that Regions returns and is set only by ReplaceRegion; variable
        /// holds the same object for the VariableDefinition getter.
        /// </summary>
        private IRegion region;
        private IMathExpressionRegion variable;

        public VariableDefinitionRegion(IMathExpressionRegion variable)
        {
            Manager = new MathContainerManager(this);
            Look = new MathRegionLook(Content);
            VariableDefinition = variable;
        }


        #region IStaticRegionContainer\IRegion implementation

        public ILook Look { get; private set; }

        public override IEnumerable<IRegion> Regions
        {
            get
            {
                // A new list is built on every read, so changes callers make to it do not touch
                // this region. It holds at most one item.
                var regions = new List<IRegion>();
                if (region != null)
                {
                    regions.Add(region);
                }

                return regions;
            }
        }

        #endregion

        public IMathExpressionRegion VariableDefinition
        {
            get
            {
                return variable;
            }
            private set
            {
                // ReplaceRegion runs before the field is updated, so it receives the previous
                // child. In the constructor that is null, and the detach step is skipped.
                ReplaceRegion(variable, value, Content.variableContainer);
                variable = value;
                
            }
        }


        /// <summary>
        /// newRegion must be non-null: the accesses below throw otherwise.
        /// </summary>
        private void ReplaceRegion(IRegion oldRegion, IRegion newRegion, System.Windows.Controls.ContentControl newRegionContentControl)
        {
            // delete old region
            if (oldRegion != null) {
                oldRegion.Parent = null;
                // The old region's view is unlinked and its parent cleared, so it no longer points
                // back into this container.
                LinkedRegion.SetLinkedRegion(oldRegion.Content, null);
            }

            region = newRegion;

            // add new region
            newRegion.Parent = this;
            LinkedRegion.SetLinkedRegion(newRegion.Content, newRegion);
            // The new content's export target type is reset to the default TargetType value before
            // it is shown.
            ExportSettings.SetTargetType(newRegion.Content, default(TargetType));
            newRegionContentControl.Content = newRegion.Content;
        }

        public void SetTextExportSettings()
        {
            // Text export settings go onto the textVar element of the view, using this region's
            // Look.
            ExportSettingsHelper.SetExportSettings(Content.textVar, Look);
        }
     }
}
