using System.Windows;
using System;
using System.Windows.Controls;
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;
using System.Windows.Media;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Windows.Controls.Gauge {
	/// <summary>
	/// Displays a standard label for a tick to be displayed on a major tick set.
	/// </summary>
	[DesignTimeVisible(false)]
	public class LinearTickLabelMajor : LinearTickLabelBase {

		/// <summary>
		/// Identifies the <see cref="EndValue"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty EndValueProperty = RangeBase.EndValueProperty.AddOwner(typeof(LinearTickLabelMajor), new FrameworkPropertyMetadata(Double.NaN, FrameworkPropertyMetadataOptions.AffectsRender));
		/// <summary>
		/// Identifies the <see cref="MaximumTickVisibility"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MaximumTickVisibilityProperty = LinearTickMarkMajor.MaximumTickVisibilityProperty.AddOwner(typeof(LinearTickLabelMajor), new FrameworkPropertyMetadata(TickVisibility.Always, FrameworkPropertyMetadataOptions.AffectsRender));
		/// <summary>
		/// Identifies the <see cref="MinimumTickVisibility"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MinimumTickVisibilityProperty = LinearTickMarkMajor.MinimumTickVisibilityProperty.AddOwner(typeof(LinearTickLabelMajor), new FrameworkPropertyMetadata(TickVisibility.Always, FrameworkPropertyMetadataOptions.AffectsRender));
		/// <summary>
		/// Identifies the <see cref="SkipValues"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SkipValuesProperty = LinearTickMarkMajor.SkipValuesProperty.AddOwner(typeof(LinearTickLabelMajor), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
		/// <summary>
		/// Identifies the <see cref="StartValue"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty StartValueProperty = RangeBase.StartValueProperty.AddOwner(typeof(LinearTickLabelMajor), new FrameworkPropertyMetadata(Double.NaN, FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>
		/// Gets or sets the end value in the range bounded by the scale.
		/// </summary>
		/// <value>The end value in the range bounded by the scale.</value>
		public double EndValue {
			get { return (double)GetValue(EndValueProperty); }
			set { SetValue(EndValueProperty, value); }
		}

		/// <summary>
		/// Returns the values for which the label should be rendered.
		/// </summary>
		/// <returns>A double collection containing the values.</returns>
		protected override DoubleCollection GetValues() {
			return GetMajorTickValues(this.StartValue, this.EndValue, this.SkipValues, this.MaximumTickVisibility, this.MinimumTickVisibility);
		}

		/// <summary>
		/// Gets or sets the visibility of tick at the maximum value.
		/// </summary>
		/// <value>The visibility of tick at the maximum value.</value>
		public TickVisibility MaximumTickVisibility {
			get { return (TickVisibility)GetValue(MaximumTickVisibilityProperty); }
			set { SetValue(MaximumTickVisibilityProperty, value); }
		}
		
		/// <summary>
		/// Gets or sets the visibility of tick at the minimum value.
		/// </summary>
		/// <value>The visibility of tick at the minimum value.</value>
		public TickVisibility MinimumTickVisibility {
			get { return (TickVisibility)GetValue(MinimumTickVisibilityProperty); }
			set { SetValue(MinimumTickVisibilityProperty, value); }
		}

		/// <summary>
		/// Gets or sets the collection of values on which the ticks and labels should be skipped.
		/// </summary>
		/// <value>The collection of values on which the ticks and labels should be skipped.</value>
		[SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		public DoubleCollection SkipValues {
			get { return (DoubleCollection)GetValue(SkipValuesProperty); }
			set { SetValue(SkipValuesProperty, value); }
		}

		/// <summary>
		/// Gets or sets the start value in the range bounded by the scale.
		/// </summary>
		/// <value>The start value in the range bounded by the scale.</value>
		public double StartValue {
			get { return (double)GetValue(StartValueProperty); }
			set { SetValue(StartValueProperty, value); }
		}
	}
}
