/*
 * Selection is split into two parts. A selecting-area manager starts a box at a point, grows it to
 * an end point inside a parent container, and reports its bounds, visibility and SelectionMethod.
 * A bounds manager holds the selected regions. ISelectionManager joins the two and adds a
 * SelectionChanged event with NotifySelectionChanged.
 */
using SellaVan.Common.Regions;
using System;
using System.Windows;

namespace SellaVan.Common.Selection
{
    public interface ISelectingAreaManager
    {
        void StartSelection(Point startPoint);
        void SetParent(Surface.IStaticRegionContainer container);
        void ExpandSelectionBox(Point endPoint);
        void EndSelection();
        bool IsVisible { get; }
        SelectionMethod SelectionMethod { get; }
        Rect Bounds { get; }
        Surface.IStaticRegionContainer Container { get; }
    }

    public interface ISelectionManager
    {
        ISelectingAreaManager SelectingArea { get; }
        ISelectionBoundsManager SelectionBoundsManager { get; }

        event EventHandler SelectionChanged;
        void NotifySelectionChanged();
    }
}
