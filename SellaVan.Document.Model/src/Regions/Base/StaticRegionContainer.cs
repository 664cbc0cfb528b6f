using System.Collections.Generic;
using System.Linq;
using System.Windows;
using SellaVan.Common.Regions;
using SellaVan.Common.Surface;

namespace SellaVan.Document.Model.Regions.Base
{
    /// <summary>
    /// Base of the regions that hold other regions.
    /// </summary>
    public abstract class StaticRegionContainer<TView> : MathRegion<TView>, IStaticRegionContainer
        where TView : FrameworkElement, new()
    {
        public IRegionContainerManager Manager { get; protected set; }

        public abstract IEnumerable<IRegion> Regions { get; }

        /// <summary>
        /// A container that gives the focus to its child (its view takes none) focuses its first region.
        /// </summary>
        public override void Focus()
        {
            IRegion child = this is IGiveFocusToChild ? Regions.FirstOrDefault() : null;
            if (child != null)
            {
                child.Focus();
                return;
            }

            base.Focus();
        }
    }
}
