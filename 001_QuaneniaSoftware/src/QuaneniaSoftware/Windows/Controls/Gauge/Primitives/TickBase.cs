using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Gauge.Primitives {
	/// <summary>
	/// Represents the base class for tick marks and tick labels. The range, direction and intervals are
	/// inherited from the parent <see cref="TickSetBase"/>.
	/// </summary>
	[DesignTimeVisible(false)]
	public abstract class TickBase : GaugeElement {

		/// <summary>Identifies the <see cref="Angle"/> dependency property.</summary>
		public static readonly DependencyProperty AngleProperty = DependencyProperty.Register("Angle", typeof(double), typeof(TickBase), new FrameworkPropertyMetadata(0d, FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>Identifies the <see cref="BorderBrush"/> dependency property.</summary>
		public static readonly DependencyProperty BorderBrushProperty = ScaleBase.BorderBrushProperty.AddOwner(typeof(TickBase), new FrameworkPropertyMetadata(Brushes.Black, FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>Identifies the <see cref="BorderDashStyle"/> dependency property.</summary>
		public static readonly DependencyProperty BorderDashStyleProperty = ScaleBase.BorderDashStyleProperty.AddOwner(typeof(TickBase), new FrameworkPropertyMetadata(DashStyles.Solid, FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>Identifies the <see cref="BorderWidth"/> dependency property.</summary>
		public static readonly DependencyProperty BorderWidthProperty = ScaleBase.BorderWidthProperty.AddOwner(typeof(TickBase), new FrameworkPropertyMetadata(0d, FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>Identifies the <see cref="HasDropShadow"/> dependency property.</summary>
		public static readonly DependencyProperty HasDropShadowProperty = ToolTipService.HasDropShadowProperty.AddOwner(typeof(TickBase), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>Identifies the <see cref="ScaleOffset"/> dependency property.</summary>
		public static readonly DependencyProperty ScaleOffsetProperty = DependencyProperty.Register("ScaleOffset", typeof(Unit), typeof(TickBase), new FrameworkPropertyMetadata(Unit.Pixel(0), FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>Identifies the <see cref="ScalePlacement"/> dependency property.</summary>
		public static readonly DependencyProperty ScalePlacementProperty = DependencyProperty.Register("ScalePlacement", typeof(ScalePlacement), typeof(TickBase), new FrameworkPropertyMetadata(ScalePlacement.Inside, FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>
		/// Initializes the <see cref="TickBase"/> class.
		/// </summary>
		static TickBase() {
			// A tick redraws when a value it inherits from its tick set or scale changes
			FrameworkPropertyMetadataOptions affectsRender = FrameworkPropertyMetadataOptions.AffectsRender;
			TickSetBase.MinimumProperty.OverrideMetadata(typeof(TickBase), new FrameworkPropertyMetadata(0d, affectsRender));
			TickSetBase.MaximumProperty.OverrideMetadata(typeof(TickBase), new FrameworkPropertyMetadata(100d, affectsRender));
			TickSetBase.IsReversedProperty.OverrideMetadata(typeof(TickBase), new FrameworkPropertyMetadata(false, affectsRender));
			TickSetBase.IsLogarithmicProperty.OverrideMetadata(typeof(TickBase), new FrameworkPropertyMetadata(false, affectsRender));
			TickSetBase.LogarithmicBaseProperty.OverrideMetadata(typeof(TickBase), new FrameworkPropertyMetadata(10d, affectsRender));
			TickSetBase.MajorIntervalProperty.OverrideMetadata(typeof(TickBase), new FrameworkPropertyMetadata(10d, affectsRender));
			TickSetBase.MajorIntervalTypeProperty.OverrideMetadata(typeof(TickBase), new FrameworkPropertyMetadata(IntervalType.Default, affectsRender));
			TickSetBase.MinorIntervalProperty.OverrideMetadata(typeof(TickBase), new FrameworkPropertyMetadata(2d, affectsRender));
			TickSetBase.MinorIntervalTypeProperty.OverrideMetadata(typeof(TickBase), new FrameworkPropertyMetadata(IntervalType.Default, affectsRender));
			TickSetBase.IntervalOriginProperty.OverrideMetadata(typeof(TickBase), new FrameworkPropertyMetadata(IntervalOrigin.Minimum, affectsRender));
			ScaleBase.BarExtentProperty.OverrideMetadata(typeof(TickBase), new FrameworkPropertyMetadata(Unit.Percentage(90), affectsRender));
		}

		/// <summary>Gets or sets the angle, in degrees, by which the tick's content is turned.</summary>
		public double Angle {
			get { return (double)this.GetValue(AngleProperty); }
			set { this.SetValue(AngleProperty, value); }
		}

		/// <summary>Gets or sets the <see cref="Brush"/> of the tick's border.</summary>
		public Brush BorderBrush {
			get { return (Brush)this.GetValue(BorderBrushProperty); }
			set { this.SetValue(BorderBrushProperty, value); }
		}

		/// <summary>Gets or sets the <see cref="DashStyle"/> of the tick's border.</summary>
		public DashStyle BorderDashStyle {
			get { return (DashStyle)this.GetValue(BorderDashStyleProperty); }
			set { this.SetValue(BorderDashStyleProperty, value); }
		}

		/// <summary>Gets or sets the width of the tick's border.</summary>
		public double BorderWidth {
			get { return (double)this.GetValue(BorderWidthProperty); }
			set { this.SetValue(BorderWidthProperty, value); }
		}

		/// <summary>Gets or sets a value indicating whether the tick casts a shadow.</summary>
		public bool HasDropShadow {
			get { return (bool)this.GetValue(HasDropShadowProperty); }
			set { this.SetValue(HasDropShadowProperty, value); }
		}

		/// <summary>Gets or sets the distance between the tick and the scale bar.</summary>
		public Unit ScaleOffset {
			get { return (Unit)this.GetValue(ScaleOffsetProperty); }
			set { this.SetValue(ScaleOffsetProperty, value); }
		}

		/// <summary>Gets or sets where the tick is placed relative to the scale bar.</summary>
		public ScalePlacement ScalePlacement {
			get { return (ScalePlacement)this.GetValue(ScalePlacementProperty); }
			set { this.SetValue(ScalePlacementProperty, value); }
		}

		/// <summary>Gets the lowest value of the tick set.</summary>
		protected double Minimum {
			get { return (double)this.GetValue(TickSetBase.MinimumProperty); }
		}

		/// <summary>Gets the highest value of the tick set.</summary>
		protected double Maximum {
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

		/// <summary>Gets the major interval of the tick set.</summary>
		protected double MajorInterval {
			get { return (double)this.GetValue(TickSetBase.MajorIntervalProperty); }
		}

		/// <summary>Gets the major interval type of the tick set.</summary>
		protected IntervalType MajorIntervalType {
			get { return (IntervalType)this.GetValue(TickSetBase.MajorIntervalTypeProperty); }
		}

		/// <summary>Gets the minor interval of the tick set.</summary>
		protected double MinorInterval {
			get { return (double)this.GetValue(TickSetBase.MinorIntervalProperty); }
		}

		/// <summary>Gets the minor interval type of the tick set.</summary>
		protected IntervalType MinorIntervalType {
			get { return (IntervalType)this.GetValue(TickSetBase.MinorIntervalTypeProperty); }
		}

		/// <summary>Gets the interval origin of the tick set.</summary>
		protected IntervalOrigin IntervalOrigin {
			get { return (IntervalOrigin)this.GetValue(TickSetBase.IntervalOriginProperty); }
		}
	}
}
