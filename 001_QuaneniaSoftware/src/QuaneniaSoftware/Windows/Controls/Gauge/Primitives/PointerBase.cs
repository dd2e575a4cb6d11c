using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using QuaneniaSoftware.Windows.Controls.Gauge.Automation.Peers;

namespace QuaneniaSoftware.Windows.Controls.Gauge.Primitives {
	/// <summary>
	/// Represents the base class for a pointer that shows a value of its tick set. The range and
	/// direction are inherited from the parent <see cref="TickSetBase"/>; a pointer can be dragged
	/// with the mouse to pick a value.
	/// </summary>
	[DesignTimeVisible(false)]
	public abstract class PointerBase : GaugeElement {

		private static readonly DependencyPropertyKey DisplayValuePropertyKey = DependencyProperty.RegisterReadOnly("DisplayValue", typeof(double), typeof(PointerBase), new FrameworkPropertyMetadata(0d));
		private static readonly DependencyPropertyKey IsDraggingPropertyKey = DependencyProperty.RegisterReadOnly("IsDragging", typeof(bool), typeof(PointerBase), new FrameworkPropertyMetadata(false));

		/// <summary>Identifies the <see cref="Background"/> dependency property.</summary>
		public static readonly DependencyProperty BackgroundProperty = ScaleBase.BackgroundProperty.AddOwner(typeof(PointerBase), new FrameworkPropertyMetadata(Brushes.OrangeRed, FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>Identifies the <see cref="BorderBrush"/> dependency property.</summary>
		public static readonly DependencyProperty BorderBrushProperty = ScaleBase.BorderBrushProperty.AddOwner(typeof(PointerBase), new FrameworkPropertyMetadata(Brushes.Black, FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>Identifies the <see cref="BorderDashStyle"/> dependency property.</summary>
		public static readonly DependencyProperty BorderDashStyleProperty = ScaleBase.BorderDashStyleProperty.AddOwner(typeof(PointerBase), new FrameworkPropertyMetadata(DashStyles.Solid, FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>Identifies the <see cref="BorderWidth"/> dependency property.</summary>
		public static readonly DependencyProperty BorderWidthProperty = ScaleBase.BorderWidthProperty.AddOwner(typeof(PointerBase), new FrameworkPropertyMetadata(0d, FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>Identifies the <see cref="DampeningMaximumDuration"/> dependency property.</summary>
		public static readonly DependencyProperty DampeningMaximumDurationProperty = DependencyProperty.Register("DampeningMaximumDuration", typeof(Duration), typeof(PointerBase), new FrameworkPropertyMetadata(new Duration(TimeSpan.FromMilliseconds(500))), new ValidateValueCallback(ValidationHelper.ValidateDurationIsPositiveTimeSpan));

		/// <summary>Identifies the <see cref="DampeningMinimumDuration"/> dependency property.</summary>
		public static readonly DependencyProperty DampeningMinimumDurationProperty = DependencyProperty.Register("DampeningMinimumDuration", typeof(Duration), typeof(PointerBase), new FrameworkPropertyMetadata(new Duration(TimeSpan.FromMilliseconds(100))), new ValidateValueCallback(ValidationHelper.ValidateDurationIsPositiveTimeSpan));

		/// <summary>Identifies the <see cref="DisplayValue"/> dependency property.</summary>
		public static readonly DependencyProperty DisplayValueProperty = DisplayValuePropertyKey.DependencyProperty;

		/// <summary>Identifies the <see cref="HasDropShadow"/> dependency property.</summary>
		public static readonly DependencyProperty HasDropShadowProperty = ToolTipService.HasDropShadowProperty.AddOwner(typeof(PointerBase), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>Identifies the <see cref="IsDragging"/> dependency property.</summary>
		public static readonly DependencyProperty IsDraggingProperty = IsDraggingPropertyKey.DependencyProperty;

		/// <summary>Identifies the <see cref="IsDraggingAnimated"/> dependency property.</summary>
		public static readonly DependencyProperty IsDraggingAnimatedProperty = DependencyProperty.Register("IsDraggingAnimated", typeof(bool), typeof(PointerBase), new FrameworkPropertyMetadata(false));

		/// <summary>Identifies the <see cref="PointerAscent"/> dependency property.</summary>
		public static readonly DependencyProperty PointerAscentProperty = DependencyProperty.Register("PointerAscent", typeof(Unit), typeof(PointerBase), new FrameworkPropertyMetadata(Unit.Pixel(10), FrameworkPropertyMetadataOptions.AffectsRender), new ValidateValueCallback(Unit.ValidateIsPositive));

		/// <summary>Identifies the <see cref="PointerExtent"/> dependency property.</summary>
		public static readonly DependencyProperty PointerExtentProperty = DependencyProperty.Register("PointerExtent", typeof(Unit), typeof(PointerBase), new FrameworkPropertyMetadata(Unit.Pixel(10), FrameworkPropertyMetadataOptions.AffectsRender), new ValidateValueCallback(Unit.ValidateIsPositive));

		/// <summary>Identifies the <see cref="ScaleOffset"/> dependency property.</summary>
		public static readonly DependencyProperty ScaleOffsetProperty = TickBase.ScaleOffsetProperty.AddOwner(typeof(PointerBase), new FrameworkPropertyMetadata(Unit.Pixel(0), FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>Identifies the <see cref="ScalePlacement"/> dependency property.</summary>
		public static readonly DependencyProperty ScalePlacementProperty = TickBase.ScalePlacementProperty.AddOwner(typeof(PointerBase), new FrameworkPropertyMetadata(ScalePlacement.Overlay, FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>Identifies the <see cref="Value"/> dependency property.</summary>
		public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(double), typeof(PointerBase), new FrameworkPropertyMetadata(0d, FrameworkPropertyMetadataOptions.AffectsRender, new PropertyChangedCallback(OnValueChanged)));

		/// <summary>
		/// Initializes the <see cref="PointerBase"/> class.
		/// </summary>
		static PointerBase() {
			TickSetBase.MinimumProperty.OverrideMetadata(typeof(PointerBase), new FrameworkPropertyMetadata(0d, FrameworkPropertyMetadataOptions.AffectsRender, new PropertyChangedCallback(OnMinimumChanged)));
			TickSetBase.MaximumProperty.OverrideMetadata(typeof(PointerBase), new FrameworkPropertyMetadata(100d, FrameworkPropertyMetadataOptions.AffectsRender, new PropertyChangedCallback(OnMaximumChanged)));
		}

		/// <summary>
		/// Called when the <see cref="Value"/> property changes.
		/// </summary>
		private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			var peer = UIElementAutomationPeer.FromElement((PointerBase)d) as PointerBaseAutomationPeer;
			if (peer != null) peer.RaiseValuePropertyChanged((double)e.OldValue, (double)e.NewValue);
		}

		/// <summary>
		/// Called when the inherited minimum changes.
		/// </summary>
		private static void OnMinimumChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			var peer = UIElementAutomationPeer.FromElement((PointerBase)d) as PointerBaseAutomationPeer;
			if (peer != null) peer.RaiseMinimumPropertyChanged((double)e.OldValue, (double)e.NewValue);
		}

		/// <summary>
		/// Called when the inherited maximum changes.
		/// </summary>
		private static void OnMaximumChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			var peer = UIElementAutomationPeer.FromElement((PointerBase)d) as PointerBaseAutomationPeer;
			if (peer != null) peer.RaiseMaximumPropertyChanged((double)e.OldValue, (double)e.NewValue);
		}

		/// <summary>
		/// Calculates the value that corresponds to a position in the pointer's coordinates.
		/// </summary>
		/// <param name="point">The position.</param>
		/// <returns>The value at the position.</returns>
		protected abstract double CalculateValue(Point point);

		/// <summary>
		/// Creates the automation peer of the pointer.
		/// </summary>
		protected override AutomationPeer OnCreateAutomationPeer() {
			return new PointerBaseAutomationPeer(this);
		}

		/// <summary>
		/// Starts dragging the pointer.
		/// </summary>
		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e) {
			base.OnMouseLeftButtonDown(e);
			if (e.Handled) return;
			if (this.CaptureMouse()) {
				this.IsDragging = true;
				this.SetCurrentValue(ValueProperty, this.CalculateValue(e.GetPosition(this)));
				e.Handled = true;
			}
		}

		/// <summary>
		/// Moves the pointer to the value under the mouse while dragging.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e) {
			base.OnMouseMove(e);
			if (this.IsDragging) this.SetCurrentValue(ValueProperty, this.CalculateValue(e.GetPosition(this)));
		}

		/// <summary>
		/// Stops dragging the pointer.
		/// </summary>
		protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e) {
			base.OnMouseLeftButtonUp(e);
			if (this.IsDragging) {
				this.ReleaseMouseCapture();
				e.Handled = true;
			}
		}

		/// <summary>
		/// Ends dragging when the mouse capture is lost.
		/// </summary>
		protected override void OnLostMouseCapture(MouseEventArgs e) {
			base.OnLostMouseCapture(e);
			this.IsDragging = false;
		}

		/// <summary>Gets or sets the <see cref="Brush"/> that fills the pointer.</summary>
		public Brush Background {
			get { return (Brush)this.GetValue(BackgroundProperty); }
			set { this.SetValue(BackgroundProperty, value); }
		}

		/// <summary>Gets or sets the <see cref="Brush"/> of the pointer's border.</summary>
		public Brush BorderBrush {
			get { return (Brush)this.GetValue(BorderBrushProperty); }
			set { this.SetValue(BorderBrushProperty, value); }
		}

		/// <summary>Gets or sets the <see cref="DashStyle"/> of the pointer's border.</summary>
		public DashStyle BorderDashStyle {
			get { return (DashStyle)this.GetValue(BorderDashStyleProperty); }
			set { this.SetValue(BorderDashStyleProperty, value); }
		}

		/// <summary>Gets or sets the width of the pointer's border.</summary>
		public double BorderWidth {
			get { return (double)this.GetValue(BorderWidthProperty); }
			set { this.SetValue(BorderWidthProperty, value); }
		}

		/// <summary>Gets or sets the longest time the pointer takes to move to a new value (a move across the whole scale).</summary>
		public Duration DampeningMaximumDuration {
			get { return (Duration)this.GetValue(DampeningMaximumDurationProperty); }
			set { this.SetValue(DampeningMaximumDurationProperty, value); }
		}

		/// <summary>Gets or sets the shortest time the pointer takes to move to a new value.</summary>
		public Duration DampeningMinimumDuration {
			get { return (Duration)this.GetValue(DampeningMinimumDurationProperty); }
			set { this.SetValue(DampeningMinimumDurationProperty, value); }
		}

		/// <summary>Gets the value the pointer shows at this moment, which trails <see cref="Value"/> while the pointer moves.</summary>
		public double DisplayValue {
			get { return (double)this.GetValue(DisplayValueProperty); }
			protected set { this.SetValue(DisplayValuePropertyKey, value); }
		}

		/// <summary>Gets or sets a value indicating whether the pointer casts a shadow.</summary>
		public bool HasDropShadow {
			get { return (bool)this.GetValue(HasDropShadowProperty); }
			set { this.SetValue(HasDropShadowProperty, value); }
		}

		/// <summary>Gets a value indicating whether the pointer is being dragged with the mouse.</summary>
		public bool IsDragging {
			get { return (bool)this.GetValue(IsDraggingProperty); }
			private set { this.SetValue(IsDraggingPropertyKey, value); }
		}

		/// <summary>Gets or sets a value indicating whether the pointer still animates to new values while it is dragged.</summary>
		public bool IsDraggingAnimated {
			get { return (bool)this.GetValue(IsDraggingAnimatedProperty); }
			set { this.SetValue(IsDraggingAnimatedProperty, value); }
		}

		/// <summary>Gets or sets the size of the pointer across the scale direction.</summary>
		public Unit PointerAscent {
			get { return (Unit)this.GetValue(PointerAscentProperty); }
			set { this.SetValue(PointerAscentProperty, value); }
		}

		/// <summary>Gets or sets the size of the pointer along the scale direction.</summary>
		public Unit PointerExtent {
			get { return (Unit)this.GetValue(PointerExtentProperty); }
			set { this.SetValue(PointerExtentProperty, value); }
		}

		/// <summary>Gets or sets the distance between the pointer and the scale bar.</summary>
		public Unit ScaleOffset {
			get { return (Unit)this.GetValue(ScaleOffsetProperty); }
			set { this.SetValue(ScaleOffsetProperty, value); }
		}

		/// <summary>Gets or sets where the pointer is placed relative to the scale bar.</summary>
		public ScalePlacement ScalePlacement {
			get { return (ScalePlacement)this.GetValue(ScalePlacementProperty); }
			set { this.SetValue(ScalePlacementProperty, value); }
		}

		/// <summary>Gets or sets the value the pointer points to.</summary>
		public double Value {
			get { return (double)this.GetValue(ValueProperty); }
			set { this.SetValue(ValueProperty, value); }
		}

		/// <summary>Gets the lowest value of the tick set.</summary>
		public double Minimum {
			get { return (double)this.GetValue(TickSetBase.MinimumProperty); }
		}

		/// <summary>Gets the highest value of the tick set.</summary>
		public double Maximum {
			get { return (double)this.GetValue(TickSetBase.MaximumProperty); }
		}

		/// <summary>Gets a value indicating whether the tick set is reversed.</summary>
		protected bool IsReversed {
			get { return (bool)this.GetValue(TickSetBase.IsReversedProperty); }
		}

		/// <summary>Gets a value indicating whether the tick set is logarithmic.</summary>
		protected bool IsLogarithmic {
			get { return (bool)this.GetValue(TickSetBase.IsLogarithmicProperty); }
		}

		/// <summary>Gets the logarithmic base of the tick set.</summary>
		protected double LogarithmicBase {
			get { return (double)this.GetValue(TickSetBase.LogarithmicBaseProperty); }
		}

		/// <summary>Gets the value the pointer moves to: <see cref="Value"/> kept within the tick set's range.</summary>
		protected double ThrottledValue {
			get {
				double value = this.Value;
				double minimum = Math.Min(this.Minimum, this.Maximum);
				double maximum = Math.Max(this.Minimum, this.Maximum);
				if (double.IsNaN(value)) return minimum;
				return Math.Max(minimum, Math.Min(maximum, value));
			}
		}
	}
}
