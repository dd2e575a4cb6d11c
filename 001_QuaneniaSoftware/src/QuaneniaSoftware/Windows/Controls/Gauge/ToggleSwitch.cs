using QuaneniaSoftware.Windows.Controls.Gauge.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;
using QuaneniaSoftware.Windows.Data;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace QuaneniaSoftware.Windows.Controls.Gauge {
	/// <summary>
	/// Implements a toggle switch.
	/// </summary>
	public class ToggleSwitch : CircularGaugeBase {
		
		// Private members
		private Storyboard switchOffsetStoryboard;

		// Static members
		/// <summary>
		/// Identifies the <see cref="CheckedEvent"/> routed event.
		/// </summary>
		public static readonly RoutedEvent CheckedEvent = ToggleButton.CheckedEvent.AddOwner(typeof(ToggleSwitch));

		/// <summary>
		/// Identifies the <see cref="IndeterminateEvent"/> routed event.
		/// </summary>
		public static readonly RoutedEvent IndeterminateEvent = ToggleButton.IndeterminateEvent.AddOwner(typeof(ToggleSwitch));

		/// <summary>
		/// Identifies the <see cref="UncheckedEvent"/> routed event.
		/// </summary>
		public static readonly RoutedEvent UncheckedEvent = ToggleButton.UncheckedEvent.AddOwner(typeof(ToggleSwitch));
		
		/// <summary>
		/// Identifies the <see cref="BallBrush"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BallBrushProperty = DependencyProperty.Register(
			"BallBrush",
			typeof(Brush),
			typeof(ToggleSwitch),
			new FrameworkPropertyMetadata(Brushes.DarkGray, FrameworkPropertyMetadataOptions.AffectsRender)
		);

		/// <summary>
		/// Identifies the <see cref="BaseAccentBrush"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BaseAccentBrushProperty = DependencyProperty.Register(
			"BaseAccentBrush",
			typeof(Brush),
			typeof(ToggleSwitch),
			new FrameworkPropertyMetadata(Brushes.Black, FrameworkPropertyMetadataOptions.AffectsRender)
		);

		/// <summary>
		/// Identifies the <see cref="BaseBackground"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BaseBackgroundProperty = DependencyProperty.Register(
			"BaseBackground",
			typeof(Brush),
			typeof(ToggleSwitch),
			new FrameworkPropertyMetadata(Brushes.DarkGray, FrameworkPropertyMetadataOptions.AffectsRender)
		);

		/// <summary>
		/// Identifies the <see cref="FocusBrush"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty FocusBrushProperty = DependencyProperty.Register(
			"FocusBrush",
			typeof(Brush),
			typeof(ToggleSwitch),
			new FrameworkPropertyMetadata(Brushes.DarkGoldenrod, FrameworkPropertyMetadataOptions.AffectsRender)
		);

		/// <summary>
		/// Identifies the <see cref="FocusExtent"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty FocusExtentProperty = DependencyProperty.Register(
			"FocusExtent",
			typeof(Unit),
			typeof(ToggleSwitch),
			new FrameworkPropertyMetadata(Unit.Percentage(3), FrameworkPropertyMetadataOptions.AffectsRender),
			Unit.ValidateIsPositive
		);
		
		/// <summary>
		/// Identifies the <see cref="IsChecked"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsCheckedProperty = ToggleButton.IsCheckedProperty.AddOwner(
			typeof(ToggleSwitch),
			new FrameworkPropertyMetadata(false, OnToggleStatePropertyChanged)
		);
		
		/// <summary>
		/// Identifies the <see cref="IsSwitchEffectEnabled"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsSwitchEffectEnabledProperty = DependencyProperty.Register(
			"IsSwitchEffectEnabled",
			typeof(bool),
			typeof(ToggleSwitch),
			new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.AffectsRender)
		);
		
		/// <summary>
		/// Identifies the <see cref="IsThreeState"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsThreeStateProperty = ToggleButton.IsThreeStateProperty.AddOwner(
			typeof(ToggleSwitch),
			new FrameworkPropertyMetadata(false)
		);

		/// <summary>
		/// Identifies the <see cref="RenderedFocusedProperty"/> dependency property.
		/// </summary>
		protected static readonly DependencyProperty RenderedFocusedProperty = DependencyProperty.Register(
			"RenderedFocused",
			typeof(bool),
			typeof(ToggleSwitch),
			new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender)
		);

		/// <summary>
		/// Identifies the <see cref="ShaftBrush"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ShaftBrushProperty = DependencyProperty.Register(
			"ShaftBrush",
			typeof(Brush),
			typeof(ToggleSwitch),
			new FrameworkPropertyMetadata(Brushes.Gray, FrameworkPropertyMetadataOptions.AffectsRender)
		);

		/// <summary>
		/// Identifies the <see cref="SwitchInterval"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SwitchIntervalProperty = DependencyProperty.Register(
			"SwitchInterval",
			typeof(Duration),
			typeof(ToggleSwitch),
			new FrameworkPropertyMetadata(new Duration(TimeSpan.FromMilliseconds(250)), FrameworkPropertyMetadataOptions.AffectsRender),
			ValidationHelper.ValidateDurationIsPositiveTimeSpan
		);

		/// <summary>
		/// Identifies the <see cref="SwitchOffset"/> dependency property.
		/// </summary>
		protected static readonly DependencyProperty SwitchOffsetProperty = DependencyProperty.Register(
			"SwitchOffset",
			typeof(double),
			typeof(ToggleSwitch),
			new FrameworkPropertyMetadata(0D, FrameworkPropertyMetadataOptions.AffectsRender),
			(object value) => ValidationHelper.ValidateDoubleIsBetweenInclusive(value, -1D, 1D)
		);

		/// <summary>
		/// Identifies the <see cref="SwitchRadiusRatio"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SwitchRadiusRatioProperty = DependencyProperty.Register(
			"SwitchRadiusRatio",
			typeof(double),
			typeof(ToggleSwitch),
			new FrameworkPropertyMetadata(0.75, FrameworkPropertyMetadataOptions.AffectsRender),
			(object value) => ValidationHelper.ValidateDoubleIsBetweenInclusive(value, 0D, 1D)
		);

		/// <summary>
		/// Identifies the <see cref="SwitchType"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SwitchTypeProperty = DependencyProperty.Register(
			"SwitchType",
			typeof(ToggleSwitchType),
			typeof(ToggleSwitch),
			new FrameworkPropertyMetadata(ToggleSwitchType.Circular, FrameworkPropertyMetadataOptions.AffectsRender)
		);
		
		/// <summary>
		/// Identifies the <see cref="TipBrush"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TipBrushProperty = DependencyProperty.Register(
			"TipBrush",
			typeof(Brush),
			typeof(ToggleSwitch),
			new FrameworkPropertyMetadata(Brushes.Gray, FrameworkPropertyMetadataOptions.AffectsRender)
		);

		/// <summary>
		/// Occurs when the <see cref="IsChecked"/> property is changed to true.
		/// </summary>
		[Description("Occurs when the IsChecked property is changed to true.")]
		public event RoutedEventHandler Checked {
			add { AddHandler(CheckedEvent, value); }
			remove { RemoveHandler(CheckedEvent, value); }
		}
		
		/// <summary>
		/// Occurs when the <see cref="IsChecked"/> property is changed to null.
		/// </summary>
		[Description("Occurs when the IsChecked property is changed to null.")]
		public event RoutedEventHandler Indeterminate {
			add { AddHandler(IndeterminateEvent, value); }
			remove { RemoveHandler(IndeterminateEvent, value); }
		}
		
		/// <summary>
		/// Occurs when the <see cref="IsChecked"/> property is changed to false.
		/// </summary>
		[Description("Occurs when the IsChecked property is changed to false.")]
		public event RoutedEventHandler Unchecked {
			add { AddHandler(UncheckedEvent, value); }
			remove { RemoveHandler(UncheckedEvent, value); }
		}

		/// <summary>
		/// Gets or sets the brush that will be used to render the ball part of the switch.
		/// </summary>
		/// <value>The brush that will be used to render the ball part of the switch</value>
		public Brush BallBrush {
			get { return (Brush)GetValue(BallBrushProperty); }
			set { SetValue(BallBrushProperty, value); }
		}
		
		/// <summary>
		/// Gets or sets the brush that will be used to draw the accent around the base.
		/// </summary>
		/// <value>The brush that will be used to draw the accent around the base</value>
		public Brush BaseAccentBrush {
			get { return (Brush)GetValue(BaseAccentBrushProperty); }
			set { SetValue(BaseAccentBrushProperty, value); }
		}
		
		/// <summary>
		/// Gets or sets the brush that will be used to render the background of the base.
		/// </summary>
		/// <value>The brush that will be used to render the background of the base</value>
		public Brush BaseBackground {
			get { return (Brush)GetValue(BaseBackgroundProperty); }
			set { SetValue(BaseBackgroundProperty, value); }
		}

		/// <summary>
		/// Gets or sets the brush that will be used to stroke the focus in the <see cref="ToggleSwitch"/>.
		/// </summary>
		/// <value>The brush that will be used to stroke the focus in the <see cref="ToggleSwitch"/></value>
		public Brush FocusBrush {
			get { return (Brush)GetValue(FocusBrushProperty); }
			set { SetValue(FocusBrushProperty, value); }
		}
		
		/// <summary>
		/// Gets or sets the thickness of the focus outline in the <see cref="ToggleSwitch"/>.
		/// </summary>
		/// <value>The thickness of the focus outline in the <see cref="ToggleSwitch"/></value>
		public Unit FocusExtent {
			get { return (Unit)GetValue(FocusExtentProperty); }
			set { SetValue(FocusExtentProperty, value); }
		}
		
		/// <summary>
		/// Gets or sets whether the switch is in the checked state.
		/// </summary>
		/// <value>Whether the switch is in the checked state</value>
		public Nullable<bool> IsChecked {
			get { return (Nullable<bool>)GetValue(IsCheckedProperty); }
			set { SetValue(IsCheckedProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether the switch effect is enabled.
		/// </summary>
		/// <value>Whether the switch effect is enabled</value>
		public bool IsSwitchEffectEnabled {
			get { return (bool)GetValue(IsSwitchEffectEnabledProperty); }
			set { SetValue(IsSwitchEffectEnabledProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether the switch can support three states.
		/// </summary>
		/// <value>Whether the switch can support three states</value>
		public bool IsThreeState {
			get { return (bool)GetValue(IsThreeStateProperty); }
			set { SetValue(IsThreeStateProperty, value); }
		}

		/// <summary>
		/// Gets whether the control has focus and is actually being rendered with a focus.
		/// </summary>
		/// <value>Whether the control has focus and is actually being rendered with a focus</value>
		protected bool RenderedFocused {
			get { return (bool)GetValue(RenderedFocusedProperty); }
			set { SetValue(RenderedFocusedProperty, value); }
		}
		
		/// <summary>
		/// Gets or sets the brush that will be used to render the shaft part of the switch.
		/// </summary>
		/// <value>The brush that will be used to render the shaft part of the switch</value>
		public Brush ShaftBrush {
			get { return (Brush)GetValue(ShaftBrushProperty); }
			set { SetValue(ShaftBrushProperty, value); }
		}
		
		/// <summary>
		/// Gets or sets the duration of the switch interval animation.
		/// </summary>
		/// <value>The duration of the switch interval animation</value>
		public Duration SwitchInterval {
			get { return (Duration)GetValue(SwitchIntervalProperty); }
			set { SetValue(SwitchIntervalProperty, value); }
		}
		
		/// <summary>
		/// Gets or sets the ball's radius compared to the base's radius.
		/// </summary>
		/// <value>The ball's radius compared to the base's radius</value>
		public double SwitchRadiusRatio {
			get { return (double)GetValue(SwitchRadiusRatioProperty); }
			set { SetValue(SwitchRadiusRatioProperty, value); }
		}

		/// <summary>
		/// Gets the percentage of the switch's offset.
		/// </summary>
		/// <value>The percentage of the switch's offset</value>
		protected double SwitchOffset {
			get { return (double)GetValue(SwitchOffsetProperty); }
			set { SetValue(SwitchOffsetProperty, value); }
		}
		
		/// <summary>
		/// Gets or sets the type of <see cref="ToggleSwitch"/> to use.
		/// </summary>
		/// <value>The type of <see cref="ToggleSwitch"/> to use</value>
		public ToggleSwitchType SwitchType {
			get { return (ToggleSwitchType)GetValue(SwitchTypeProperty); }
			set { SetValue(SwitchTypeProperty, value); }
		}
		
		/// <summary>
		/// Gets or sets the brush that will be used to render the tip of the switch.
		/// </summary>
		/// <value>The brush that will be used to render the tip of the switch</value>
		public Brush TipBrush {
			get { return (Brush)GetValue(TipBrushProperty); }
			set { SetValue(TipBrushProperty, value); }
		}
		
		/// <summary>
		/// Static constructor.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static ToggleSwitch() {
			BackgroundTypeProperty.OverrideMetadata(typeof(ToggleSwitch), new FrameworkPropertyMetadata(CircularBackgroundType.None, FrameworkPropertyMetadataOptions.AffectsRender));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ToggleSwitch"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public ToggleSwitch() {
			// Focus handling
			var renderedFocusedBinding = new MultiBinding { Converter = new BooleanOrConverter() };
			renderedFocusedBinding.Bindings.Add(new Binding("IsMouseOver") { Source = this });
			renderedFocusedBinding.Bindings.Add(new Binding("IsKeyboardFocusWithin") { Source = this });
			this.SetBinding(ToggleSwitch.RenderedFocusedProperty, renderedFocusedBinding);

			this.UpdateSwitchOffset();
		}

		/// <summary>
		/// Called when the value of the <see cref="ToggleSwitch.IsChecked"/> dependency property changes.
		/// </summary>
		/// <param name="d">The <see cref="DependencyObject"/> on which the dependency property changed value.</param>
		/// <param name="e">The event data generated when a dependency property changes value.</param>
		private static void OnToggleStatePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			var ctrl = (d as ToggleSwitch);
			if (ctrl == null) return;
			
			ctrl.UpdateSwitchOffset();

			bool? oldValue = (bool?)e.OldValue;
			bool? newValue = (bool?)e.NewValue;

			var automationPeer = UIElementAutomationPeer.FromElement(ctrl) as ToggleSwitchAutomationPeer;
			if (automationPeer != null)
				automationPeer.RaiseToggleStatePropertyChangedEvent(oldValue, newValue);

			if (newValue == true) ctrl.OnChecked(new RoutedEventArgs(ToggleSwitch.CheckedEvent));
			else if (newValue == false) ctrl.OnUnchecked(new RoutedEventArgs(ToggleSwitch.UncheckedEvent));
			else ctrl.OnIndeterminate(new RoutedEventArgs(ToggleSwitch.IndeterminateEvent));
		}

		/// <summary>
		/// Raises the <see cref="ToggleSwitch.Checked"/> event.
		/// </summary>
		/// <param name="e">An <see cref="RoutedEventArgs"/> containing the data for the event.</param>
		protected virtual void OnChecked(RoutedEventArgs e) {
			RaiseEvent(e);
		}
		
		/// <summary>
		/// Returns class-specific automation peer implementations for the automation infrastructure.
		/// </summary>
		/// <returns>The class-specific <see cref="AutomationPeer"/> subclass to return</returns>
		protected override AutomationPeer OnCreateAutomationPeer() {
			return new ToggleSwitchAutomationPeer(this);
		}
		
		/// <summary>
		/// Raises the <see cref="ToggleSwitch.Indeterminate"/> event.
		/// </summary>
		/// <param name="e">An <see cref="RoutedEventArgs"/> containing the data for the event.</param>
		protected virtual void OnIndeterminate(RoutedEventArgs e) {
			RaiseEvent(e);
		}
		
		/// <summary>
		/// Called before the <see cref="UIElement.MouseDown"/> event occurs.
		/// </summary>
		/// <param name="e">The event data for the <see cref="UIElement.MouseDown"/> event.</param>
		protected override void OnMouseDown(MouseButtonEventArgs e) {
			if (e == null) throw new ArgumentNullException("e");

			if (e.LeftButton == MouseButtonState.Pressed) {
				e.Handled = true;
				this.Focus();
				this.OnToggle();
			}

			base.OnMouseDown(e);
		}

		/// <summary>
		/// Renders the content of the <see cref="ToggleSwitch"/>.
		/// </summary>
		/// <param name="drawingContext">The drawing context to draw with.</param>
		protected override void OnRender(DrawingContext drawingContext) {
			base.OnRender(drawingContext);
			this.RenderToggleSwitch(drawingContext);
		}
		
		/// <summary>
		/// Updates the <see cref="IsChecked"/> value due to a toggle operation.
		/// </summary>
		protected internal virtual void OnToggle() {
			if (this.IsChecked.GetValueOrDefault())
				this.IsChecked = (this.IsThreeState ? (Nullable<bool>)null : false);
			else
				this.IsChecked = (this.IsChecked != null);
		}
		
		/// <summary>
		/// Raises the <see cref="ToggleSwitch.Unchecked"/> event.
		/// </summary>
		/// <param name="e">An <see cref="RoutedEventArgs"/> containing the data for the event.</param>
		protected virtual void OnUnchecked(RoutedEventArgs e) {
			RaiseEvent(e);
		}
		
		/// <summary>
		/// Renders the <see cref="ToggleSwitch"/> visual.
		/// </summary>
		/// <param name="drawingContext">The drawing context to draw with.</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		protected virtual void RenderToggleSwitch(DrawingContext drawingContext) {
			if (drawingContext == null) throw new ArgumentNullException("drawingContext");
			
			// Base visual
			Point position = new Point(this.ActualWidth / 2, this.ActualHeight / 2);
			double radius = this.Radius.GetPixels(Math.Min(position.X, position.Y)) * this.SwitchRadiusRatio;
			Pen pen = null;
			if ((this.RenderedFocused) && (this.FocusBrush != null)) {
				pen = new Pen(this.FocusBrush, this.FocusExtent.GetPixels(radius));
			}
			drawingContext.DrawGeometry(this.BaseBackground, pen, new EllipseGeometry(position, radius, radius));
			drawingContext.DrawGeometry(this.BaseAccentBrush, null, GeometryBase.GetGeometry(new OctagonShape(position, radius * 0.95)));

			// Ball
			Brush fillBrush = this.BallBrush;
			SolidColorBrush fillBrushSolid = fillBrush as SolidColorBrush;
			if ((this.IsSwitchEffectEnabled) && (fillBrushSolid != null)) {
				var radialBrush = new RadialGradientBrush();
				radialBrush.GradientOrigin = new Point(0.375, 0.333);
				radialBrush.GradientStops.Add(new GradientStop(Colors.White, 0));
				radialBrush.GradientStops.Add(new GradientStop(fillBrushSolid.Color, 0.75));
				if (radialBrush.CanFreeze) radialBrush.Freeze();
				fillBrush = radialBrush;
			}
			drawingContext.DrawGeometry(fillBrush, null, new EllipseGeometry(position, radius * 0.6, radius * 0.6));

			// Switch...
			switch (this.SwitchType) {
				case ToggleSwitchType.Circular: {
					double offset = radius * 0.55 * this.SwitchOffset;
					double size = radius * 0.8;
					double halfSize = size / 2;
					double halfDepth = 0;

					var outer = new Rect(position.X - size / 2, position.Y + offset - size / 2, size, size);
					var inner = new Rect(position.X - halfSize / 2, position.Y - halfDepth / 2, halfSize, halfDepth);

					PathFigure figure = null;
					if (offset > 0) {
						figure = new PathFigure();
						figure.StartPoint = new Point(inner.Right, position.Y + offset);
						figure.Segments.Add(new LineSegment(new Point(inner.Left, position.Y + offset), true));
						figure.Segments.Add(new LineSegment(inner.TopLeft, true));
						figure.Segments.Add(new ArcSegment(inner.TopRight, new Size(size / 3, size / 3), 0, false, SweepDirection.Clockwise, true));
						figure.IsClosed = true;
					}
					else if (offset < 0) {
						figure = new PathFigure();
						figure.StartPoint = new Point(inner.Left, position.Y + offset);
						figure.Segments.Add(new LineSegment(new Point(inner.Right, position.Y + offset), true));
						figure.Segments.Add(new LineSegment(inner.BottomRight, true));
						figure.Segments.Add(new ArcSegment(inner.BottomLeft, new Size(size / 3, size / 3), 0, false, SweepDirection.Clockwise, true));
						figure.IsClosed = true;
					}

					// Shaft
					if (figure != null) {
						fillBrush = this.ShaftBrush;
						fillBrushSolid = fillBrush as SolidColorBrush;
						if ((this.IsSwitchEffectEnabled) && (fillBrushSolid != null)) {
							var linearBrush = new LinearGradientBrush();
							linearBrush.StartPoint = new Point(0.0, 1);
							linearBrush.EndPoint = new Point(1.0, 1.0);
							if (offset > 0) {
								linearBrush.GradientStops.Add(new GradientStop(fillBrushSolid.Color, 0));
								linearBrush.GradientStops.Add(new GradientStop(Colors.White, 0.333));
								linearBrush.GradientStops.Add(new GradientStop(fillBrushSolid.Color, 1));
							}
							else {
								linearBrush.GradientStops.Add(new GradientStop(Colors.White, 0));
								linearBrush.GradientStops.Add(new GradientStop(fillBrushSolid.Color, 0.3));
								linearBrush.GradientStops.Add(new GradientStop(ColorHelper.ScaleColor(fillBrushSolid.Color, 2f), 1));
							}
							if (linearBrush.CanFreeze) linearBrush.Freeze();
							fillBrush = linearBrush;
						}
						drawingContext.DrawGeometry(fillBrush, null, new PathGeometry(new PathFigure[] { figure }));
					}

					// Tip
					fillBrush = this.TipBrush;
					fillBrushSolid = fillBrush as SolidColorBrush;
					if ((this.IsSwitchEffectEnabled) && (fillBrushSolid != null)) {
						double mix = (this.SwitchOffset + 1) / 2;
						var radialBrush = new RadialGradientBrush();
						radialBrush.GradientOrigin = new Point(0.35 + mix * 0.05, 0.1 + mix * 0.2);
						radialBrush.GradientStops.Add(new GradientStop(Color.FromArgb(255, 255, 255, 255), 0));
						radialBrush.GradientStops.Add(new GradientStop(fillBrushSolid.Color, 0.812));
						if (radialBrush.CanFreeze) radialBrush.Freeze();
						fillBrush = radialBrush;
					}
					drawingContext.DrawGeometry(fillBrush, null, new EllipseGeometry(outer));
					break;
				}
				case ToggleSwitchType.Flat: {
					double offset = radius * 0.7 * this.SwitchOffset;
					double size = radius * 0.7;
					double depth = size * 0.4;

					var outer = new Rect(position.X - size / 2, position.Y + offset - depth / 2, size, depth);
					var inner = new Rect(position.X - size / 4, position.Y - depth / 4, size / 2, depth / 2);

					PathFigure figure = null;
					if (offset > 0) {
						figure = new PathFigure();
						figure.StartPoint = outer.TopRight;
						figure.Segments.Add(new LineSegment(outer.TopLeft, true));
						figure.Segments.Add(new LineSegment(inner.TopLeft, true));
						figure.Segments.Add(new LineSegment(inner.TopRight, true));
						figure.IsClosed = true;
					}
					else if (offset < 0) {
						figure = new PathFigure();
						figure.StartPoint = outer.BottomLeft;
						figure.Segments.Add(new LineSegment(outer.BottomRight, true));
						figure.Segments.Add(new LineSegment(inner.BottomRight, true));
						figure.Segments.Add(new LineSegment(inner.BottomLeft, true));
						figure.IsClosed = true;
					}

					// Shaft
					if (figure != null) {
						fillBrush = this.ShaftBrush;
						fillBrushSolid = fillBrush as SolidColorBrush;
						if ((this.IsSwitchEffectEnabled) && (fillBrushSolid != null)) {
							var linearBrush = new LinearGradientBrush();
							linearBrush.StartPoint = new Point(-0.188, 0.985);
							linearBrush.EndPoint = new Point(1.23, 0.833);
							linearBrush.GradientStops.Add(new GradientStop(ColorHelper.ScaleColor(fillBrushSolid.Color, 2f), 0.491));
							linearBrush.GradientStops.Add(new GradientStop(ColorHelper.AdjustColor(fillBrushSolid.Color, 2f), 0));
							if (linearBrush.CanFreeze) linearBrush.Freeze();
							fillBrush = linearBrush;
						}
						drawingContext.DrawGeometry(fillBrush, null, new PathGeometry(new PathFigure[] { figure }));
					}

					// Tips
					fillBrush = this.TipBrush;
					fillBrushSolid = fillBrush as SolidColorBrush;
					if ((this.IsSwitchEffectEnabled) && (fillBrushSolid != null)) {
						var linearBrush = new LinearGradientBrush();
						linearBrush.StartPoint = new Point(-0.188, 0.985);
						linearBrush.EndPoint = new Point(1.23, 0.833);
						linearBrush.GradientStops.Add(new GradientStop(ColorHelper.ScaleColor(fillBrushSolid.Color, 2f), 0));
						linearBrush.GradientStops.Add(new GradientStop(ColorHelper.AdjustColor(fillBrushSolid.Color, 2f), 0.491));
						if (linearBrush.CanFreeze) linearBrush.Freeze();
						fillBrush = linearBrush;
					}
					drawingContext.DrawGeometry(fillBrush, null, new RectangleGeometry(outer));
					break;
				}
				default:
					break;
			}
		}
		
		/// <summary>
		/// Updates the switch offset depending on the current value of the <see cref="IsChecked"/> property.
		/// </summary>
		protected virtual void UpdateSwitchOffset() {
			double newOffset;
			if (this.IsChecked.GetValueOrDefault())
				newOffset = -1;
			else if (this.IsChecked != null)
				newOffset = 1;
			else
				newOffset = -0.3;

			// If a storyboard exists, cancel it
			if (this.switchOffsetStoryboard != null)
				this.switchOffsetStoryboard.Children.Clear();
			else
				this.switchOffsetStoryboard = new Storyboard();

			if (this.IsInitialized) {
				// Create double animation
				DoubleAnimation da = new DoubleAnimation();

				// Set animation To value
				da.To = newOffset;
				
				// Set duration
				da.Duration = this.SwitchInterval;
				
				// Attach property path
				Storyboard.SetTargetProperty(da, new PropertyPath(SwitchOffsetProperty));
				
				this.switchOffsetStoryboard.Children.Add(da);
				this.switchOffsetStoryboard.Begin((FrameworkElement)this, HandoffBehavior.SnapshotAndReplace, true);
			}
			else {
				this.BeginAnimation(SwitchOffsetProperty, null);
				this.SwitchOffset = newOffset;
			}
		}
	}
}
