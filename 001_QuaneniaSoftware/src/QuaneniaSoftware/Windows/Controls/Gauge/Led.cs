using QuaneniaSoftware.Windows.Controls.Gauge.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;
using QuaneniaSoftware.Windows.Data;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace QuaneniaSoftware.Windows.Controls.Gauge {

	/// <summary>Represents a control that will display color patterns to indicate a value or state.</summary>
	/// <example><code title="XAML" lang="XAML">
	///<![CDATA[    <!-- Using the Led -->
	///     <Style TargetType="{x:Type ac:Led}">
	///       <Setter Property="LedState" Value="On" />
    ///       <Setter Property="LedType" Value="Circle" />
    ///     </Style>
	///      
	///     <ac:Led Width="12" Height="12" HorizontalAlignment="Left" VerticalAlignment="Center" />]]>
	/// </code></example>
	/// <example><code title="C#" lang="C#">
	///<![CDATA[    // Using the Led
	///     Led ctrl = new Led();
	///     ctrl.LedState = LedState.On;
	///     ctrl.LedType = LedType.Circle;
	///     // Positions the ctrl on the canvas
	///     Canvas.SetLeft(ctrl, 20);
	///    Canvas.SetTop(ctrl, 40);
	///     ctrl.Width = 12;
	///               ctrl.Height = 12;
	///     this.Children.Add(ctrl);]]>
	/// </code><code title="Visual Basic (.NET)" lang="Visual Basic (.NET)">
	///<![CDATA[    ' Using the Led
	///     Dim ctrl as New Led()
	///     ctrl.LedState = LedState.On
	///     ctrl.LedType = LedType.Circle
	///     ' Positions the ctrl on the canvas
	///     Canvas.SetLeft(ctrl, 20)
	///    Canvas.SetTop(ctrl, 40)
	///     ctrl.Width = 12
	///               ctrl.Height = 12
	///     Me.Children.Add(ctrl)]]>
	///         </code></example>
	public class Led : CircularGaugeBase {

		#region RoutedEvents

		// LedStateChanged

		/// <summary>Occurs when the <see cref="Led.LedState"/> property is changed.</summary>
		[Description("Occurs when the LedState property is changed.")]
		public event EventHandler<LedStatePropertyChangedRoutedEventArgs> LedStateChanged {
			add { this.AddHandler(Led.LedStateChangedEvent, value); }
			remove { this.RemoveHandler(Led.LedStateChangedEvent, value); }
		}
		
		/// <summary>Identifies the Led.LedStateChanged routed event.</summary>
		public static readonly RoutedEvent LedStateChangedEvent = EventManager.RegisterRoutedEvent("LedStateChanged", RoutingStrategy.Bubble, typeof(EventHandler<LedStatePropertyChangedRoutedEventArgs>), typeof(Led));

		#endregion RoutedEvents

		/// <summary>Internal, reusable storyboard.</summary>
		private Storyboard blinkStoryboard;

		/// <summary>Identifies the <see cref="Led.BlinkInterval"/> dependency property.</summary>
		public static readonly DependencyProperty BlinkIntervalProperty = DependencyProperty.Register("BlinkInterval", typeof(Duration), typeof(Led), new FrameworkPropertyMetadata(new Duration(TimeSpan.FromMilliseconds(500d)), FrameworkPropertyMetadataOptions.AffectsRender, new PropertyChangedCallback(Led.LedOpacityPropertyChanged)), new ValidateValueCallback(ValidationHelper.ValidateDurationIsPositiveTimeSpan));

		/// <summary>Identifies the <see cref="Led.IsLedEffectEnabled"/> dependency property.</summary>
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "IsLed")]
		public static readonly DependencyProperty IsLedEffectEnabledProperty = DependencyProperty.Register("IsLedEffectEnabled", typeof(bool), typeof(GaugeBase), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>Identifies the <see cref="Led.LedBackground"/> dependency property.</summary>
		public static readonly DependencyProperty LedBackgroundProperty = DependencyProperty.Register("LedBackground", typeof(Brush), typeof(Led), new FrameworkPropertyMetadata(Brushes.DarkGray, FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>Identifies the <see cref="Led.LedBorderBrush"/> dependency property.</summary>
		public static readonly DependencyProperty LedBorderBrushProperty = DependencyProperty.Register("LedBorderBrush", typeof(Brush), typeof(Led), new FrameworkPropertyMetadata(Brushes.Black, FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>Identifies the <see cref="Led.LedBorderThickness"/> dependency property.</summary>
		public static readonly DependencyProperty LedBorderThicknessProperty = DependencyProperty.Register("LedBorderThickness", typeof(double), typeof(Led), new FrameworkPropertyMetadata(1d, FrameworkPropertyMetadataOptions.AffectsRender), new ValidateValueCallback(ValidationHelper.ValidateDoubleIsPositive));

		/// <summary>Identifies the <see cref="Led.LedForeground"/> dependency property.</summary>
		public static readonly DependencyProperty LedForegroundProperty = DependencyProperty.Register("LedForeground", typeof(Brush), typeof(Led), new FrameworkPropertyMetadata(Brushes.DarkRed, FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>Identifies the <see cref="Led.LedGeometry"/> dependency property.</summary>
		public static readonly DependencyProperty LedGeometryProperty = DependencyProperty.Register("LedGeometry", typeof(Geometry), typeof(Led), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>Identifies the <see cref="Led.LedOpacity"/> dependency property.</summary>
		protected static readonly DependencyProperty LedOpacityProperty = DependencyProperty.Register("LedOpacity", typeof(double), typeof(Led), new FrameworkPropertyMetadata(1d, FrameworkPropertyMetadataOptions.AffectsRender), new ValidateValueCallback(Led.ValidateSafeOpacity));

		/// <summary>Identifies the <see cref="Led.LedRadiusRatio"/> dependency property.</summary>
		public static readonly DependencyProperty LedRadiusRatioProperty = DependencyProperty.Register("LedRadiusRatio", typeof(double), typeof(Led), new FrameworkPropertyMetadata(0.5, FrameworkPropertyMetadataOptions.AffectsRender), new ValidateValueCallback(Led.ValidateSafeOpacity));

		/// <summary>Identifies the <see cref="Led.LedState"/> dependency property.</summary>
		public static readonly DependencyProperty LedStateProperty = DependencyProperty.Register("LedState", typeof(LedState), typeof(Led), new FrameworkPropertyMetadata(LedState.On, new PropertyChangedCallback(LedStatePropertyChanged)));

		/// <summary>Identifies the <see cref="Led.LedType"/> dependency property.</summary>
		public static readonly DependencyProperty LedTypeProperty = DependencyProperty.Register("LedType", typeof(LedType), typeof(Led), new FrameworkPropertyMetadata(LedType.Circle, FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>Identifies the <see cref="Led.LedOffOpacity"/> dependency property.</summary>
		public static readonly DependencyProperty LedOffOpacityProperty = DependencyProperty.Register("LedOffOpacity", typeof(double), typeof(Led), new FrameworkPropertyMetadata(0.4, new PropertyChangedCallback(Led.LedOpacityPropertyChanged)), new ValidateValueCallback(Led.ValidateSafeOpacity));
		
		/// <summary>Identifies the <see cref="Led.LedOnOpacity"/> dependency property.</summary>
		public static readonly DependencyProperty LedOnOpacityProperty = DependencyProperty.Register("LedOnOpacity", typeof(double), typeof(Led), new FrameworkPropertyMetadata(1d, new PropertyChangedCallback(Led.LedOpacityPropertyChanged)), new ValidateValueCallback(Led.ValidateSafeOpacity));

		/// <summary>Initializes the <see cref="Led"/> class.</summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static Led() {
			CircularGaugeBase.BackgroundTypeProperty.OverrideMetadata(typeof(Led), new FrameworkPropertyMetadata(CircularBackgroundType.None, FrameworkPropertyMetadataOptions.AffectsRender));
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="Led"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public Led() {
			this.UpdateLedOpacity();
		}

		/// <summary>Called when an input-dependent property is changed.</summary>
		/// <param name="d">The object with the property value that is changing.</param>
		/// <param name="e">Event data.</param>
		private static void LedOpacityPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			var ctrl = d as Led;
			if (ctrl != null)
				ctrl.UpdateLedOpacity();
		}

		/// <summary>Called when the <see cref="Led.LedState"/> property is changed.</summary>
		/// <param name="d">The object with the property value that is changing.</param>
		/// <param name="e">Event data.</param>
		private static void LedStatePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			var ctrl = d as Led;
			if (ctrl != null) {
				ctrl.UpdateLedOpacity();
				ctrl.OnLedStateChanged((LedState)e.OldValue, (LedState)e.NewValue);

				var peer = UIElementAutomationPeer.FromElement(ctrl) as LedAutomationPeer;
				if (peer != null) {
					peer.RaiseLedStateChangedEvents((LedState)e.OldValue, (LedState)e.NewValue);
				}
			}
		}

		/// <summary>
		/// Gets or sets a <see cref="Duration"/> value that specifies the interval that will be used when the LED is blinking.
		/// </summary>
		/// <value>A <see cref="Duration"/> value that specifies the interval that will be used when the LED is blinking.</value>
		public Duration BlinkInterval {
			get { return (Duration)GetValue(BlinkIntervalProperty); }
			set { SetValue(BlinkIntervalProperty, value); }
		}

		/// <summary>
		/// Gets or sets a value indicating whether the LED effect is enabled.
		/// </summary>
		/// <value><c>true</c> if effect is enabled; otherwise, <c>false</c>.</value>
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "IsLed")]
		public bool IsLedEffectEnabled {
			get { return (bool)GetValue(IsLedEffectEnabledProperty); }
			set { SetValue(IsLedEffectEnabledProperty, value); }
		}

		/// <summary>Gets the background of the <see cref="Led"/>.</summary>
		/// <value>A <see cref="Brush"/> that specifies the background of the <see cref="Led"/>.</value>
		public Brush LedBackground {
			get { return (Brush)GetValue(LedBackgroundProperty); }
			set { SetValue(LedBackgroundProperty, value); }
		}

		/// <summary>Gets the border brush of the <see cref="Led"/>.</summary>
		/// <value>A <see cref="Brush"/> that specifies the border brush of the <see cref="Led"/>.</value>
		public Brush LedBorderBrush {
			get { return (Brush)GetValue(LedBorderBrushProperty); }
			set { SetValue(LedBorderBrushProperty, value); }
		}

		/// <summary>Gets the thickness of the <see cref="Led"/> border.</summary>
		/// <value>A <see cref="double"/> value that specifies the thickness of the <see cref="Led"/> border.</value>
		public double LedBorderThickness {
			get { return (double)GetValue(LedBorderThicknessProperty); }
			set { SetValue(LedBorderThicknessProperty, value); }
		}

		/// <summary>
		/// Gets the foreground of the <see cref="Led"/>.
		/// </summary>
		/// <value>Brush</value>
		public Brush LedForeground {
			get { return (Brush)GetValue(LedForegroundProperty); }
			set { SetValue(LedForegroundProperty, value); }
		}

		/// <summary>
		/// A custom geometry that can be used when <see cref="Led.LedType"/> is set to <see cref="Windows.Controls.Gauge.LedType.CustomGeometry"/>.
		/// </summary>
		/// <value>The geometry.</value>
		public Geometry LedGeometry {
			get { return (Geometry)GetValue(LedGeometryProperty); }
			set { SetValue(LedGeometryProperty, value); }
		}

		/// <summary>
		/// Gets the opacity of the <see cref="Led"/> when it is in the <see cref="Led.LedState.Off"/> state.
		/// </summary>
		/// <value>A <see cref="double"/> value that specifies the opacity of the <see cref="Led"/> when it is in the <see cref="Led.LedState.Off"/> state.</value>
		public double LedOffOpacity {
			get { return (double)GetValue(LedOffOpacityProperty); }
			set { SetValue(LedOffOpacityProperty, value); }
		}

		/// <summary>
		/// Gets the opacity of the <see cref="Led"/> when it is in the <see cref="Led.LedState.On"/> state.
		/// </summary>
		/// <value>A <see cref="double"/> value that specifies the opacity of the <see cref="Led"/> when it is in the <see cref="Led.LedState.On"/> state.</value>
		public double LedOnOpacity {
			get { return (double)GetValue(LedOnOpacityProperty); }
			set { SetValue(LedOnOpacityProperty, value); }
		}

		/// <summary>
		/// Gets the opacity of the <see cref="Led"/>.
		/// </summary>
		/// <value>A <see cref="double"/> value that specifies the opacity of the <see cref="Led"/>.</value>
		protected double LedOpacity {
			get { return (double)GetValue(LedOpacityProperty); }
			set { SetValue(LedOpacityProperty, value); }
		}

		/// <summary>
		/// Gets the ratio of the radius that is used to size the shape of the <see cref="Led"/>.
		/// </summary>
		/// <value>A <see cref="double"/> value between 0 and 1 that specifies the ratio of the radius that is used to size the shape of the <see cref="Led"/>.</value>
		public double LedRadiusRatio {
			get { return (double)GetValue(LedRadiusRatioProperty); }
			set { SetValue(LedRadiusRatioProperty, value); }
		}

		/// <summary>Gets the current state of the <see cref="Led"/>.</summary>
		/// <value>The current <see cref="LedState"/> value.</value>
		public LedState LedState {
			get { return (LedState)GetValue(LedStateProperty); }
			set { SetValue(LedStateProperty, value); }
		}

		/// <summary>
		/// Gets the <see cref="LedType"/> of the LED.
		/// </summary>
		/// <value>
		/// The type of the LED.
		/// </value>
		public LedType LedType {
			get { return (LedType)GetValue(LedTypeProperty); }
			set { SetValue(LedTypeProperty, value); }
		}

		/// <summary>Returns class-specific <see cref="AutomationPeer"/> implementations.</summary>
		/// <returns>The class-specific <see cref="AutomationPeer"/> subclass to return.</returns>
		protected override AutomationPeer OnCreateAutomationPeer() {
			return new LedAutomationPeer(this);
		}

		/// <summary>
		/// Raises the <see cref="Led.LedStateChanged"/> routed event.
		/// </summary>
		/// <param name="oldValue">The old <see cref="LedState"/> value.</param>
		/// <param name="newValue">The new <see cref="LedState"/> value.</param>
		protected virtual void OnLedStateChanged(LedState oldValue, LedState newValue) {

			var args = new LedStatePropertyChangedRoutedEventArgs(Led.LedStateChangedEvent, oldValue, newValue) {
				Source = this
			};

			this.RaiseEvent(args);
		}

		/// <summary>
		/// Called when the control needs to render.
		/// </summary>
		/// <param name="drawingContext">The <see cref="DrawingContext"/> object to draw with.</param>
		protected override void OnRender(DrawingContext drawingContext) {
			base.OnRender(drawingContext);

			this.RenderLed(drawingContext);
		}

		/// <summary>
		/// Renders the Led.
		/// </summary>
		/// <param name="drawingContext">The drawing context.</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		protected virtual void RenderLed(DrawingContext drawingContext) {
			if (drawingContext == null)
				throw new ArgumentNullException("drawingContext");

			Point center = new Point(this.ActualWidth / 2d, this.ActualHeight / 2d);

			double radius = this.Radius.GetPixels(Math.Min(this.ActualWidth / 2d, this.ActualHeight / 2d));
			double halfRadius = radius * this.LedRadiusRatio;

			bool hasGlow = false;
			Color glowSecondary = Colors.Transparent;
			SolidColorBrush foreground = this.LedForeground as SolidColorBrush;
			if (foreground != null) {
				hasGlow = this.IsLedEffectEnabled;
				glowSecondary = foreground.Color;
			}

			bool hasBackgroundGlow = false;
			Color glowPrimary = Colors.Transparent;
			SolidColorBrush background = this.LedBackground as SolidColorBrush;
			if (background != null) {
				hasBackgroundGlow = this.IsLedEffectEnabled;
				glowPrimary = background.Color;
			}

			Brush brush = null;
			Pen pen = (this.LedBorderBrush != null && this.LedBorderThickness != 0d) ? new Pen(this.LedBorderBrush, this.LedBorderThickness) : null;
			Geometry geometry = null;
			Rect clip = new Rect(center.X - halfRadius, center.Y - halfRadius, 2d * halfRadius, 2d * halfRadius);
			switch (this.LedType) {
				case LedType.ArrowDown:
					geometry = GeometryBase.GetGeometry(new ArrowGeometry(center, halfRadius, AnchorPosition.Bottom));
					break;
				case LedType.ArrowLeft:
					geometry = GeometryBase.GetGeometry(new ArrowGeometry(center, halfRadius, AnchorPosition.Left));
					break;
				case LedType.ArrowRight:
					geometry = GeometryBase.GetGeometry(new ArrowGeometry(center, halfRadius, AnchorPosition.Right));
					break;
				case LedType.ArrowUp:
					geometry = GeometryBase.GetGeometry(new ArrowGeometry(center, halfRadius, AnchorPosition.Top));
					break;
				case LedType.Circle:
					geometry = new EllipseGeometry(center, halfRadius, halfRadius);
					break;
				case LedType.ClippedRectangle:
					geometry = GeometryBase.GetGeometry(new RoundedBox(center, halfRadius, halfRadius * 0.3, halfRadius * 0.3, true));
					break;
				case LedType.CustomGeometry:
					geometry = this.LedGeometry;
					if (geometry != null) {
						Rect bounds = geometry.Bounds;

						// Center
						double offsetX = (clip.Left + (clip.Width / 2d)) - (bounds.Left + (bounds.Width / 2d));
						double offsetY = (clip.Top + (clip.Height / 2d)) - (bounds.Top + (bounds.Height / 2d));

						// Scale
						double scaleX = ((halfRadius * 2d) / bounds.Width);
						double scaleY = ((halfRadius * 2d) / bounds.Height);

						GeometryGroup translateGroup = new GeometryGroup();
						translateGroup.Children.Add(geometry);
						geometry = translateGroup;

						TransformGroup transforms = new TransformGroup();
						transforms.Children.Add(new ScaleTransform(scaleX, scaleY, bounds.Left + (bounds.Width / 2d), bounds.Top + (bounds.Height / 2d)));
						transforms.Children.Add(new TranslateTransform(offsetX, offsetY));
						geometry.Transform = transforms;
					}

					break;
				case LedType.Diamond:
					geometry = GeometryBase.GetGeometry(new DiamondShape(clip));
					break;
				case LedType.Fan:
					geometry = GeometryBase.GetGeometry(new ArcMarker(center, halfRadius));
					break;
				case LedType.Rectangle:
					geometry = GeometryBase.GetGeometry(new RoundedBox(center, halfRadius, 0d, 0d, false));
					break;
				case LedType.RoundedRectangle:
					geometry = GeometryBase.GetGeometry(new RoundedBox(center, halfRadius, halfRadius * 0.3, halfRadius * 0.3, false));
					break;
				case LedType.Semicircular:
					geometry = GeometryBase.GetGeometry(new ArcIndicator(center, halfRadius));
					break;
				case LedType.SwordBluntDown:
					geometry = GeometryBase.GetGeometry(new SwordShape(center, halfRadius, MarkerFill.Blunt, AnchorPosition.Bottom));
					break;
				case LedType.SwordBluntLeft:
					geometry = GeometryBase.GetGeometry(new SwordShape(center, halfRadius, MarkerFill.Blunt, AnchorPosition.Left));
					break;
				case LedType.SwordBluntRight:
					geometry = GeometryBase.GetGeometry(new SwordShape(center, halfRadius, MarkerFill.Blunt, AnchorPosition.Right));
					break;
				case LedType.SwordBluntUp:
					geometry = GeometryBase.GetGeometry(new SwordShape(center, halfRadius, MarkerFill.Blunt, AnchorPosition.Top));
					break;
				case LedType.SwordSharpDown:
					geometry = GeometryBase.GetGeometry(new SwordShape(center, halfRadius, MarkerFill.Sharp, AnchorPosition.Bottom));
					break;
				case LedType.SwordSharpLeft:
					geometry = GeometryBase.GetGeometry(new SwordShape(center, halfRadius, MarkerFill.Sharp, AnchorPosition.Left));
					break;
				case LedType.SwordSharpRight:
					geometry = GeometryBase.GetGeometry(new SwordShape(center, halfRadius, MarkerFill.Sharp, AnchorPosition.Right));
					break;
				case LedType.SwordSharpUp:
					geometry = GeometryBase.GetGeometry(new SwordShape(center, halfRadius, MarkerFill.Sharp, AnchorPosition.Top));
					break;
				case LedType.TeardropDown:
					geometry = GeometryBase.GetGeometry(new TeardropGeometry(center, halfRadius, AnchorPosition.Bottom));
					break;
				case LedType.TeardropLeft:
					geometry = GeometryBase.GetGeometry(new TeardropGeometry(center, halfRadius, AnchorPosition.Left));
					break;
				case LedType.TeardropRight:
					geometry = GeometryBase.GetGeometry(new TeardropGeometry(center, halfRadius, AnchorPosition.Right));
					break;
				case LedType.TeardropUp:
					geometry = GeometryBase.GetGeometry(new TeardropGeometry(center, halfRadius, AnchorPosition.Top));
					break;
				case LedType.TriangleBluntDown:
					geometry = GeometryBase.GetGeometry(new TriangleShape(center, halfRadius, MarkerFill.Blunt, AnchorPosition.Bottom));
					break;
				case LedType.TriangleBluntLeft:
					geometry = GeometryBase.GetGeometry(new TriangleShape(center, halfRadius, MarkerFill.Blunt, AnchorPosition.Left));
					break;
				case LedType.TriangleBluntRight:
					geometry = GeometryBase.GetGeometry(new TriangleShape(center, halfRadius, MarkerFill.Blunt, AnchorPosition.Right));
					break;
				case LedType.TriangleBluntUp:
					geometry = GeometryBase.GetGeometry(new TriangleShape(center, halfRadius, MarkerFill.Blunt, AnchorPosition.Top));
					break;
				case LedType.TriangleSharpDown:
					geometry = GeometryBase.GetGeometry(new TriangleShape(center, halfRadius, MarkerFill.Sharp, AnchorPosition.Bottom));
					break;
				case LedType.TriangleSharpLeft:
					geometry = GeometryBase.GetGeometry(new TriangleShape(center, halfRadius, MarkerFill.Sharp, AnchorPosition.Left));
					break;
				case LedType.TriangleSharpRight:
					geometry = GeometryBase.GetGeometry(new TriangleShape(center, halfRadius, MarkerFill.Sharp, AnchorPosition.Right));
					break;
				case LedType.TriangleSharpUp:
					geometry = GeometryBase.GetGeometry(new TriangleShape(center, halfRadius, MarkerFill.Sharp, AnchorPosition.Top));
					break;
			}

			if (hasBackgroundGlow) {
				RadialGradientBrush backgroundGradient = new RadialGradientBrush();
				backgroundGradient.Center = new Point(0.5, 0.5);
				backgroundGradient.GradientOrigin = new Point(0.5, 0.5);
				backgroundGradient.RadiusX = 0.6;
				backgroundGradient.RadiusY = 0.6;
				backgroundGradient.GradientStops.Add(new GradientStop(ColorHelper.AdjustColor(glowPrimary, 2f), 0));
				backgroundGradient.GradientStops.Add(new GradientStop(ColorHelper.AdjustColor(glowPrimary, 1f), 0.65));
				backgroundGradient.GradientStops.Add(new GradientStop(Colors.Black, 1));

				if (backgroundGradient.CanFreeze)
					backgroundGradient.Freeze();
				brush = backgroundGradient;
			} else {
				brush = this.LedBackground;
			}

			drawingContext.DrawGeometry(brush, pen, geometry);
			brush = null;

			if (hasGlow) {
				RadialGradientBrush gradient = new RadialGradientBrush();
				gradient.Center = new Point(0.5, 0.5);
				gradient.GradientOrigin = new Point(0.5, 0.5);
				gradient.RadiusX = 0.6;
				gradient.RadiusY = 0.6;
				gradient.GradientStops.Add(new GradientStop(ColorHelper.AdjustColor(glowSecondary, 2f), 0));
				gradient.GradientStops.Add(new GradientStop(ColorHelper.AdjustColor(glowSecondary, 1f), 0.65));
				gradient.GradientStops.Add(new GradientStop(Colors.Black, 1));

				if (gradient.CanFreeze)
					gradient.Freeze();
				brush = gradient;
			} else {
				brush = this.LedForeground;
			}

			drawingContext.PushOpacity(this.LedOpacity);

			try {
				drawingContext.DrawGeometry(brush, pen, geometry);
			} finally {
				drawingContext.Pop();
			}
		}

		/// <summary>
		/// Updates the LED opacity.
		/// </summary>
		protected virtual void UpdateLedOpacity() {

			double blinkMs = 0d;
			Duration blinkInterval = this.BlinkInterval;
			if (blinkInterval.HasTimeSpan)
				blinkMs = blinkInterval.TimeSpan.TotalMilliseconds;

			Duration animationTime = new Duration(TimeSpan.FromMilliseconds(Math.Max(blinkMs * 0.2, 50)));

			if (this.blinkStoryboard == null) {
				this.blinkStoryboard = new Storyboard();
			}

			if (this.IsInitialized) {
				if (LedState.Off == this.LedState) {
					if (this.blinkStoryboard != null) {
						this.blinkStoryboard.Children.Clear();

						DoubleAnimation opacityAnimation = new DoubleAnimation();
						opacityAnimation.To = this.LedOffOpacity;
						opacityAnimation.Duration = animationTime;
						Storyboard.SetTargetProperty(opacityAnimation, new PropertyPath(Led.LedOpacityProperty));
						this.blinkStoryboard.Children.Add(opacityAnimation);
						this.blinkStoryboard.ClearValue(Timeline.DurationProperty);
						this.blinkStoryboard.ClearValue(Timeline.RepeatBehaviorProperty);
					}
				} else if (LedState.On == this.LedState) {
					if (this.blinkStoryboard != null) {
						this.blinkStoryboard.Children.Clear();

						DoubleAnimation opacityAnimation = new DoubleAnimation();
						opacityAnimation.To = this.LedOnOpacity;
						opacityAnimation.Duration = animationTime;
						Storyboard.SetTargetProperty(opacityAnimation, new PropertyPath(Led.LedOpacityProperty));
						this.blinkStoryboard.Children.Add(opacityAnimation);
						this.blinkStoryboard.ClearValue(Timeline.DurationProperty);
						this.blinkStoryboard.ClearValue(Timeline.RepeatBehaviorProperty);
					}
				} else {
					if (this.blinkStoryboard != null) {
						this.blinkStoryboard.Children.Clear();

						DoubleAnimation opacityAnimation = new DoubleAnimation();
						opacityAnimation.To = this.LedOnOpacity;
						opacityAnimation.Duration = animationTime;
						Storyboard.SetTargetProperty(opacityAnimation, new PropertyPath(Led.LedOpacityProperty));
						this.blinkStoryboard.Children.Add(opacityAnimation);

						DoubleAnimation opacityAnimation2 = new DoubleAnimation();
						opacityAnimation2.BeginTime = TimeSpan.FromMilliseconds(blinkMs);
						opacityAnimation2.To = this.LedOffOpacity;
						opacityAnimation2.Duration = animationTime;
						Storyboard.SetTargetProperty(opacityAnimation2, new PropertyPath(Led.LedOpacityProperty));
						this.blinkStoryboard.Children.Add(opacityAnimation2);

						this.blinkStoryboard.Duration = new Duration(TimeSpan.FromMilliseconds(blinkMs * 2));
						this.blinkStoryboard.RepeatBehavior = RepeatBehavior.Forever;
					}
				}
			} else {
				this.blinkStoryboard.Children.Clear();
				this.BeginAnimation(Led.LedOpacityProperty, null);
				this.LedOpacity = (LedState.On == this.LedState) ? this.LedOnOpacity : this.LedOffOpacity;
				return;
			}

			if (this.blinkStoryboard != null) {
				this.blinkStoryboard.Begin(this, HandoffBehavior.SnapshotAndReplace, true);
			}
		}

		/// <summary>
		/// Validates that a double is between 0 and 1.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns><c>true</c> if the value is between 0 and 1; otherwise <c>false</c>.</returns>
		private static bool ValidateSafeOpacity(object value) {
			return ValidationHelper.ValidateDoubleIsBetweenInclusive(value, 0d, 1d);
		}
	}
}
