/*
 * Zoom control that maps an integer percentage onto a slider whose scale is split at its midpoint.
 * The lower half covers the smallest tick up to ZoomCenter, and the upper half covers ZoomCenter
 * up to the largest tick. Moving the slider rounds the mapped value into Zoom, which is clamped to
 * the tick range. Each Zoom change updates the percent label, executes ZoomCommand and moves the
 * slider back. Tick and Slide cache the two ranges and must be rebuilt by UpdateTick and
 * UpdateSlider before values are converted. The plus and minus buttons step to the neighbouring
 * tick.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace SellaVan.UI.Wpf.Controls
{
    /// <summary>
    /// Interaction logic for ZoomTrackBar.xaml
    /// </summary>
    public partial class ZoomTrackBar
    {
        #region constants
        /// <summary>
        /// These build the default ZoomTicks: 10, 20, … 500, which is 50 values.
        /// </summary>
        private const int TicksStep = 10;
        private const int TicksMin = 10;
        private const int TicksMax = 500;
        #endregion

        #region dependency properties
        private static readonly DependencyProperty ZoomCommandProperty;
        private static readonly DependencyProperty ZoomCenterProperty;
        private static readonly DependencyProperty ZoomProperty;
        private static readonly DependencyProperty ZoomTicksProperty;

        public ICommand ZoomCommand
        {
            get { return (ICommand)GetValue(ZoomCommandProperty); }
            set { SetValue(ZoomCommandProperty, value); }
        }

        public int ZoomCenter
        {
            get { return (int)GetValue(ZoomCenterProperty); }
            set { SetValue(ZoomCenterProperty, value); }
        }

        /// <summary>
        /// Clamps Zoom to the first and last entries of ZoomTicks; with the default ticks, 5
        /// becomes 10 and 700 becomes 500. ZoomTicks must be non-empty, because First() throws on
        /// an empty array, and sorted ascending, or the bounds are wrong.
        /// </summary>
        private static object CoerceZoomProperty(DependencyObject d, object basevalue)
        {
            var zoomTrackBar = (ZoomTrackBar)d;
            var zoomValue = (int)basevalue;

            if (zoomValue < zoomTrackBar.ZoomTicks.First())
                zoomValue = zoomTrackBar.ZoomTicks.First();

            if (zoomValue > zoomTrackBar.ZoomTicks.Last())
               zoomValue = zoomTrackBar.ZoomTicks.Last();

            return zoomValue;
        }

        private static void OnZoomPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            d.CoerceValue(ZoomTicksProperty);
        }

        public int Zoom
        {
            get { return (int)GetValue(ZoomProperty); }
            set { SetValue(ZoomProperty, value); }
        }

        public int[] ZoomTicks
        {
            get { return (int[])GetValue(ZoomTicksProperty); }
            set { SetValue(ZoomTicksProperty, value); }
        }
        #endregion

        #region events
        /// <summary>
        /// Starts with an empty delegate, so raising the event needs no null check.
        /// </summary>
        public event EventHandler ButtonZoomClicked = delegate { };
        #endregion

        #region properties
        private RangeProperties Tick { get; set; }
        private RangeProperties Slide { get; set; }
        private bool zoomHandlersAttached;
        #endregion

        #region static constructor
        static ZoomTrackBar()
        {
            ZoomCommandProperty = DependencyProperty.Register("ZoomCommand", typeof(ICommand), typeof(ZoomTrackBar));
            ZoomCenterProperty = DependencyProperty.Register("ZoomCenter", typeof(int), typeof(ZoomTrackBar), new PropertyMetadata(100));
            ZoomProperty = DependencyProperty.Register("Zoom", typeof(int), typeof(ZoomTrackBar),
                new FrameworkPropertyMetadata(100, OnZoomPropertyChanged, CoerceZoomProperty));

            var items = new List<int>();
            for (int i = TicksMin; i <= TicksMax; i = i + TicksStep)
                items.Add(i);
            // The default tick array is built once and shared as the metadata default by every
            // instance that doesn't set its own ZoomTicks.
            ZoomTicksProperty = DependencyProperty.Register("ZoomTicks", typeof(int[]), typeof(ZoomTrackBar));
            ZoomTicksProperty.OverrideMetadata(typeof(ZoomTrackBar), new PropertyMetadata(items.ToArray()));
            
        }
        #endregion

        #region .ctor
        public ZoomTrackBar()
        {
            this.InitializeComponent();

            // Tick and Slide must exist before SetSlider or any change callback converts values.
            UpdateTick();
            UpdateSlider();

            SetZoomHandlers(true);

            Loaded += ZoomTrackBar_Loaded;
            Unloaded += (s, e) => SetZoomHandlers(false);

            SetSlider();
        }
        #endregion

        #region events
        private void ZoomTrackBar_Loaded(object sender, RoutedEventArgs e)
        {
            if (zoomHandlersAttached)
                return;
            SetZoomHandlers(true);
            SetSlider();
            btnZoomFactor.Content = string.Format("{0}%", Zoom);
        }

        // Descriptors watch value changes: new ticks or a new centre rebuild the slider scale,
        // while a new Zoom syncs the label, the command and the slider position.
        private void SetZoomHandlers(bool attach)
        {
            var zoomTicksDescriptor = DependencyPropertyDescriptor.FromProperty(ZoomTicksProperty, typeof(ZoomTrackBar));
            var zoomDescriptor = DependencyPropertyDescriptor.FromProperty(ZoomProperty, typeof(ZoomTrackBar));
            var zoomCenterDescriptor = DependencyPropertyDescriptor.FromProperty(ZoomCenterProperty, typeof(ZoomTrackBar));
            zoomTicksDescriptor.RemoveValueChanged(this, OnZoomPropertiesChanged);
            zoomDescriptor.RemoveValueChanged(this, OnZoomChanged);
            zoomCenterDescriptor.RemoveValueChanged(this, OnZoomPropertiesChanged);
            if (attach)
            {
                zoomTicksDescriptor.AddValueChanged(this, OnZoomPropertiesChanged);
                zoomDescriptor.AddValueChanged(this, OnZoomChanged);
                zoomCenterDescriptor.AddValueChanged(this, OnZoomPropertiesChanged);
            }
            zoomHandlersAttached = attach;
        }

        private void slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Assigning Zoom fires OnZoomChanged, which sets slider.Value again. This loop ends
            // once Zoom stops changing, because an unchanged Zoom raises no further callback.
            Zoom = (int)Math.Round(ConvertSliderToTicks(slider.Value));
        }

        private void OnZoomChanged(object sender, EventArgs e)
        {
            btnZoomFactor.Content = string.Format("{0}%", Zoom);
            RaiseZoomCommand();
            slider.Value = ConvertTickToSlider(Zoom);            
        }

        private void RaiseZoomCommand()
        {
            // ZoomCommand is optional. CanExecute isn't consulted, and the new Zoom is passed as
            // the parameter.
            if(ZoomCommand != null)
                ZoomCommand.Execute(Zoom);
        }

        private void OnZoomPropertiesChanged(object sender, EventArgs e)
        {
            SetSlider();
        }

        /// <summary>
        /// Rebuilds both ranges, sets the slider bounds from the tick range and converts every tick
        /// into a slider position for the tick marks. Maximum is raised before Value is set, so the
        /// new position isn't clamped to the old maximum.
        /// </summary>
        private void SetSlider()
        {
            var zoom = Zoom;
            UpdateTick();

            slider.Maximum = Tick.Max;
            slider.Minimum = Tick.Min;
            UpdateSlider();
            slider.Ticks = ConvertTicksToSlider();
            slider.Value = ConvertTickToSlider(zoom);
        }

        private DoubleCollection ConvertTicksToSlider()
        {
            var dc = new DoubleCollection();
            foreach (var zoomTick in ZoomTicks)
            {
                var tickVal = ConvertTickToSlider(zoomTick);
                dc.Add(tickVal);
            }
            return dc;
        }
        #endregion

        #region methods
        /// <summary>
        /// Values at or below ZoomCenter are interpolated linearly between the slider minimum and
        /// the slider midpoint. For example, with slider range 10..500 (midpoint 255), ticks
        /// 10..500 and centre 100, tick 55 maps to (55-10)/(100-10)*(255-10)+10 = 132.5.
        /// </summary>
        private double ConvertTickToSlider(double tickValue)
        {
            if (tickValue <= Tick.Value)
                return (tickValue - Tick.Min) / (Tick.Value - Tick.Min) * (Slide.Value - Slide.Min) + Slide.Min;

            return (tickValue - Tick.Value) / (Tick.Max - Tick.Value) * (Slide.Max - Slide.Value) + Slide.Value;
        }

        /// <summary>
        /// Refreshes Slide from the live slider before mapping. The branch is chosen from the
        /// slider's current value, which the only caller passes in. With the ranges above, position
        /// 132.5 gives back 55, and 377.5 lies above the midpoint 255, giving
        /// (377.5-255)/(500-255)*(500-100)+100 = 300.
        /// </summary>
        private double ConvertSliderToTicks(double sliderValue)
        {
            UpdateSlider();
            if (slider.Value <= Slide.Value)
                return (sliderValue - Slide.Min) / (Slide.Value - Slide.Min) * (Tick.Value - Tick.Min) + Tick.Min;

            return (sliderValue - Slide.Value) / (Slide.Max - Slide.Value) * (Tick.Max - Tick.Value) + Tick.Value;

        }

        private void UpdateTick()
        {
            // ZoomCenter is the split point and should lie strictly between the smallest and
            // largest tick. Otherwise one half has zero width, and the interpolation divides by
            // zero, giving infinity or NaN.
            Tick = new RangeProperties(ZoomTicks.Min(), ZoomTicks.Max(), ZoomCenter);
        }

        private void UpdateSlider()
        {
            // The split point is the slider's midpoint; for example, a range of 10..500 gives 255.
            Slide = new RangeProperties(slider.Minimum, slider.Maximum, (slider.Maximum - slider.Minimum) / 2 + slider.Minimum);
        }

        private void btnZoomMinus_Click(object sender, RoutedEventArgs e)
        {
            // Steps down to the largest tick below Zoom; for example, 55 becomes 50. The guard
            // keeps the filtered sequence non-empty, since Max() throws on an empty one.
            if (Zoom > Tick.Min)
            {
                this.Zoom = ZoomTicks.Where(v => v < this.Zoom).Max();
            }
        }

        private void btnZoomPlus_Click(object sender, RoutedEventArgs e)
        {
            // Steps up to the smallest tick above Zoom; for example, 55 becomes 60. At the largest
            // tick nothing happens.
            if (Zoom < Tick.Max)
            {
                this.Zoom = ZoomTicks.Where(v => v > this.Zoom).Min();
            }
        }

        private void btnZoomFactor_Click(object sender, RoutedEventArgs e)
        {
            // Passes null instead of EventArgs, so handlers must not read the arguments.
            this.ButtonZoomClicked(this, null);
        }

        #endregion
    }

    /// <summary>
    /// Immutable snapshot of a range's bounds and its split point. ZoomTrackBar replaces instances
    /// rather than updating them.
    /// </summary>
    internal class RangeProperties
    {
        #region properties
        public double Min { get; private set; }
        public double Max { get; private set; }
        public double Value { get; private set; }
        #endregion

        #region constructors
        public RangeProperties(double min, double max, double value)
        {
            this.Min = min;
            this.Max = max;
            this.Value = value;
        }
        #endregion
    }
}
