using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Gauge
{
	/// <summary>
	/// Represents a control that displays values on a straight, horizontal or vertical scale.
	/// </summary>
	[ContentProperty("Scales")]
	public class LinearGauge : RectangularGaugeBase
	{
		/// <summary>
		/// Identifies the <see cref="Orientation"/> dependency property, which the gauge's scales, ticks and pointers inherit.
		/// </summary>
		public static readonly DependencyProperty OrientationProperty = DependencyProperty.RegisterAttached("Orientation", typeof(Orientation), typeof(LinearGauge), new FrameworkPropertyMetadata(Orientation.Horizontal, FrameworkPropertyMetadataOptions.Inherits | FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsRender));

		private LinearScaleCollection scales;

		/// <summary>
		/// Initializes a new instance of the <see cref="LinearGauge"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public LinearGauge()
			: base()
		{
			this.scales = new LinearScaleCollection(this);
		}

		/// <summary>
		/// Positions the child scales over the whole gauge.
		/// </summary>
		/// <param name="finalSize">The final area within the parent that the control should use to arrange itself and its children.</param>
		protected override Size ArrangeOverride(Size finalSize)
		{
			foreach (LinearScale scale in this.Scales)
			{
				if (scale != null)
					scale.Arrange(new Rect(this.GetLocation(scale, finalSize), finalSize));
			}
			return base.ArrangeOverride(finalSize);
		}

		/// <summary>
		/// Returns an enumerator to the logical children of the element.
		/// </summary>
		protected override IEnumerator LogicalChildren
		{
			get { return LogicalTreeHelperExtended.Merge(base.LogicalChildren, this.Scales); }
		}

		/// <summary>
		/// Measures the child scales.
		/// </summary>
		/// <param name="availableSize">The available size to use for measuring the control.</param>
		protected override Size MeasureOverride(Size availableSize)
		{
			foreach (LinearScale scale in this.Scales)
			{
				scale.Measure(availableSize);
			}
			return base.MeasureOverride(availableSize);
		}

		/// <summary>
		/// Gets or sets whether the scales run horizontally or vertically.
		/// </summary>
		public Orientation Orientation
		{
			get { return (Orientation)this.GetValue(OrientationProperty); }
			set { this.SetValue(OrientationProperty, value); }
		}

		/// <summary>
		/// Gets the collection of scales hosted by the <see cref="LinearGauge"/>.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public LinearScaleCollection Scales
		{
			get { return this.scales; }
		}
	}
}
