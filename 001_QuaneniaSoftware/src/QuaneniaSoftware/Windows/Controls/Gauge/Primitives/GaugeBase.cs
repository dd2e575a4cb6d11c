using QuaneniaSoftware.Products;
using QuaneniaSoftware.Products.Gauge;
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Controls;
using QuaneniaSoftware.Windows.Controls.Gauge.Automation.Peers;
using QuaneniaSoftware.Windows.Media;
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace QuaneniaSoftware.Windows.Controls.Gauge.Primitives {
	/// <summary>
	/// Represents the base element for a Gauge control.
	/// </summary>
	[ContentProperty("Items"), SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable"), DesignTimeVisible(false)]
	public abstract class GaugeBase : GaugeElement {

		private LogicalChildrenCollection<UIElement>	logicalChildren;			// A collection of logical children

		private QuaneniaLicenseToken licenseToken;	// The license token

		// Dependency Property Keys
		private static readonly DependencyPropertyKey UnitBaseXPropertyKey = DependencyProperty.RegisterReadOnly("UnitBaseX", typeof(double), typeof(GaugeBase), new FrameworkPropertyMetadata(0d));
		private static readonly DependencyPropertyKey UnitBaseYPropertyKey = DependencyProperty.RegisterReadOnly("UnitBaseY", typeof(double), typeof(GaugeBase), new FrameworkPropertyMetadata(0d));

		// Dependency Properties
		/// <summary>Identifies the <see cref="Background"/> dependency property.</summary>
		public readonly static DependencyProperty BackgroundProperty				= Control.BackgroundProperty.AddOwner(typeof(GaugeBase), new FrameworkPropertyMetadata(Brushes.Gray, FrameworkPropertyMetadataOptions.AffectsRender));
		/// <summary>Identifies the <see cref="IsBackgroundEffectEnabled"/> dependency property.</summary>
		public readonly static DependencyProperty IsBackgroundEffectEnabledProperty	= DependencyProperty.Register("IsBackgroundEffectEnabled", typeof(bool), typeof(GaugeBase), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.AffectsRender));
		/// <summary>Identifies the <see cref="IsRimEffectEnabled"/> dependency property.</summary>
		public readonly static DependencyProperty IsRimEffectEnabledProperty		= DependencyProperty.Register("IsRimEffectEnabled", typeof(bool), typeof(GaugeBase), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.AffectsRender));
		/// <summary>Identifies the Origin attached property.</summary>
		public readonly static DependencyProperty OriginProperty					= DependencyProperty.RegisterAttached("Origin", typeof(CoordinateOrigin), typeof(GaugeBase), new FrameworkPropertyMetadata(CoordinateOrigin.Center, FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsRender, new PropertyChangedCallback(OnChildPositionNeedsRefresh)));
		/// <summary>Identifies the <see cref="RimBrush"/> dependency property.</summary>
		public readonly static DependencyProperty RimBrushProperty					= DependencyProperty.Register("RimBrush", typeof(Brush), typeof(GaugeBase), new FrameworkPropertyMetadata(Brushes.DarkGray, FrameworkPropertyMetadataOptions.AffectsRender));
		/// <summary>Identifies the <see cref="UnitBaseX"/> dependency property.</summary>
		public readonly static DependencyProperty UnitBaseXProperty					= UnitBaseXPropertyKey.DependencyProperty;
		/// <summary>Identifies the <see cref="UnitBaseY"/> dependency property.</summary>
		public readonly static DependencyProperty UnitBaseYProperty					= UnitBaseYPropertyKey.DependencyProperty;
		/// <summary>Identifies the X attached property.</summary>
		public readonly static DependencyProperty XProperty							= DependencyProperty.RegisterAttached("X", typeof(Unit), typeof(GaugeBase), new FrameworkPropertyMetadata(Unit.Pixel(0), FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsRender, new PropertyChangedCallback(OnUnitBaseXNeedsRefresh)));
		/// <summary>Identifies the Y attached property.</summary>
		public readonly static DependencyProperty YProperty							= DependencyProperty.RegisterAttached("Y", typeof(Unit), typeof(GaugeBase), new FrameworkPropertyMetadata(Unit.Pixel(0), FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsRender, new PropertyChangedCallback(OnUnitBaseYNeedsRefresh)));

		/// <summary>
		/// Static constructor.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static GaugeBase() {
			ClipToBoundsProperty.OverrideMetadata(typeof(GaugeBase), new FrameworkPropertyMetadata(true));
		}

		/// <summary>
		/// Initializes a new instance of the GaugeBase class.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		protected GaugeBase() {

			logicalChildren = new LogicalChildrenCollection<UIElement>(this, true);

			AddHandler(Control.LoadedEvent, new RoutedEventHandler(this.OnLoaded));
			AddHandler(Control.UnloadedEvent, new RoutedEventHandler(this.OnUnloaded));
		}

		/// <summary>
		/// Called when the element has been loaded.
		/// </summary>
		/// <param name="sender">The sender object.</param>
		/// <param name="e">The event arguments.</param>
		private void OnLoaded(object sender, RoutedEventArgs e) {
			licenseToken = new GaugeLicenseToken(this);
		}

		/// <summary>
		/// Called when a child's position needs to be refreshed.
		/// </summary>
		/// <param name="d">A <see cref="DependencyObject"/>.</param>
		/// <param name="e">A <see cref="DependencyPropertyChangedEventArgs"/>.</param>
		private static void OnChildPositionNeedsRefresh(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			UIElement element	= (UIElement)d;
			if (element != null) {
				GaugeBase gaugeBase	= VisualTreeHelperExtended.GetAncestor(element, typeof(GaugeBase)) as GaugeBase;
				if (gaugeBase != null) gaugeBase.InvalidateMeasure();
			}
		}

		/// <summary>
		/// Called when the element has been unloaded.
		/// </summary>
		/// <param name="sender">The sender object.</param>
		/// <param name="e">The event arguments.</param>
		private void OnUnloaded(object sender, RoutedEventArgs e) {
			// Dispose the license token, if one was issued
			if (licenseToken != null) {
				licenseToken.Dispose();
				licenseToken = null;
			}
		}

		/// <summary>
		/// Called when a child's x-coordinate needs to be refreshed.
		/// </summary>
		/// <param name="d">A <see cref="DependencyObject"/>.</param>
		/// <param name="e">A <see cref="DependencyPropertyChangedEventArgs"/>.</param>
		private static void OnUnitBaseXNeedsRefresh(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			UIElement element	= (UIElement)d;
			if (element != null) {
				GaugeBase gaugeBase	= VisualTreeHelperExtended.GetAncestor(element, typeof(GaugeBase)) as GaugeBase;
				if (gaugeBase != null) gaugeBase.InvalidateMeasure();
			}
		}

		/// <summary>
		/// Called when a child's y-coordinate needs to be refreshed.
		/// </summary>
		/// <param name="d">A <see cref="DependencyObject"/>.</param>
		/// <param name="e">A <see cref="DependencyPropertyChangedEventArgs"/>.</param>
		private static void OnUnitBaseYNeedsRefresh(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			UIElement element	= (UIElement)d;
			if (element != null) {
				GaugeBase gaugeBase	= VisualTreeHelperExtended.GetAncestor(element, typeof(GaugeBase)) as GaugeBase;
				if (gaugeBase != null) gaugeBase.InvalidateMeasure();
			}
		}

		/// <summary>
		/// Arranges the child elements at their locations.
		/// </summary>
		/// <param name="finalSize">The final arrange size to use.</param>
		/// <returns>
		/// The actual arranged size.
		/// </returns>
		protected override Size ArrangeOverride(Size finalSize) {
			foreach (UIElement element in Items) {
				if (element != null) {
					// Arrange the element by its desired size at the determined location
					element.Arrange(new Rect(GetLocation(element, finalSize), element.DesiredSize));
				}
			}

			return base.ArrangeOverride(finalSize);
		}

		/// <summary>
		/// Gets or sets a brush that describes the background of a control.
		/// This is a dependency property.
		/// </summary>
		/// <value>The <see cref="Brush"/> that specifies the background. The default is <see cref="Brushes.Gray"/>.</value>
		public Brush Background {
			get { return (Brush)GetValue(BackgroundProperty); }
			set { SetValue(BackgroundProperty, value); }
		}

		/// <summary>
		/// Gets the location of an element.
		/// </summary>
		/// <param name="element">The element for which to size the Location.</param>
		/// <param name="size">The size available.</param>
		/// <returns>The location as a point.</returns>
		/// <exception cref="ArgumentNullException">Thrown if <c>element</c> is <c>null</c>.</exception>
		protected virtual Point GetLocation(UIElement element, Size size) {
			if (element == null) throw new ArgumentNullException("element");

			double x	= 0;
			double y	= 0;
			double width;
			double height;
			if (element.DesiredSize.Width != 0) {
				width	= element.DesiredSize.Width;
			}
			else width	= size.Width;
			if (element.DesiredSize.Height != 0) {
				height	= element.DesiredSize.Height;
			}
			else height	= size.Height;

			HorizontalAlignment horizontalAlignment	= HorizontalAlignment.Center;
			VerticalAlignment verticalAlignment			= VerticalAlignment.Center;
			FrameworkElement frameworkElement	= element as FrameworkElement;
			if (frameworkElement != null) {
				horizontalAlignment	= frameworkElement.HorizontalAlignment;
				verticalAlignment		= frameworkElement.VerticalAlignment;
			}

			CoordinateOrigin origin	= GetOrigin(element);
			switch (origin) {
				case CoordinateOrigin.TopLeft: {
					x	= 0;
					y	= 0;
					break;
				}
				case CoordinateOrigin.TopRight: {
					x	= size.Width;
					y	= 0;
					break;
				}
				case CoordinateOrigin.BottomLeft: {
					x	= 0;
					y	= size.Height;
					break;
				}
				case CoordinateOrigin.BottomRight: {
					x	= size.Width;
					y	= size.Height;
					break;
				}
				case CoordinateOrigin.CenterTop: {
					x	= size.Width / 2.0;
					y	= 0;
					break;
				}
				case CoordinateOrigin.CenterBottom: {
					x	= size.Width / 2.0;
					y	= size.Height;
					break;
				}
				case CoordinateOrigin.MiddleLeft: {
					x	= 0;
					y	= size.Height / 2.0;
					break;
				}
				case CoordinateOrigin.MiddleRight: {
					x	= size.Width;
					y	= size.Height / 2.0;
					break;
				}
				default: {
					x	= size.Width / 2.0;
					y	= size.Height / 2.0;
					break;
				}
			}

			Unit unit	= GetX(element);
			double locX	= x + unit.GetPixels(this.UnitBaseX);
			if (horizontalAlignment == HorizontalAlignment.Right)
				locX	-= width;
			else if (horizontalAlignment != HorizontalAlignment.Left)
				locX	-= width / 2;

			unit	= GetY(element);
			double locY	= y + unit.GetPixels(this.UnitBaseY);
			if (verticalAlignment == VerticalAlignment.Bottom)
				locY	-= height;
			else if (verticalAlignment != VerticalAlignment.Top)
				locY	-= height / 2;

			return new Point(locX, locY);
		}
		
		/// <summary>
		/// Gets the origin of an element.
		/// </summary>
		/// <param name="obj">The element to get the value for.</param>
		/// <returns>The origin.</returns>
		/// <exception cref="ArgumentNullException">Thrown if <c>obj</c> is <c>null</c>.</exception>
		[AttachedPropertyBrowsableForChildren(IncludeDescendants = true)]
		public static CoordinateOrigin GetOrigin(DependencyObject obj) {
			if (obj == null) throw new ArgumentNullException("obj");

			return (CoordinateOrigin)obj.GetValue(OriginProperty);
		}
		
		/// <summary>
		/// Gets the x-coordinate of an element.
		/// </summary>
		/// <param name="obj">The element to get the value for.</param>
		/// <returns>The x-coordinate.</returns>
		/// <exception cref="ArgumentNullException">Thrown if <c>obj</c> is <c>null</c>.</exception>
		[AttachedPropertyBrowsableForChildren(IncludeDescendants = true)]
		public static Unit GetX(DependencyObject obj) {
			if (obj == null) throw new ArgumentNullException("obj");

			return (Unit)obj.GetValue(XProperty);
		}

		/// <summary>
		/// Gets the y-coordinate of an element.
		/// </summary>
		/// <param name="obj">The element to get the value for.</param>
		/// <returns>The y-coordinate.</returns>
		/// <exception cref="ArgumentNullException">Thrown if <c>obj</c> is <c>null</c>.</exception>
		[AttachedPropertyBrowsableForChildren(IncludeDescendants = true)]
		public static Unit GetY(DependencyObject obj) {
			if (obj == null) throw new ArgumentNullException("obj");

			return (Unit)obj.GetValue(YProperty);
		}

		/// <summary>
		/// Gets or sets a value indicating whether the background radial effect is enabled.
		/// This is a dependency property.
		/// </summary>
		/// <value><c>true</c> if the background radial effect is enabled; otherwise, <c>false</c>.</value>
		public bool IsBackgroundEffectEnabled {
			get { return (bool)GetValue(IsBackgroundEffectEnabledProperty); }
			set { SetValue(IsBackgroundEffectEnabledProperty, value); }
		}
		
		/// <summary>
		/// Gets or sets a value indicating whether the rim effect is enabled.
		/// This is a dependency property.
		/// </summary>
		/// <value><c>true</c> if the rim effect is enabled; otherwise, <c>false</c>.</value>
		public bool IsRimEffectEnabled {
			get { return (bool)GetValue(IsRimEffectEnabledProperty); }
			set { SetValue(IsRimEffectEnabledProperty, value); }
		}

		/// <summary>
		/// Gets the logical children.
		/// </summary>
		/// <value>The logical children as a <see cref="LogicalChildrenCollection&lt;UIElement&gt;"/>.</value>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public LogicalChildrenCollection<UIElement> Items {
			get { return logicalChildren; }
		}

		/// <summary>
		/// Gets an enumerator for logical child elements of this element.
		/// </summary>
		/// <value>The logical children as an <see cref="IEnumerator"/>.</value>
		protected override IEnumerator LogicalChildren { get { return LogicalTreeHelperExtended.Merge(base.LogicalChildren, Items); } }

		/// <summary>
		/// Measures the child elements at an infinite size.
		/// </summary>
		/// <param name="availableSize">The available size.</param>
		/// <returns>
		/// The desired size.
		/// </returns>
		protected override Size MeasureOverride(Size availableSize) {
			// Measure each child at an infinite size
			Size size	= new Size(double.PositiveInfinity, double.PositiveInfinity);
			foreach (UIElement element in Items) {
				if (element != null)
					element.Measure(size);
			}

			return base.MeasureOverride(availableSize);
		}

		/// <summary>
		/// Creates an automation peer for the control.
		/// </summary>
		/// <returns>An automation peer for the control.</returns>
		protected override AutomationPeer OnCreateAutomationPeer() { return new GaugeBaseAutomationPeer(this); }
		
		/// <summary>
		/// This method is invoked when the <see cref="E:System.Windows.UIElement.RenderSizeChanged"/> event occurs.
		/// </summary>
		/// <param name="sizeInfo">Details of the old and new size involved in the change.</param>
		protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo) {
			this.UpdateUnitBases();
			base.OnRenderSizeChanged(sizeInfo);
		}
		
		/// <summary>
		/// Gets or sets the default coordinate system.
		/// This is a dependency property.
		/// </summary>
		/// <value>The <see cref="CoordinateOrigin"/> instance.</value>
		public CoordinateOrigin Origin {
			get { return (CoordinateOrigin)GetValue(OriginProperty); }
			set { SetValue(OriginProperty, value); }
		}

		/// <summary>
		/// Gets or sets the rim brush.
		/// This is a dependency property.
		/// </summary>
		/// <value>The <see cref="Brush"/> that specifies the rim brush. The default is <see cref="Brushes.DarkGray"/>.</value>
		public Brush RimBrush {
			get { return (Brush)GetValue(RimBrushProperty); }
			set { SetValue(RimBrushProperty, value); }
		}

		/// <summary>
		/// Sets the origin of an element.
		/// </summary>
		/// <param name="obj">The element to set the value for.</param>
		/// <param name="value">The value to set.</param>
		/// <exception cref="ArgumentNullException">Thrown if <c>obj</c> is <c>null</c>.</exception>
		public static void SetOrigin(DependencyObject obj, CoordinateOrigin value) {
			if (obj == null) throw new ArgumentNullException("obj");

			obj.SetValue(OriginProperty, value);
		}
		
		/// <summary>
		/// Sets the x-coordinate of an element.
		/// </summary>
		/// <param name="obj">The element to set the value for.</param>
		/// <param name="value">The value to set.</param>
		/// <exception cref="ArgumentNullException">Thrown if <c>obj</c> is <c>null</c>.</exception>
		public static void SetX(DependencyObject obj, Unit value) {
			if (obj == null) throw new ArgumentNullException("obj");
			obj.SetValue(XProperty, value);
		}

		/// <summary>
		/// Sets the y-coordinate of an element.
		/// </summary>
		/// <param name="obj">The element to set the value for.</param>
		/// <param name="value">The value to set.</param>
		/// <exception cref="ArgumentNullException">Thrown if <c>obj</c> is <c>null</c>.</exception>
		public static void SetY(DependencyObject obj, Unit value) {
			if (obj == null) throw new ArgumentNullException("obj");
			obj.SetValue(YProperty, value);
		}
		
		/// <summary>
		/// Shows the About window.
		/// </summary>
		public void ShowAboutWindow() {
			// Show the About window if a token is available
			if (licenseToken != null) licenseToken.ShowAboutWindow();
		}

		/// <summary>
		/// Renders the element to bitmap.
		/// </summary>
		/// <param name="dpiX">The horizontal dpi of the bitmap.</param>
		/// <param name="dpiY">The vertical dpi of the bitmap.</param>
		/// <returns>A BitmapSource of the element.</returns>
		public BitmapSource ToBitmap(double dpiX, double dpiY) {
			// Measure the desired size
			Size desiredSize	= this.MeasureCore(new Size(double.PositiveInfinity, double.PositiveInfinity));
			int pixelWidth	= (int)(ActualWidth * dpiX / 96.0);
			int pixelHeight	= (int)(ActualHeight * dpiY / 96.0);
			if ((desiredSize.Width == 0) || (desiredSize.Height == 0) || (pixelWidth == 0) || (pixelHeight == 0))
				return null;

			// Create the rtb
			RenderTargetBitmap renderTargetBitmap	= new RenderTargetBitmap(
				pixelWidth,
				pixelHeight,
				dpiX,
				dpiY,
				PixelFormats.Pbgra32
			);

			// Find the parent element
			UIElement parentElement	= VisualTreeHelperExtended.GetAncestor(this, typeof(UIElement)) as UIElement;
			if (parentElement != null) {
				// Draw a VisualBrush of the element into a drawing visual
				DrawingVisual drawingVisual	= new DrawingVisual();
				using (DrawingContext drawingContext = drawingVisual.RenderOpen()) {
					VisualBrush visualBrush	= new VisualBrush(this);
					if (visualBrush.CanFreeze) visualBrush.Freeze();
					drawingContext.DrawRectangle(visualBrush, null, new Rect(new Point(), RenderSize));
				}
				renderTargetBitmap.Render(drawingVisual);
				return renderTargetBitmap;
			}
			renderTargetBitmap.Render(this);
			return renderTargetBitmap;
		}

		/// <summary>
		/// Gets or sets the base x-coordinate for unit size calculations.
		/// This is a read-only dependency property.
		/// </summary>
		/// <value>The base x-coordinate for unit size calculations.</value>
		/// <remarks>A class that inherits from <see cref="GaugeBase"/> should also inherit and override the <see cref="UpdateUnitBases"/> method and set this property accordingly.</remarks>
		public double UnitBaseX {
			get { return (double)GetValue(UnitBaseXProperty); }
			protected set { SetValue(UnitBaseXPropertyKey, value); }
		}

		/// <summary>
		/// Gets or sets the base y-coordinate for unit size calculations.
		/// This is a read-only dependency property.
		/// </summary>
		/// <value>The base y-coordinate for unit size calculations.</value>
		/// <remarks>A class that inherits from <see cref="GaugeBase"/> should also inherit and override the <see cref="UpdateUnitBases"/> method and set this property accordingly.</remarks>
		public double UnitBaseY {
			get { return (double)GetValue(UnitBaseYProperty); }
			protected set { SetValue(UnitBaseYPropertyKey, value); }
		}

		/// <summary>
		/// Updates the unit base x and y coordinates.
		/// </summary>
		protected virtual void UpdateUnitBases() {
			UnitBaseX	= ActualWidth;
			UnitBaseY = ActualHeight;
		}

		/// <summary>
		/// Gets or sets the x-coordinate.
		/// This is a dependency property.
		/// </summary>
		/// <value>The x-coordinate.</value>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="X")]
		public Unit X {
			get { return (Unit)GetValue(XProperty); }
			set { SetValue(XProperty, value); }
		}

		/// <summary>
		/// Gets or sets the y-coordinate.
		/// This is a dependency property.
		/// </summary>
		/// <value>The y-coordinate.</value>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Y")]
		public Unit Y {
			get { return (Unit)GetValue(YProperty); }
			set { SetValue(YProperty, value); }
		}
	}
}
