/*
 * Draws a page break line as wide as the page grid's printing area and keeps the grid's list of
 * page breaks in step with whether the region has a parent. Assigning PageGrid sets the line
 * width, follows changes to the print bounds and watches the parent property. While the region is
 * attached, every Canvas.Top change of the view makes the grid recompute its page breaks.
 */
using System;
using System.ComponentModel;
using System.Windows.Controls;
using SellaVan.Common.Regions;
using SellaVan.Common.Surface;
using SellaVan.Common.Selection;
using SellaVan.Document.Model.Regions.Base;
using SellaVan.Document.Model.Regions.Base.Properties;
using SellaVan.Document.Views.Regions;

namespace SellaVan.Document.Model.Regions.PageBreak
{
	[Selectable(true)]
	[HorizontallyImmovable]
	internal class PageBreakRegion :
		MathRegion<PageBreakView>, IPageBreak
	{
		private IPageGrid pageGrid;
		
		public IPageGrid PageGrid
		{
			get { return pageGrid; }
			set
			{
				if (pageGrid != null && pageGrid != value)
				{
					pageGrid.PrintingBoundsChanged -= PageGrid_PrintingBoundsChanged;
					pageGrid.RemovePageBreak(this);
				}
				pageGrid = value;
				// The value must not be null, since its Width is read at once.
				Content.pageBreak.X2 = pageGrid.Width;
				
				// Removing the handler before adding it leaves one subscription when the same grid
				// is assigned again.
				pageGrid.PrintingBoundsChanged -= PageGrid_PrintingBoundsChanged;
				pageGrid.PrintingBoundsChanged += PageGrid_PrintingBoundsChanged;
				
				var parent = DependencyPropertyDescriptor.FromProperty(ParentRegion.ParentRegionProperty, typeof(ParentRegion));
				if (parent != null)
				{
					// Removing before adding keeps ParentChanged from being attached twice, and
					// CheckParent then syncs the grid with the current parent state.
					parent.RemoveValueChanged(this, ParentChanged);
					parent.AddValueChanged(this, ParentChanged);
					
					CheckParent();
				}
			}
		}
		
		#region IPageBreak interface

		public double Top
		{
			get { return ContainerManagerUtils.GetLocation(this).Y; }
		}

		#endregion

		private void ParentChanged(object sender, EventArgs e)
		{
			CheckParent();
		}

		private void CheckParent()
		{
			// A detached break leaves the grid and stops reporting moves. An attached one joins
			// the grid and asks it to recompute whenever its top changes.
			if (Parent == null)
			{
				pageGrid.RemovePageBreak(this);
				
				var top = DependencyPropertyDescriptor.FromProperty(Canvas.TopProperty, typeof(Canvas));
				if (top != null)
				{
					top.RemoveValueChanged(Content, UpdatePageBreak);
				}
			}
			else
			{
				pageGrid.AddPageBreak(this);
				
				var top = DependencyPropertyDescriptor.FromProperty(Canvas.TopProperty, typeof(Canvas));
				if (top != null)
				{
					top.RemoveValueChanged(Content, UpdatePageBreak);
					top.AddValueChanged(Content, UpdatePageBreak);
				}
			}
		}

		private void UpdatePageBreak(object sender, EventArgs e)
		{
			pageGrid.UpdatePageBreak();
		}

		private void PageGrid_PrintingBoundsChanged(object sender, EventArgs e)
		{
			Content.pageBreak.X2 = pageGrid.Width;
		}
	}
}
