/*
 * Provides the base for control-flow regions whose header holds child expression regions. The
 * constructor builds the manager, an empty child list and a Look tied to the view, and hides the
 * container itself from export. Subclasses attach children only through ReplaceRegion, which keeps
 * the child list, parent links, linked-region markers and view slots consistent. Error
 * highlighting swaps the subclass's keyword colours between the Look colour and the error colour.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Printing;
using SellaVan.Common.Constants;
using SellaVan.Common.Document.Translations;
using SellaVan.Common.Look;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Export;
using SellaVan.Common.Regions.MathProgramming;
using SellaVan.Common.Regions.Messages;
using SellaVan.Common.Surface;
using SellaVan.Document.Model.Regions.Base;
using SellaVan.Document.Model.Regions.Base.Properties;
using SellaVan.Document.Views.Interfaces;

namespace SellaVan.Document.Model.Regions.MathProgramming
{
    public abstract class ProgrammingContainerRegion<TC> : StaticRegionContainer<TC>, IProgrammingContainerRegion, IErrorHighlighting where TC : UserControl, IMathRegionLookControl, new()
    {
        protected ProgrammingContainerRegion()
        {
            Manager = new MathContainerManager(this);
            // The list starts empty, and ReplaceRegion is the only code shown that fills it.
            // Subclass constructors run after this one, so it already exists when their setters
            // call ReplaceRegion.
            RegionsList = new List<IRegion>();
            Look = new MathRegionLook(Content);
            // With zero border thickness and a Hidden target type, the container draws nothing of
            // its own on export. Children are switched back to Default in ReplaceRegion.
            ExportSettings.SetBorderThickness(Content, new Thickness());
            ExportSettings.SetTargetType(Content, TargetType.Hidden);
        }

        #region IRegionModel implementation
        public override IEnumerable<IRegion> Regions
        {
            get { return RegionsList; }
        }
        private List<IRegion> RegionsList { get; set; }

        public ILook Look { get; private set; }

        /// <summary>
        /// Swaps one child for another. If oldRegion is non-null, it is removed from the list,
        /// unparented and unlinked from its content. newRegion is then appended, parented, linked
        /// and shown in the given slot. newRegion must be non-null, because its Parent and Content
        /// are dereferenced. Remove does nothing if oldRegion is not in the list. Passing the same
        /// region as old and new moves it to the end of the list.
        /// </summary>
        protected static void ReplaceRegion(ProgrammingContainerRegion<TC> container, IRegion oldRegion, IRegion newRegion, ContentControl newRegionContentControl)
        {
            if (oldRegion != null)
            {
                container.RegionsList.Remove(oldRegion);
                oldRegion.Parent = null;
                LinkedRegion.SetLinkedRegion(oldRegion.Content, null);
            }
            container.RegionsList.Add(newRegion);
            newRegion.Parent = container;
            LinkedRegion.SetLinkedRegion(newRegion.Content, newRegion);
            // Children are marked for export even though their container is Hidden, so the
            // expressions still appear in exported output.
            ExportSettings.SetTargetType(newRegion.Content, TargetType.Default);
            newRegionContentControl.Content = newRegion.Content;
        }
        #endregion

        public abstract void SetTextExportSettings();

        /// <summary>
        /// Restores the keyword colour from Look and forces a new arrange pass, so the change is
        /// redrawn.
        /// </summary>
        void IErrorHighlighting.ClearErrorHighlighting()
        {
            SetColors(Look.ForeColor);
            Content.InvalidateArrange();
        }

        /// <summary>
        /// The token ids are not used. The error colour is applied to every keyword block that the
        /// subclass passes to SetColors.
        /// </summary>
        void IErrorHighlighting.SetErrorHighlighting(Guid startTokenId, Guid endTokenId)
        {
            SetColors(HighlightingColors.Error);
            Content.InvalidateArrange();
        }

        protected abstract void SetColors(System.Windows.Media.Brush brush);
    }
}
