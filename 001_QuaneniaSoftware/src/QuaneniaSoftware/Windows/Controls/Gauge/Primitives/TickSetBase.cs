using System;
using System.ComponentModel;
using System.Windows;

namespace QuaneniaSoftware.Windows.Controls.Gauge.Primitives {
	/// <summary>
	/// Represents the base class for a tick set: the range, direction and intervals that its ticks,
	/// ranges and pointers inherit.
	/// </summary>
	[DesignTimeVisible(false)]
	public abstract class TickSetBase : GaugeElement {

		/// <summary>Identifies the <see cref="Minimum"/> dependency property, inherited by the tick set's children.</summary>
		public static readonly DependencyProperty MinimumProperty = DependencyProperty.RegisterAttached("Minimum", typeof(double), typeof(TickSetBase), new FrameworkPropertyMetadata(0d, FrameworkPropertyMetadataOptions.Inherits | FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>Identifies the <see cref="Maximum"/> dependency property, inherited by the tick set's children.</summary>
		public static readonly DependencyProperty MaximumProperty = DependencyProperty.RegisterAttached("Maximum", typeof(double), typeof(TickSetBase), new FrameworkPropertyMetadata(100d, FrameworkPropertyMetadataOptions.Inherits | FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>Identifies the <see cref="IsReversed"/> dependency property, inherited by the tick set's children.</summary>
		public static readonly DependencyProperty IsReversedProperty = DependencyProperty.RegisterAttached("IsReversed", typeof(bool), typeof(TickSetBase), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits | FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>Identifies the <see cref="IsLogarithmic"/> dependency property, inherited by the tick set's children.</summary>
		public static readonly DependencyProperty IsLogarithmicProperty = DependencyProperty.RegisterAttached("IsLogarithmic", typeof(bool), typeof(TickSetBase), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits | FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>Identifies the <see cref="LogarithmicBase"/> dependency property, inherited by the tick set's children.</summary>
		public static readonly DependencyProperty LogarithmicBaseProperty = DependencyProperty.RegisterAttached("LogarithmicBase", typeof(double), typeof(TickSetBase), new FrameworkPropertyMetadata(10d, FrameworkPropertyMetadataOptions.Inherits | FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>Identifies the <see cref="MajorInterval"/> dependency property, inherited by the tick set's children.</summary>
		public static readonly DependencyProperty MajorIntervalProperty = DependencyProperty.RegisterAttached("MajorInterval", typeof(double), typeof(TickSetBase), new FrameworkPropertyMetadata(10d, FrameworkPropertyMetadataOptions.Inherits | FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>Identifies the <see cref="MajorIntervalType"/> dependency property, inherited by the tick set's children.</summary>
		public static readonly DependencyProperty MajorIntervalTypeProperty = DependencyProperty.RegisterAttached("MajorIntervalType", typeof(IntervalType), typeof(TickSetBase), new FrameworkPropertyMetadata(IntervalType.Default, FrameworkPropertyMetadataOptions.Inherits | FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>Identifies the <see cref="MinorInterval"/> dependency property, inherited by the tick set's children.</summary>
		public static readonly DependencyProperty MinorIntervalProperty = DependencyProperty.RegisterAttached("MinorInterval", typeof(double), typeof(TickSetBase), new FrameworkPropertyMetadata(2d, FrameworkPropertyMetadataOptions.Inherits | FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>Identifies the <see cref="MinorIntervalType"/> dependency property, inherited by the tick set's children.</summary>
		public static readonly DependencyProperty MinorIntervalTypeProperty = DependencyProperty.RegisterAttached("MinorIntervalType", typeof(IntervalType), typeof(TickSetBase), new FrameworkPropertyMetadata(IntervalType.Default, FrameworkPropertyMetadataOptions.Inherits | FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>Identifies the <see cref="IntervalOrigin"/> dependency property, inherited by the tick set's children.</summary>
		public static readonly DependencyProperty IntervalOriginProperty = DependencyProperty.RegisterAttached("IntervalOrigin", typeof(IntervalOrigin), typeof(TickSetBase), new FrameworkPropertyMetadata(IntervalOrigin.Minimum, FrameworkPropertyMetadataOptions.Inherits | FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>Gets or sets the lowest value of the tick set.</summary>
		public double Minimum {
			get { return (double)this.GetValue(MinimumProperty); }
			set { this.SetValue(MinimumProperty, value); }
		}

		/// <summary>Gets or sets the highest value of the tick set.</summary>
		public double Maximum {
			get { return (double)this.GetValue(MaximumProperty); }
			set { this.SetValue(MaximumProperty, value); }
		}

		/// <summary>Gets or sets a value indicating whether the values run from the end of the scale to its start.</summary>
		public bool IsReversed {
			get { return (bool)this.GetValue(IsReversedProperty); }
			set { this.SetValue(IsReversedProperty, value); }
		}

		/// <summary>Gets or sets a value indicating whether the values are placed logarithmically.</summary>
		public bool IsLogarithmic {
			get { return (bool)this.GetValue(IsLogarithmicProperty); }
			set { this.SetValue(IsLogarithmicProperty, value); }
		}

		/// <summary>Gets or sets the base of a logarithmic tick set.</summary>
		public double LogarithmicBase {
			get { return (double)this.GetValue(LogarithmicBaseProperty); }
			set { this.SetValue(LogarithmicBaseProperty, value); }
		}

		/// <summary>Gets or sets the interval between major ticks.</summary>
		public double MajorInterval {
			get { return (double)this.GetValue(MajorIntervalProperty); }
			set { this.SetValue(MajorIntervalProperty, value); }
		}

		/// <summary>Gets or sets how the major interval is walked.</summary>
		public IntervalType MajorIntervalType {
			get { return (IntervalType)this.GetValue(MajorIntervalTypeProperty); }
			set { this.SetValue(MajorIntervalTypeProperty, value); }
		}

		/// <summary>Gets or sets the interval between minor ticks.</summary>
		public double MinorInterval {
			get { return (double)this.GetValue(MinorIntervalProperty); }
			set { this.SetValue(MinorIntervalProperty, value); }
		}

		/// <summary>Gets or sets how the minor interval is walked.</summary>
		public IntervalType MinorIntervalType {
			get { return (IntervalType)this.GetValue(MinorIntervalTypeProperty); }
			set { this.SetValue(MinorIntervalTypeProperty, value); }
		}

		/// <summary>Gets or sets where the intervals start counting.</summary>
		public IntervalOrigin IntervalOrigin {
			get { return (IntervalOrigin)this.GetValue(IntervalOriginProperty); }
			set { this.SetValue(IntervalOriginProperty, value); }
		}
	}
}
