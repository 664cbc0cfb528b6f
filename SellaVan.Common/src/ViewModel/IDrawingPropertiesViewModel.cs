/*
 * Contract for a drawing properties dialog: a get-only drawing region, an editable name, a unit
 * type with an observable list of units, and settable width, height, offsets and grid visibility,
 * all committed through one OK command and its event.
 */
using System;
using System.Windows.Input;
using System.Collections.ObjectModel;

using SellaVan.Common.Drawing;
using SellaVan.Common.Regions.Drawing;

namespace SellaVan.Common.ViewModel
{
    public interface IDrawingPropertiesViewModel
    {
        IDrawingRegion Region { get; }

        string DrawingName { get; set; }

        ObservableCollection<IDrawingUnit> DrawingUnitItems { get; }

        DrawingUnitType DrawingUnitType { get; set; }

        double DrawingWidth { get; set; }

        double DrawingHeight { get; set; }

        double DrawingOffsetX { get; set; }

        double DrawingOffsetY { get; set; }

        bool DrawingIsGridVisible { get; set; }

        ICommand OkCommand { get; }

        event EventHandler OkCommandExecuted;
    }
}
