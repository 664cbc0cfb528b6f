/*
 * Hosts one document's canvas inside a scroll viewer, with a zoom track bar and two buttons that
 * show the document's default and active standards with a language name and flag. SetCanvas must
 * run before DocumentViewLoaded, because that handler reads Canvas.Document to fill the standard
 * displays. SetCanvas also subscribes to the canvas and document events that keep the zoom bar and
 * both displays current. Scroll-viewer size changes are tracked through property descriptors so
 * the canvas never shrinks below the visible area, and mouse-wheel input is turned into zoom or
 * scroll steps.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Diagnostics.Contracts;

using SellaVan.Common.Document;
using SellaVan.Common.Utils;
using SellaVan.Common.Surface;
using SellaVan.Common.Events.Arguments;

namespace SellaVan.UI.Wpf
{
    /// <summary>
    /// Interaction logic for DocumentView.xaml
    /// </summary>
    public partial class DocumentView : UserControl, IDocumentView
    {
        #region Private Fields

        /// <summary>
        /// Both lookup tables are read from the program's languages service when the view is
        /// constructed, and both are keyed by a standard's Language value.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<string, string> languagesDictionary = Program.Instance.Languages.LanguagesDictionary;
        private readonly System.Collections.Generic.Dictionary<string, BitmapSource> languagesFlagsDictionary = Program.Instance.Languages.LanguagesFlagsDictionary;

        /// <summary>
        /// Makes DocumentViewLoaded do its first-time work only once: the initial display, the
        /// default zoom and the click subscription are skipped if the control is loaded again after
        /// being unloaded.
        /// </summary>
        private bool isLoaded = false;

        #endregion Private Fields

        #region Public Constructors

        public DocumentView(IDocumentEntity documentEntity)
        {
            this.InitializeComponent();
            this.Document = documentEntity;

            // Attaching both here and on Loaded does no harm, because SetSizeHandlers removes any
            // existing subscription before it adds one. Unloaded detaches, so size changes are not
            // handled while the view is off screen.
            this.SetSizeHandlers(true);
            this.Loaded += (s, e) => this.SetSizeHandlers(true);
            this.Unloaded += (s, e) => this.SetSizeHandlers(false);
        }

        #endregion Public Constructors

        #region Public Properties

        public Common.Document.IDocumentEntity Document { get; private set; }

        public ICanvasSurface Canvas { get; private set; }

        public FrameworkElement Surface
        {
            get
            {
                return this.Canvas as FrameworkElement;
            }
        }

        #endregion Public Properties

        #region Public Methods

        public void SetCanvas(ICanvasSurface canvas)
        {
            // Surface casts Canvas to FrameworkElement to place it in the placeholder, so any
            // other canvas implementation is rejected.
            if (!(canvas is FrameworkElement))
                throw new ArgumentException("Canvas type not supported", "canvas");

            this.Canvas = canvas;

            this.canvasPlaceholder.Content = this.Surface;

            // These handlers keep the zoom bar and both standard displays in step with later
            // changes made on the canvas or its document.
            canvas.ZoomChanged += CanvasZoomChanged;
            canvas.Document.DefaultStandardChanged += DocumentDefaultStandardChanged;
            canvas.Document.ActiveStandardChanged += DocumentActiveStandardChanged;
        }

        #endregion Public Methods

        #region Public Methods

        public void ScrollTo(Rect rect)
        {
            if (this.Surface != null)
            {
                // The track bar zoom is a percent, so the unzoomed rect is scaled to surface
                // pixels. At 150 percent, (10, 20, 100, 50) becomes (15, 30, 150, 75).
                double factor = this.zoomTrackBar.Zoom / 100d;

                rect = new Rect(rect.X * factor,
                                rect.Y * factor,
                                rect.Width * factor,
                                rect.Height * factor);

                this.Surface.BringIntoView(rect);
            }
        }

        #endregion Public Methods

        private void DocumentViewLoaded(object sender, RoutedEventArgs e)
        {
            if (!isLoaded)
            {
                this.DisplayDefaultDocumentStandard();
                this.DisplayActiveDocumentStandard();

                this.zoomTrackBar.Zoom = Program.Instance.Settings.DefaultZoom;
                this.zoomTrackBar.ButtonZoomClicked += ZoomTrackBarButtonZoomClicked;

                isLoaded = true;
            }
        }

        private void DocumentViewPreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Only the exact combinations listed act, and any other, such as Alt alone, does
            // nothing, though the event is still marked handled below. With no modifier, a wheel
            // notch up (positive Delta) moves the vertical offset up by 20. Control makes that
            // step 400 (20 × 20), and Shift and Control+Shift do the same horizontally.
            // Alt+Control changes zoom by 10 percent.
            switch (Keyboard.Modifiers)
            {
                case ModifierKeys.Alt | ModifierKeys.Control:
                    zoomTrackBar.Zoom += (e.Delta > 0) ? 10 : -10;
                        break;
                case ModifierKeys.Control:
                    UpdateScroll(20 * Math.Sign(e.Delta) * 20, 0);
                    break;
                case ModifierKeys.None:
                    UpdateScroll(Math.Sign(e.Delta) * 20, 0);
                    break;
                case ModifierKeys.Shift:
                    UpdateScroll(0, Math.Sign(e.Delta) * 20);
                    break;
                case ModifierKeys.Control | ModifierKeys.Shift:
                       UpdateScroll(0, 20 * Math.Sign(e.Delta) * 20);
                break;
            } 
            // Stop regular scrolling
            e.Handled = true;
        }

        /// <summary>
        /// Positive changes are subtracted from the current offsets, so they move toward the top or
        /// left. A zero change leaves that axis untouched.
        /// </summary>
        private void UpdateScroll(int vChange, int hChange)
        {
            if (vChange != 0)
            {
                scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset - vChange);
            }
            if (hChange != 0)
            {
                scrollViewer.ScrollToHorizontalOffset(scrollViewer.HorizontalOffset - hChange);
            }
        }

        // Event Handlers
        private static void ZoomTrackBarButtonZoomClicked(object sender, EventArgs e)
        {
            // Resolves the view-menu command factory and runs its zoom-view command when the track
            // bar's zoom button is clicked.
            var factory = FactoryLibrary.Factory<Common.Commands.Factories.Menu.IViewMenuCommandFactory>();
            var command = factory.ShowZoomView();
            command.Execute();
        }

        private void OnSizeChanged(object sender, EventArgs e)
        {
            if (this.Surface != null)
            {
                // Making the surface at least as large as the scroll viewer's viewport keeps it
                // filling the visible area when the document is smaller than the window.
                this.Surface.MinHeight = this.scrollViewer.ActualHeight; 
                this.Surface.MinWidth = this.scrollViewer.ActualWidth;
            }
        }

        private void SetSizeHandlers(bool attach)
        {
            var heightDescriptor = DependencyPropertyDescriptor.FromProperty(ScrollViewer.ActualHeightProperty, typeof(ScrollViewer));
            var widthDescriptor = DependencyPropertyDescriptor.FromProperty(ScrollViewer.ActualWidthProperty, typeof(ScrollViewer));
            // Removing first means repeated calls with true leave exactly one subscription per
            // property, and a call with false only detaches.
            heightDescriptor.RemoveValueChanged(scrollViewer, OnSizeChanged);
            widthDescriptor.RemoveValueChanged(scrollViewer, OnSizeChanged);
            if (attach)
            {
                heightDescriptor.AddValueChanged(scrollViewer, OnSizeChanged);
                widthDescriptor.AddValueChanged(scrollViewer, OnSizeChanged);
                // Runs once right away so the minimum size matches the current viewport without
                // waiting for the next size change.
                OnSizeChanged(scrollViewer, EventArgs.Empty);
            }
        }

        private void CanvasZoomChanged(object sender, EventArgs e)
        {
            // Copies the canvas zoom percent into the track bar so that zoom changes made
            // elsewhere show on the bar.
            zoomTrackBar.Zoom = this.Canvas.ZoomPercent;
        }

        #region DocumentStandard Stuff

        private void DocumentDefaultStandardChanged(object sender, EventArgs e)
        {
            this.DisplayDefaultDocumentStandard();
        }

        private void DocumentActiveStandardChanged(object sender, EventArgs e)
        {
            this.DisplayActiveDocumentStandard();
        }

        private void DisplayDefaultDocumentStandard()
        {
            this.DisplayDocumentStandard(this.Canvas.Document.DefaultStandard, this.buttonDefaultStandard, SellaVan.Common.Utils.Properties.Resources.TooltipDefaultStandardAndLanguage, this.labelDefaultStandard, this.imageDefaultLanguage);
        }

        private void DisplayActiveDocumentStandard()
        {
            this.DisplayDocumentStandard(this.Canvas.Document.ActiveStandard, this.buttonActiveStandard, SellaVan.Common.Utils.Properties.Resources.TooltipActiveStandardAndLanguage, this.labelActiveStandard, this.imageActiveLanguage);
        }

        private void DisplayDocumentStandard(
            DocumentStandard standard,
            Button buttonStandard, string buttonStandardTooltip,
            Label labelStandard,
            Image imageLanguage)
        {
            string languageName;
            // A language missing from the dictionary leaves languageName null, which string.Format
            // renders as empty text in the tooltip. Likewise, a missing flag leaves the image with
            // no source.
            this.languagesDictionary.TryGetValue(standard.Language, out languageName);
            buttonStandard.ToolTip = string.Format(buttonStandardTooltip, standard.Standard, languageName);

            labelStandard.Content = standard.Standard;

            BitmapSource languageFlag;
            this.languagesFlagsDictionary.TryGetValue(standard.Language, out languageFlag);
            imageLanguage.Source = languageFlag;
        }

        #endregion DocumentStandard Stuff
    }
}
