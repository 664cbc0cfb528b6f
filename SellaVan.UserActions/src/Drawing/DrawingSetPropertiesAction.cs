/*
 * A composite undoable step that replaces a drawing region's name, unit type, viewport and grid
 * visibility. The previous values are captured when the algorithm is built. A single
 * AbstractAction then assigns the new values on do and the captured ones on undo.
 */
using System.Windows;
using SellaVan.Common.Drawing;
using SellaVan.Common.Regions.Drawing;
using SellaVan.UserActions.Actions.Abstract;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.Drawing
{
    class DrawingSetPropertiesAction : MetaUserAction
    {
        IDrawingRegion DrawingRegion { get; set; }
        string Name { get; set; }
        DrawingUnitType UnitType { get; set; }
        Rect ViewPortRect { get; set; }
        bool IsGridVisible { get; set; }

        public DrawingSetPropertiesAction(IDrawingRegion drawingRegion, string name, DrawingUnitType unitType, Rect viewPortRect, bool isGridVisible)
        {
            this.DrawingRegion = drawingRegion;
            this.Name = name;
            this.UnitType = unitType;
            this.ViewPortRect = viewPortRect;
            this.IsGridVisible = isGridVisible;
        }

        protected override void BuildAlgorithm()
        {
            // Old values are read at build time, not in the constructor, so undo restores whatever
            // the region held at that moment.
            string oldName = DrawingRegion.Name;
            DrawingUnitType oldUnitType = DrawingRegion.UnitType;
            // Only the viewport's View rectangle is kept. Undo builds a new viewport from it
            // rather than reinstating the previous viewport object.
            Rect oldViewPortRect = DrawingRegion.Viewport.View;
            bool oldIsGridVisible = DrawingRegion.IsGridVisible;


            // The first delegate applies the new settings and the second restores the captured
            // ones. All four properties change together in each direction.
            BuildAction(new AbstractAction(
                delegate
                {
                    DrawingRegion.Name = Name;
                    DrawingRegion.UnitType = UnitType;
                    DrawingRegion.Viewport = Common.Utils.FactoryLibrary.Factory<IDrawingViewportFactory>().Viewport(ViewPortRect);
                    DrawingRegion.IsGridVisible = IsGridVisible;

                },
                delegate
                {
                    DrawingRegion.Name = oldName;
                    DrawingRegion.UnitType = oldUnitType;
                    DrawingRegion.Viewport = Common.Utils.FactoryLibrary.Factory<IDrawingViewportFactory>().Viewport(oldViewPortRect);
                    DrawingRegion.IsGridVisible = oldIsGridVisible;
                }));
        }
    }
}
