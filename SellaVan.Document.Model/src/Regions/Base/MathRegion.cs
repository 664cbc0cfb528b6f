using System;
using System.Windows;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Properties;
using SellaVan.Common.Surface;
using SellaVan.Document.Model.Regions.Base.Properties;

namespace SellaVan.Document.Model.Regions.Base
{
    /// <summary>
    /// Base of every region: holds the region's view, its ids, its parent container and its
    /// selected and locked state.
    /// </summary>
    /// <typeparam name="TView">Type of the view that shows the region.</typeparam>
    public abstract class MathRegion<TView> : DependencyObject, IRegion
        where TView : FrameworkElement, new()
    {
        protected MathRegion()
        {
            LocalId = Guid.NewGuid();
            Content = new TView();
        }

        public TView Content { get; private set; }

        FrameworkElement IRegion.Content
        {
            get { return Content; }
            set { Content = (TView)value; }
        }

        /// <summary>
        /// The local ids of the region's containers and of the region itself, from the root down,
        /// so that a region shown more than once (through references) still has a distinct id.
        /// </summary>
        public string FullId
        {
            get { return Parent == null ? LocalId.ToString() : Parent.FullId + "/" + LocalId; }
        }

        public Guid LocalId { get; set; }

        public bool IsSelected { get; set; }

        public bool IsLocked
        {
            get { return RegionProperties.GetIsLocked(this); }
            set { RegionProperties.SetIsLocked(this, value); }
        }

        public IStaticRegionContainer Parent
        {
            get { return ParentRegion.GetParentRegion(this); }
            set { ParentRegion.SetParentRegion(this, value); }
        }

        public virtual void Focus()
        {
            Content.Focus();
        }
    }
}
