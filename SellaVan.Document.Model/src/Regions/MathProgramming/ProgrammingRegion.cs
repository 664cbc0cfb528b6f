/*
 * Base for programming regions. It builds a MathRegionLook over the view, sets DevExpress export
 * options on it, and implements error highlighting by recoloring through the subclass's SetColors.
 */
using System;
using System.Windows.Media;
using SellaVan.Common.Look;
using SellaVan.Common.Regions.MathProgramming;
using SellaVan.Document.Model.Regions.Base;
using SellaVan.Document.Views.Interfaces;
using DevExpress.Xpf.Printing;
using SellaVan.Common.Constants;
using SellaVan.Common.Selection;
using System.Windows.Controls;
using System.Windows;
using SellaVan.Common.Regions.Messages;
using SellaVan.Common.Regions.Export;
namespace SellaVan.Document.Model.Regions.MathProgramming
{
	internal abstract class ProgrammingRegion<TC> : MathRegion<TC>, IProgrammingRegion, ITextExport where TC : System.Windows.Controls.UserControl, IMathRegionLookControl, new()
    {
		#region Constructor

		protected ProgrammingRegion()
		{
            // Relies on Content already being available when this constructor runs, since the look
            // is created from it.
            this.Look = new MathRegionLook(Content);
            // Exports with a zero-width border, and the next line makes the view export as a
            // panel.
            DevExpress.Xpf.Printing.ExportSettings.SetBorderThickness(Content, new System.Windows.Thickness());
            DevExpress.Xpf.Printing.ExportSettings.SetTargetType(Content, TargetType.Panel);
        }

		#endregion

		#region IMathRegion Members


		public ILook Look
		{
			get;
			private set;
		}

        #endregion
        #region IErrorHighlighting Members

        void IErrorHighlighting.ClearErrorHighlighting()
        {
            this.SetColors(Look.ForeColor);
            // Both highlighting paths invalidate arrange after recoloring so the view lays out
            // again.
            Content.InvalidateArrange();
        }

        /// <summary>
        /// The token ids are ignored; the whole region takes the error color.
        /// </summary>
        void IErrorHighlighting.SetErrorHighlighting(Guid startTokenId, Guid endTokenId)
        {
            this.SetColors(HighlightingColors.Error);
            Content.InvalidateArrange();
        }

        #endregion

        #region ProgrammingRegion Members
        public abstract void SetTextExportSettings();

        #endregion
        #region Help Methods

        protected abstract void SetColors(Brush brush);

        #endregion
    }
}
