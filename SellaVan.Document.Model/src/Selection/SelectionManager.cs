/*
 * Ties selection handling to one canvas: it holds the owning canvas, builds the selecting-area and
 * selection-bounds managers around itself, and raises SelectionChanged when asked to.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SellaVan.Document.Model.Surface;
using SellaVan.Common.Selection;
using SellaVan.Document.Model.Selection.Selection;

namespace SellaVan.Document.Model.Selection
{
    internal class SelectionManager : ISelectionManager
    {
        internal CanvasWpf Canvas { get; private set; }

        public ISelectingAreaManager SelectingArea { get; private set; }
        public ISelectionBoundsManager SelectionBoundsManager { get; private set; }

        public event EventHandler SelectionChanged;
        
        public SelectionManager(CanvasWpf owner)
        {
            // The owner is set before the two managers are built, because each one receives this
            // instance while construction is still under way.
            Canvas = owner;

            SelectingArea = new SelectingAreaManager(this);
            SelectionBoundsManager = new SelectionBoundsManager(this);
        }

        public void NotifySelectionChanged()
        {
            // The event is null when it has no subscribers, so raising it is skipped.
            if (SelectionChanged != null)
            {
                SelectionChanged(this, EventArgs.Empty);
            }
        }

    }
}
