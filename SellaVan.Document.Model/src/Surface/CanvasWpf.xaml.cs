/*
 * Hosts a document's root region on a WPF surface. It tracks which region is active, routes text,
 * key and mouse input to the regions and the two event filters, and keeps the canvas size in step
 * with the regions and the zoom. The constructor binds to the document entity and runs
 * InitializeRootRegionSpecific, which also reruns whenever the document's active standard changes;
 * it then builds the selection manager, the filters and the message provider. Leaving a modified
 * region through the ActiveRegion setter triggers a document calculation. Canvas size is
 * recomputed either at once by ForceUpdateCanvasSize or on the next measure pass through the
 * needsUpdateCanvasSize flag.
 */
namespace SellaVan.Document.Model.Surface
{
	#region Using Directives

	using Common.Document;
	using Common.Regions;
	using Common.Regions.Document;
	using Common.Surface;

	using System;
	using System.ComponentModel;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Documents;
	using System.Windows.Input;
	using System.Windows.Media;

	using SellaVan.Document.Model.Regions.Document;
	using SellaVan.Common.Selection;
	using SellaVan.Common.Events.Arguments;
	using SellaVan.Document.Model.Regions.CrossCursor.Helpers;
	using SellaVan.Document.Model.Regions.MathExpression.Helpers;
	using SellaVan.Common.Utils;
	using Document.Views.Messages;
	using SellaVan.Common.Commands.Factories;
	using SellaVan.Common.Regions.CrossCursor;
	using SellaVan.Common.Regions.Messages;
	using SellaVan.Document.Model.Regions.Base;
	using SellaVan.Common.Styles;
	using SellaVan.Document.Model.Styles;
	using SellaVan.Common.Look;
	using SellaVan.Common.Regions.MathControl;
	using SellaVan.Document.Model.Selection;
	using SellaVan.Document.Views.Regions;

	#endregion

	/// <summary>
	/// Interaction logic for CanvasWpf.xaml
	/// </summary>
	public partial class CanvasWpf : ICanvasSurface
	{
		#region Fields

		/// <summary>
		/// Text and key input reaches this filter only when the math expression filter left the
		/// event unhandled.
		/// </summary>
		private readonly CrossCursorEventFilter crossCursorEventFilter;

		/// <summary>
		/// Gets the first chance at text and key input in Canvas_TextInput and Canvas_KeyDown.
		/// </summary>
		private readonly MathExpressionEventFilter mathExpressionEventFilter;

		/// <summary>
		/// Initialized to empty delegates, so raising them cannot hit a null invocation list.
		/// </summary>
		public event EventHandler<RegionCollectionChangedEventArgs> NotifyRegionCollectionChanged = delegate { };
		public event EventHandler ActiveRegionChanged = delegate { };
		public event EventHandler CanvasResized = delegate { };

		/// <summary>
		/// Defaults to 1.0. Changes are observed through a DependencyPropertyDescriptor in
		/// SetValueChangedHandlers, and each one raises ZoomChanged and resizes the canvas at once.
		/// </summary>
		private static readonly DependencyProperty ZoomFactorProperty
			= DependencyProperty.Register("ZoomFactor", typeof(double), typeof(CanvasWpf), new PropertyMetadata(1.0));

		private static readonly DependencyProperty XLocationProperty
			= DependencyProperty.Register("XLocation", typeof(double), typeof(CanvasWpf), new PropertyMetadata(0.0));

		private static readonly DependencyProperty YLocationProperty
			= DependencyProperty.Register("YLocation", typeof(double), typeof(CanvasWpf), new PropertyMetadata(0.0));

		/// <summary>
		/// Set when a region moves, so the next MeasureOverride recomputes the size; it starts true
		/// so the first measure pass sizes the canvas.
		/// </summary>
		private bool needsUpdateCanvasSize = true;

		private IRegion activeRegion;
		/// <summary>
		/// Guards CanvasWpf_OnLoaded so the page grid setup and the cursor move run only once, even
		/// if the control is loaded again.
		/// </summary>
		private bool _isLoaded;
		#endregion Fields

		#region Properties

		#region DependencyProperties

		public double ZoomFactor
		{
			get { return (double)GetValue(CanvasWpf.ZoomFactorProperty); }
			set { SetValue(CanvasWpf.ZoomFactorProperty, value); }
		}

		/// <summary>
		/// Rounds the factor to a whole percent; for example, 1.254 gives 125.4, which rounds to
		/// 125.
		/// </summary>
		public int ZoomPercent
		{
			get { return (int)Math.Round(this.ZoomFactor * 100); }
		}

		public event EventHandler ZoomChanged;
		/// <summary>
		/// Notifies subscribers, then resizes at once, because both Width and Height are scaled by
		/// ZoomFactor.
		/// </summary>
		private void OnZoomChanged(object sender, EventArgs e)
		{
			if (this.ZoomChanged != null)
			{
				this.ZoomChanged(sender, e);
			}
			this.ForceUpdateCanvasSize();
		}

		public double XLocation
		{
			get { return (double) GetValue(XLocationProperty); }
			set { SetValue(XLocationProperty, value); }
		}

		public double YLocation
		{
			get { return (double) GetValue(YLocationProperty); }
			set { SetValue(YLocationProperty, value); }
		}

		public event EventHandler LocationChanged;
		private void OnLocationChanged(object sender, EventArgs e)
		{
			if (this.LocationChanged != null)
			{
				this.LocationChanged(sender, e);
			}
		}

		#endregion DependencyProperties

		#region Interface ICursorSurface

		#region Interface ICoreSurface

		public Point CursorPosition
		{
			// Translates the origin of the cursor's content into content panel coordinates.
			get { return this.CrossCursor.Content.TranslatePoint(new Point(), this.ContentPanel); }
		}

		#endregion Interface ICoreSurface

		public Cursor CanvasCursor
		{
			get { return this.Cursor; }
			set { this.Cursor = value; }
		}

		public void CheckCursor()
		{
			// Walks up the parent chain from the cursor; see CheckCursorParent.
			this.CheckCursorParent(this.CrossCursor.Parent);
		}

		#endregion Interface ICursorSurface

		#region Interface ICanvasSurface

		public IRegionManager RegionManager
		{
			get { return this.Document.Managers.Region; }
		}

		public ISelectionManager Selection { get; private set; }

		public System.Collections.Generic.IList<IRegion> RegionsWithoutCursor
		{
			get
			{
				// Copies only the root's direct regions, so removing the cursor from the copy
				// leaves the root collection untouched.
				System.Collections.Generic.List<IRegion> regions
					= new System.Collections.Generic.List<IRegion>(this.RootRegion.RegionCollection);

				regions.Remove(this.CrossCursor);

				return regions;
			}
		}

		/// <summary>
		/// Extent measured from the origin: the largest right edge and the largest bottom edge over
		/// each direct region's absolute rectangle. Regions at (10,10) sized 50x20 and at (0,40)
		/// sized 30x30 give 60 by 70; no regions give 0 by 0.
		/// </summary>
		public Size CanvasSize
		{
			get
			{
				double width = 0;
				double height = 0;

				foreach (IRegion region in this.RootRegion.RegionCollection)
				{
					Rect r
						= new Rect(
							this.RegionManager.GetAbsoluteLocation(region),
							ContainerManagerUtils.GetSize(region));

					if (width < r.Right)
					{
						width = r.Right;
					}

					if (height < r.Bottom)
					{
						height = r.Bottom;
					}
				}

				return new Size(width, height);
			}
		}

		double ICanvasSurface.Width
		{
			get { return this.ContentPanel.Width; }
		}

		public Panel ContentPanel
		{
			// The cast succeeds only when the root region is a DocumentRegion.
			get { return ((DocumentRegion) this.RootRegion).Content; }
		}

		public string Path
		{
			get { return this.Document.Path; }
		}

		public string DocumentName
		{
			get { return this.Document.Info.Name; }
		}

		public IDocumentEntity Document { get; private set; }

		public IDocumentRegion RootRegion
		{
			get { return this.Document.Root; }
		}

		public IRegion ActiveRegion
		{
			get { return this.activeRegion; }
			// The outgoing region is checked before activeRegion is replaced, so leaving a
			// modified region recalculates the document. Entering the cross cursor clears the
			// selection, and the cursor's content is visible only while the cursor is the active
			// region.
			private set
			{
				if (CheckIfCalculationIsNecessary(activeRegion))
				{
					this.Document.Calculation.Calculate();
				}

				this.activeRegion = value;

				if (this.activeRegion is ICrossCursorRegion)
				{
					this.Selection.SelectionBoundsManager.ClearSelection();
				}

				this.CrossCursor.Content.Visibility = this.activeRegion == this.CrossCursor
					? Visibility.Visible
					: Visibility.Hidden;

				this.RaiseActiveRegionChanged();
			}
		}

		/// <summary>
		/// Unwraps a math control container to its inner control, then reports whether it was
		/// modified. Resetting the flag here means one set of edits triggers one calculation; null
		/// or non-modifiable regions return false.
		/// </summary>
		private static bool CheckIfCalculationIsNecessary(IRegion region)
		{
			if (region is IMathControlContainerRegion)
			{
				region = (region as IMathControlContainerRegion).InnerControl;
			}

			IModifiableRegion modifiableRegion = region as IModifiableRegion;
			
			if (modifiableRegion != null 
				&& modifiableRegion.IsModified)
			{
				modifiableRegion.ResetModifiedFlag();
				return true;
			}

			return false;
		}

		public ILook Look
		{
			get { return Document.DefaultLook; }
		}

		public ICrossCursorRegion CrossCursor { get; private set; }

		public ICoreMessageProvider CoreMessageProvider { get; private set; }

		public IStyleManager StyleManager { get; private set; }

		#endregion Interface ICanvasSurface

		#endregion Properties

		#region Methods

		/// <summary>
		/// In design mode only the XAML is initialized and nothing else is bound.
		/// </summary>
		public CanvasWpf(IDocumentEntity documentEntity)
		{
			InitializeComponent();

			if (DesignerProperties.GetIsInDesignMode(this))
			{
				return;
			}

			Document = documentEntity;
			// Reruns root setup on each active standard change; the direct call below does the
			// same for the current standard.
			Document
				.ActiveStandardChanged +=
					delegate(object sender, DocumentStandardChangedEventArgs e) { this.InitializeRootRegionSpecific(e); };
			InitializeRootRegionSpecific(new DocumentStandardChangedEventArgs(this.Document.ActiveStandard));
			// Created after root setup, so CrossCursor and ContentPanel are already set when these
			// objects receive this surface.
			Selection = new SelectionManager(this);
			crossCursorEventFilter = new CrossCursorEventFilter(this);
			mathExpressionEventFilter = new MathExpressionEventFilter(this);
			CoreMessageProvider = new CoreMessageProvider(this);

			ZoomFactor = 1;
			XLocation = 0;
			YLocation = 0;

			// Attached now and again on each Loaded. SetValueChangedHandlers removes before
			// adding, so repeated attaches do not stack, and Unloaded detaches them.
			this.SetValueChangedHandlers(true);
			this.Loaded += delegate { this.SetValueChangedHandlers(true); };
			this.Unloaded += delegate { this.SetValueChangedHandlers(false); };

			this.ContentPanel.Focus();

			StyleManager = new StyleManager();
		}

		/// <summary>
		/// Depth-first search through nested static containers; returns the first cross cursor
		/// found, or null.
		/// </summary>
		private static ICrossCursorRegion FindCrossCursor(IStaticRegionContainer regionContainer)
		{
			foreach (IRegion region in regionContainer.Regions)
			{
				if (region is ICrossCursorRegion)
				{
					return region as ICrossCursorRegion;
				}

				if (region is IStaticRegionContainer)
				{
					ICrossCursorRegion cursor = FindCrossCursor(region as IStaticRegionContainer);
					if (cursor != null)
					{
						return cursor;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// An existing cross cursor in the tree is reused. Only a newly created one is added to the
		/// root, made active by writing the field directly (bypassing the setter, its calculation
		/// check and its event), and wired to resize and scroll when it moves.
		/// </summary>
		private void InitializeRootRegionSpecific(DocumentStandardChangedEventArgs documentStandardChangedEventArgs)
		{
			CrossCursor = FindCrossCursor(this.RootRegion);

			if (this.CrossCursor == null)
			{
				this.CrossCursor
					= FactoryLibrary.Factory<IRegionFactory>()
					.CrossCursorRegion();
				this.RootRegion.RegionCollection.Add(this.CrossCursor);
				this.activeRegion = CrossCursor;

				this.CrossCursor.LocationChanged += CrossCursor_LocationChanged;
			}

			// Reuses the content's existing parent if it has one, since a WPF element can have
			// only one parent; otherwise the content is wrapped in an AdornerDecorator.
			innerControl.Content = this.RootRegion.Content.Parent 
				?? new AdornerDecorator {Child = this.RootRegion.Content};

			// Each handler is removed before it is added, so repeated runs on standard changes do
			// not subscribe it twice.
			this.ContentPanel.GotFocus -= this.ContentPanel_GotFocus;
			this.ContentPanel.GotFocus += this.ContentPanel_GotFocus;

			this.ContentPanel.RequestBringIntoView -= this.CanvasRequestBringIntoView;
			this.ContentPanel.RequestBringIntoView += this.CanvasRequestBringIntoView;

			this.RootRegion.RegionCollection.Changed -= this.Regions_Changed;
			this.RootRegion.RegionCollection.Changed += this.Regions_Changed;

			this.RootRegion.Manager.RegionLocationChanged -= this.Manager_RegionLocationChanged;
			this.RootRegion.Manager.RegionLocationChanged += this.Manager_RegionLocationChanged;

			// Announces the standard to translation listeners after the surface has been rebound.
			this.Document.DocumentTranslation.RaiseTranslationChanged(documentStandardChangedEventArgs);
		}

		private void Manager_RegionLocationChanged(object sender, RegionLocationChangedEventArgs e)
		{
			// Defers the resize to the next measure pass instead of computing it on every move.
			this.UpdateCanvasSizeAsync();
		}

		/// <summary>
		/// Resizes and updates layout first so CursorPosition reflects the new location, then
		/// scrolls to a square of the cursor's size shifted back by its Offset. A cursor at
		/// (100,50) with Offset 5 and Size 20 scrolls to (95,45,20,20).
		/// </summary>
		private void CrossCursor_LocationChanged(object sender, EventArgs e)
		{
			this.ForceUpdateCanvasSize();
			this.UpdateLayout();

			Point point = this.CursorPosition;
			point.Offset(-this.CrossCursor.Offset, -this.CrossCursor.Offset);

			if (Program.Instance.UI.Documents != null)
			{
				IDocumentView view = Program.Instance.UI.Documents.GetView(this.Document);

				if (view != null)
				{
					view.ScrollTo(new Rect(point, new Size(this.CrossCursor.Size, this.CrossCursor.Size)));
				}
			}
		}

		/// <summary>
		/// Maps the focused element to its region, treating a math control as its parent region.
		/// The setter runs only on a real change, so refocusing the same region causes no
		/// calculation check or event.
		/// </summary>
		private void ContentPanel_GotFocus(object sender, RoutedEventArgs e)
		{
			IRegion region
				= AbstractCanvasContainerManager.GetRegion(e.OriginalSource as DependencyObject);

			if (region is IMathControlRegion)
			{
				region = (region as IMathControlRegion).Parent;
			}

			if (region != null
				&& region != this.ActiveRegion)
			{
				this.ActiveRegion = region;
			}
		}

		/// <summary>
		/// Converts the requested rectangle, or the element's content bounds when none is given,
		/// into content panel coordinates and scrolls the document view. For UIElement targets the
		/// event is marked handled, which stops it routing further up.
		/// </summary>
		private void CanvasRequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
		{
			if (!(e.TargetObject is UIElement))
			{
				return;
			}

			UIElement targetObject = (UIElement) e.TargetObject;
			Rect boundsRect = e.TargetRect.IsEmpty ? VisualTreeHelper.GetContentBounds(targetObject) : e.TargetRect;
			Rect targetRect = new Rect(targetObject.TranslatePoint(boundsRect.TopLeft, this.ContentPanel),
			                           boundsRect.Size);

			if (!targetRect.IsEmpty)
			{
				Program.Instance.UI.Documents.GetView(this.Document).ScrollTo(targetRect);
			}

			e.Handled = true;
		}

		/// <summary>
		/// Hands the document's page to the templated page grid view and moves the cursor to the
		/// origin.
		/// </summary>
		private void CanvasWpf_OnLoaded(object sender, RoutedEventArgs e)
		{
			if (_isLoaded)
			{
				return;
			}
			if (DesignerProperties.GetIsInDesignMode(this))
			{
				return;
			}

			_isLoaded = true;

			// Requires innerControl's template to contain an element named pageGridView.
			var pageGridView = (PageGridView) this.innerControl.Template.FindName("pageGridView", this.innerControl);
			pageGridView.PageGrid = Document.Page;
			this.RegionManager.Move(this.CrossCursor, new Point());
		}

		/// <summary>
		/// The reported count excludes the cross cursor.
		/// </summary>
		private void Regions_Changed(object sender, EventArgs e)
		{
			RegionCollectionChangedEventArgs args
				= new RegionCollectionChangedEventArgs(this.RegionsWithoutCursor.Count);

			this.NotifyRegionCollectionChanged(this, args);
		}

		/// <summary>
		/// The math expression filter runs first; the cross cursor filter runs only if the text is
		/// still unhandled.
		/// </summary>
		private void Canvas_TextInput(object sender, TextCompositionEventArgs e)
		{
			this.mathExpressionEventFilter.TextInput(e);

			if (!e.Handled)
			{
				this.crossCursorEventFilter.TextInput(e);
			}
		}

		/// <summary>
		/// A single Ctrl+click toggles a region in the multiselection, ignoring empty space,
		/// containers and the cursor. If a region other than the cursor is active, focus moves to
		/// the cursor and the selection restarts with the previously active region and the clicked
		/// one.
		/// </summary>
		private void Canvas_PreviewMouseDown(object sender, MouseButtonEventArgs e)
		{
			if (e.ClickCount == 1 && Keyboard.Modifiers == ModifierKeys.Control)
			{
				if (e.LeftButton == MouseButtonState.Pressed
					|| e.RightButton == MouseButtonState.Pressed)
				{
					Point point = e.GetPosition(this.ContentPanel);

					IRegion region = this.RootRegion.Manager.GetRegionAtLocation(point);

					if (region == null
						|| region is IRegionContainer
						|| region is ICrossCursorRegion)
					{
						return;
					}

					if (ActiveRegion is ICrossCursorRegion)
					{
						if (this.Selection.SelectionBoundsManager.ContainsRegion(region))
						{
							this.Selection.SelectionBoundsManager.UnselectRegion(region);
						}
						else
						{
							this.Selection.SelectionBoundsManager.SelectRegion(region);
						}
					}
					else
					{
						IRegion previous = this.ActiveRegion;
						this.CrossCursor.Focus();

						this.Selection.SelectionBoundsManager.ClearSelection();
						this.Selection.SelectionBoundsManager.SelectRegion(previous);
						this.Selection.SelectionBoundsManager.SelectRegion(region);
					}
				}
			}
		}

		/// <summary>
		/// A plain single click on a non-container region focuses it. Otherwise the cursor moves to
		/// the point, and a left click also begins an area selection and captures the mouse so
		/// moves outside the panel still arrive.
		/// </summary>
		private void Canvas_MouseDown(object sender, MouseButtonEventArgs e)
		{
			if (e.ClickCount == 1 && Keyboard.Modifiers == ModifierKeys.None)
			{
				if (e.LeftButton == MouseButtonState.Pressed
					|| e.RightButton == MouseButtonState.Pressed)
				{
					Point point = e.GetPosition(this.ContentPanel);

					IRegion region = this.RootRegion.Manager.GetRegionAtLocation(point);

					if (region != null
						&& !(region is IRegionContainer))
					{
						if (this.ActiveRegion != region)
						{
							region.Focus();
						}

						return;
					}

					FactoryLibrary.Factory<ICrossCursorCommandFactory>().SetLocation.Execute(point);

					if (e.LeftButton == MouseButtonState.Pressed)
					{
						FactoryLibrary.Factory<ISelectionCommandFactory>().BeginSelection.Execute(point);
						Mouse.Capture(this.ContentPanel, CaptureMode.Element);
					}
				}
			}
		}

		/// <summary>
		/// While an area selection is dragged, grows the selection and resizes the canvas so the
		/// selection can extend past the regions. It then scrolls a 2 by 2 rectangle around the
		/// pointer into view.
		/// </summary>
		private void Canvas_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.LeftButton == MouseButtonState.Pressed && this.Selection.SelectingArea.IsVisible)
			{
				Point point = e.GetPosition(this.ContentPanel);
				FactoryLibrary.Factory<ISelectionCommandFactory>().ResizeSelection.Execute(point);

				this.ForceUpdateCanvasSize();
				Program.Instance.UI.Documents.GetView(this.Document).ScrollTo(new Rect(point.X - 1, point.Y - 1, 2, 2));

				e.Handled = true;
			}
		}

		/// <summary>
		/// Ends any visible area selection and releases mouse capture in every case.
		/// </summary>
		private void Canvas_MouseUp(object sender, MouseButtonEventArgs e)
		{
			if (this.Selection.SelectingArea.IsVisible)
			{
				FactoryLibrary.Factory<ISelectionCommandFactory>().EndSelection.Execute();
			}

			Mouse.Capture(null);
		}

		/// <summary>
		/// Uses the same order as text input: the math expression filter first, then the cross
		/// cursor filter, each only if the key is unhandled.
		/// </summary>
		private void Canvas_KeyDown(object sender, KeyEventArgs e)
		{
			if (!e.Handled)
			{
				this.mathExpressionEventFilter.KeyDown(e);
			}

			if (!e.Handled)
			{
				this.crossCursorEventFilter.KeyDown(e);
			}
		}

		private void CanvasWpf_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			if (this.CanvasResized != null)
			{
				this.CanvasResized(this, EventArgs.Empty);
			}
		}

		#region Methods

		/// <summary>
		/// Detaches all three handlers first and reattaches them only when attach is true, keeping
		/// at most one handler per property.
		/// </summary>
		private void SetValueChangedHandlers(bool attach)
		{
			DependencyPropertyDescriptor zoomFactorDPD
				= DependencyPropertyDescriptor.FromProperty(CanvasWpf.ZoomFactorProperty, typeof(CanvasWpf));
			DependencyPropertyDescriptor xLocationDPD
				= DependencyPropertyDescriptor.FromProperty(CanvasWpf.XLocationProperty, typeof(CanvasWpf));
			DependencyPropertyDescriptor yLocationDPD
				= DependencyPropertyDescriptor.FromProperty(CanvasWpf.YLocationProperty, typeof(CanvasWpf));

			zoomFactorDPD.RemoveValueChanged(this.canvasWpf, this.OnZoomChanged);
			xLocationDPD.RemoveValueChanged(this.canvasWpf, this.OnLocationChanged);
			yLocationDPD.RemoveValueChanged(this.canvasWpf, this.OnLocationChanged);

			if (attach)
			{
				zoomFactorDPD.AddValueChanged(this.canvasWpf, this.OnZoomChanged);
				xLocationDPD.AddValueChanged(this.canvasWpf, this.OnLocationChanged);
				yLocationDPD.AddValueChanged(this.canvasWpf, this.OnLocationChanged);
			}
		}

		private void RaiseActiveRegionChanged()
		{
			if (this.ActiveRegionChanged != null)
			{
				this.ActiveRegionChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Only sets the flag and invalidates; MeasureOverride does the work, so several moves
		/// before one layout pass cost one resize.
		/// </summary>
		private void UpdateCanvasSizeAsync()
		{
			this.needsUpdateCanvasSize = true;
			this.InvalidateMeasure();
		}

		/// <summary>
		/// Width is the root content width plus one cursor size, scaled by zoom. Height covers the
		/// regions plus one cursor size, or the bottom of a visible area selection, and never drops
		/// below the current height. Content height 500, cursor size 20 and zoom 1.5 give 780,
		/// applied only if it exceeds the current height.
		/// </summary>
		private void ForceUpdateCanvasSize()
		{
			this.needsUpdateCanvasSize = false;

			Size newSize = this.CanvasSize;

			this.Width = (this.RootRegion.Content.Width + this.CrossCursor.Size)
				* this.ZoomFactor;

			double currentHeight = double.IsNaN(this.Height) ? 0 : this.Height;
			double needHeigth = (newSize.Height + this.CrossCursor.Size)
								* this.ZoomFactor;

			if (this.Selection.SelectingArea.IsVisible)
			{
				needHeigth = Math.Max(needHeigth, this.Selection.SelectingArea.Bounds.Bottom * this.ZoomFactor);
			}

			this.Height = Math.Max(currentHeight, needHeigth);
		}

		/// <summary>
		/// Recurses up through parents until it reaches a document region or runs out of parents.
		/// </summary>
		private void CheckCursorParent(IStaticRegionContainer parent)
		{
			// CrossCursor is infixed to document region.
			if (parent is IDocumentRegion)
			{
				return;
			}

			// CrossCursor was removed from the regions, place it back at the document's top left.
			if (parent == null)
			{
				this.RegionManager.Move(
					this.CrossCursor,
					new Point(this.CrossCursor.Offset, this.CrossCursor.Offset));
				this.ActiveRegion = this.CrossCursor;
				this.CrossCursor.Focus();

				return;
			}

			this.CheckCursorParent(parent.Parent);
		}

		/// <summary>
		/// Applies a pending deferred resize before the base measure, so measuring uses the updated
		/// Width and Height.
		/// </summary>
		protected override Size MeasureOverride(Size constraint)
		{
			if (this.needsUpdateCanvasSize)
			{
				this.ForceUpdateCanvasSize();
			}

			return base.MeasureOverride(constraint);
		}

		#endregion Methods

		#endregion Methods
	}
}
