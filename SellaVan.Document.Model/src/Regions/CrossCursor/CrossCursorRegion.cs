/*
 * Models a cross-shaped cursor region whose size follows the height of its view and which reports
 * when the document moves it. The constructor watches the ParentRegion attached property on this
 * object. Each time the region is re-parented, CursorParentChanged moves the location subscription
 * from the old parent's manager to the new one. Manager_RegionLocationChanged then keeps only the
 * notifications about this region and re-raises them as LocationChanged.
 */
using System;
using System.ComponentModel;
using SellaVan.Common.Events.Arguments;
using SellaVan.Common.Regions.CrossCursor;
using SellaVan.Common.Surface;
using SellaVan.Document.Model.Regions.Base;
using SellaVan.Document.Model.Regions.Base.Properties;
using SellaVan.Document.Views.Regions.Block;

namespace SellaVan.Document.Model.Regions.CrossCursor
{
  internal class CrossCursorRegion : MathRegion<CrossCursorView>, ICrossCursorRegion
  {
    private EventHandler locationChanged;
    /// <summary>
    /// The parent whose manager currently holds the location subscription, kept so the handler can
    /// still be detached after Parent has changed.
    /// </summary>
    private IStaticRegionContainer oldParent;

    public CrossCursorRegion()
    {
      var descriptor = DependencyPropertyDescriptor.FromProperty(ParentRegion.ParentRegionProperty, typeof(ParentRegion));
      if (descriptor != null) descriptor.AddValueChanged(this, CursorParentChanged);
    }

    public double Offset { get { return Content.Height; } }

    /// <summary>
    /// Twice the offset, so a view 10 units high gives a cursor 20 units across.
    /// </summary>
    public double Size { get { return Offset * 2; } }

    public event EventHandler LocationChanged
    {
      // Compare-and-swap loop: if another thread replaced the delegate between the read and the
      // swap, the swap fails and the loop retries with the value it found.
      add
      {
        bool added = false;
        EventHandler handler = locationChanged;
        while (!added)
        {
          EventHandler current = handler;
          EventHandler updated = (EventHandler)Delegate.Combine(handler, value);
          handler = System.Threading.Interlocked.CompareExchange(ref locationChanged, updated, current);
          added = (handler == current);
        }
      }
      remove
      {
        bool removed = false;
        EventHandler handler = locationChanged;
        while (!removed)
        {
          EventHandler current = handler;
          EventHandler updated = (EventHandler)Delegate.Remove(handler, value);
          handler = System.Threading.Interlocked.CompareExchange(ref locationChanged, updated, current);
          removed = (handler == current);
        }
      }
    }

    public override void Focus()
    {
      Content.Visibility = System.Windows.Visibility.Visible;
      base.Focus();
    }

    private void CursorParentChanged(object sender, EventArgs e)
    {
      if (oldParent != null)
      {
        oldParent.Manager.RegionLocationChanged -= Manager_RegionLocationChanged;
      }
      oldParent = Parent;
      if (oldParent != null)
      {
        oldParent.Manager.RegionLocationChanged += Manager_RegionLocationChanged;
      }
    }

    private void Manager_RegionLocationChanged(object sender, RegionLocationChangedEventArgs e)
    {
      // Notifications for other regions under the same manager are ignored.
      if (locationChanged != null && e.Region == this) locationChanged(this, EventArgs.Empty);
    }
  }
}
