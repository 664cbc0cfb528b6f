/*
 * Backs the dialog that sets a drawing's name, measurement unit, viewport and grid visibility,
 * either for a drawing about to be inserted or for an existing drawing region. Width, height and
 * both offsets live in one Rect and are exposed as four separately bound properties, each of which
 * rebuilds the Rect and raises its own change notification. Switching the unit rescales those four
 * values from the old unit to the new one before the new unit is stored. OK sends the current
 * values to the Insert or SetProperties command of the drawing command factory, then raises
 * OkCommandExecuted.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using SellaVan.Common;
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Drawing;
using SellaVan.Common.Regions.Drawing;
using SellaVan.Common.Utils;
using SellaVan.Common.Utils.Drawing;
using SellaVan.Common.ViewModel;

namespace SellaVan.Model.ViewModels
{
    internal class DrawingPropertiesViewModel : ObservableObject, IDrawingPropertiesViewModel
    {
        public event EventHandler OkCommandExecuted;
        public ICommand OkCommand { get; private set; }
        public IDrawingRegion Region { get; private set; }

        private string drawingName;
        public string DrawingName
        {
            get { return drawingName; }
            set
            {
                if (drawingName != value)
                {
                    drawingName = value;
                    RaisePropertyChanged("DrawingName");
                }
            }
        }

        /// <summary>
        /// Static, so every instance of the dialog binds to the same three unit objects, listed as
        /// millimetre, centimetre, inch.
        /// </summary>
        private static readonly ObservableCollection<IDrawingUnit> InternalDrawingUnitItems = new ObservableCollection<IDrawingUnit>
                                                                                              {
                                                                                                  new UnitMillimeter(),
                                                                                                  new UnitCentimeter(),
                                                                                                  new UnitInches()
                                                                                              };
        public ObservableCollection<IDrawingUnit> DrawingUnitItems
        {
            get { return InternalDrawingUnitItems; }
        }

        private DrawingUnitType drawingUnitType;
        public DrawingUnitType DrawingUnitType
        {
            get { return drawingUnitType; }
            set
            {
                // The old unit is captured and the field is updated only after the four
                // conversions, so each ConvertFromTo call converts from the unit the values are
                // currently in. Each assignment below goes through its property setter, so the
                // Rect is rebuilt and a change notification fires for each value before
                // DrawingUnitType's own.
                DrawingUnitType from = drawingUnitType;
                if(from != value)
                {
                    DrawingWidth = DrawingUnitConverter.ConvertFromTo(from, value, DrawingWidth);
                    DrawingHeight = DrawingUnitConverter.ConvertFromTo(from, value, DrawingHeight);
                    DrawingOffsetX = DrawingUnitConverter.ConvertFromTo(from, value, DrawingOffsetX);
                    DrawingOffsetY = DrawingUnitConverter.ConvertFromTo(from, value, DrawingOffsetY);
                    drawingUnitType = value;
                    RaisePropertyChanged("DrawingUnitType");
                }
            }
        }

        /// <summary>
        /// System.Windows.Rect is a struct and this property returns a copy, so its parts cannot be
        /// changed in place here; the setters below build a new Rect instead, and the Rect
        /// constructor throws ArgumentException on a negative width or height.
        /// </summary>
        private Rect ViewPortRect { get; set; }
        public double DrawingWidth
        {
            get { return ViewPortRect.Width; }
            set
            {
                if (ViewPortRect.Width != value)
                {
                    // Example: with ViewPortRect at (0, 0, 100, 100), setting DrawingWidth to 50
                    // yields (0, 0, 50, 100); left, top and height are carried over unchanged.
                    ViewPortRect = new Rect(ViewPortRect.Left, ViewPortRect.Top, value, ViewPortRect.Height);
                    RaisePropertyChanged("DrawingWidth");
                }
            }
        }

        public double DrawingHeight
        {
            get { return ViewPortRect.Height; }
            set
            {
                if (ViewPortRect.Height != value)
                {
                    ViewPortRect = new Rect(ViewPortRect.Left, ViewPortRect.Top, ViewPortRect.Width, value);
                    RaisePropertyChanged("DrawingHeight");
                }
            }
        }

        public double DrawingOffsetX
        {
            get { return ViewPortRect.Left; }
            set
            {
                if (ViewPortRect.Left != value)
                {
                    ViewPortRect = new Rect(value, ViewPortRect.Top, ViewPortRect.Width, ViewPortRect.Height);
                    RaisePropertyChanged("DrawingOffsetX");
                }
            }
        }

        public double DrawingOffsetY
        {
            get { return ViewPortRect.Top; }
            set
            {
                if (ViewPortRect.Top != value)
                {
                    ViewPortRect = new Rect(ViewPortRect.Left, value, ViewPortRect.Width, ViewPortRect.Height);
                    RaisePropertyChanged("DrawingOffsetY");
                }
            }
        }

        private bool drawingIsGridVisible;
        public bool DrawingIsGridVisible
        {
            get { return drawingIsGridVisible; }
            set
            {
                if(drawingIsGridVisible != value)
                {
                    drawingIsGridVisible = value;
                    RaisePropertyChanged("DrawingIsGridVisible");
                }
            }
        }

        /// <summary>
        /// The unit is set before ViewPortRect, so if Millimeter is not the enum's default value,
        /// the unit setter rescales the default rect, which is then replaced by a 100 by 100
        /// viewport at the origin. ViewPortRect is assigned directly, so no change notifications
        /// fire for the four size properties here.
        /// </summary>
        public DrawingPropertiesViewModel()
        {
            Region = null;
            DrawingName = string.Empty;
            DrawingUnitType = DrawingUnitType.Millimeter;
            ViewPortRect = new Rect(0, 0, 100, 100);
            DrawingIsGridVisible = false;
            OkCommand = new RelayCommand(() =>
                                         {
                                             // The values are read when OK runs, not when the
                                             // command is built, so the edits made in the dialog
                                             // are what gets inserted; Region stays null for this
                                             // dialog.
                                             FactoryLibrary.Factory<IDrawingCommandFactory>().Insert.Execute(DrawingName, DrawingUnitType, ViewPortRect, DrawingIsGridVisible);
                                             RaiseOkCommandExecuted();
                                         });
        }

        /// <summary>
        /// Copies the region's current settings; the unit is assigned before the viewport, so the
        /// region's viewport is taken as already being in the region's unit and is not rescaled. A
        /// null region throws NullReferenceException at the first access.
        /// </summary>
        public DrawingPropertiesViewModel(IDrawingRegion drawingRegion)
        {
            Region = drawingRegion;
            DrawingName = drawingRegion.Name;
            DrawingUnitType = drawingRegion.UnitType;
            ViewPortRect = drawingRegion.Viewport.View;
            DrawingIsGridVisible = drawingRegion.IsGridVisible;
            OkCommand = new RelayCommand(() =>
                                         {
                                             // The closure keeps the region passed to the
                                             // constructor, so OK updates that same region with
                                             // the edited values.
                                             FactoryLibrary.Factory<IDrawingCommandFactory>().SetProperties.Execute(drawingRegion, DrawingName, DrawingUnitType, ViewPortRect, DrawingIsGridVisible);
                                             RaiseOkCommandExecuted();
                                         });
        }

        /// <summary>
        /// The null check lets OK run when nobody has subscribed; listeners are told only after the
        /// insert or property command has returned.
        /// </summary>
        private void RaiseOkCommandExecuted()
        {
            if (OkCommandExecuted != null)
            {
                OkCommandExecuted(this, EventArgs.Empty);
            }
        }
    }
}
