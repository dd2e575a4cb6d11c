using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Media;
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Gauge {
	/// <summary>
	/// Represents the major tickmarks of a <see cref="LinearTickSet"/>, drawn at each major interval.
	/// </summary>
	[DesignTimeVisible(false)]
	public class LinearTickMarkMajor : LinearTickMarkBase {

		/// <summary>Identifies the <see cref="EndValue"/> dependency property.</summary>
		public static readonly DependencyProperty EndValueProperty = RangeBase.EndValueProperty.AddOwner(typeof(LinearTickMarkMajor), new FrameworkPropertyMetadata(double.NaN, FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>Identifies the <see cref="MaximumTickVisibility"/> dependency property.</summary>
		public static readonly DependencyProperty MaximumTickVisibilityProperty = DependencyProperty.Register("MaximumTickVisibility", typeof(TickVisibility), typeof(LinearTickMarkMajor), new FrameworkPropertyMetadata(TickVisibility.Always, FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>Identifies the <see cref="MinimumTickVisibility"/> dependency property.</summary>
		public static readonly DependencyProperty MinimumTickVisibilityProperty = DependencyProperty.Register("MinimumTickVisibility", typeof(TickVisibility), typeof(LinearTickMarkMajor), new FrameworkPropertyMetadata(TickVisibility.Always, FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>Identifies the <see cref="SkipValues"/> dependency property.</summary>
		public static readonly DependencyProperty SkipValuesProperty = DependencyProperty.Register("SkipValues", typeof(DoubleCollection), typeof(LinearTickMarkMajor), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>Identifies the <see cref="StartValue"/> dependency property.</summary>
		public static readonly DependencyProperty StartValueProperty = RangeBase.StartValueProperty.AddOwner(typeof(LinearTickMarkMajor), new FrameworkPropertyMetadata(double.NaN, FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>Gets or sets the highest value that receives a tick.</summary>
		public double EndValue {
			get { return (double)this.GetValue(EndValueProperty); }
			set { this.SetValue(EndValueProperty, value); }
		}

		/// <summary>
		/// Gets the values at which major tickmarks are drawn.
		/// </summary>
		protected override DoubleCollection GetValues() {
			return GetMajorTickValues(this.StartValue, this.EndValue, this.SkipValues, this.MaximumTickVisibility, this.MinimumTickVisibility);
		}

		/// <summary>Gets or sets when the tick at the maximum is drawn.</summary>
		public TickVisibility MaximumTickVisibility {
			get { return (TickVisibility)this.GetValue(MaximumTickVisibilityProperty); }
			set { this.SetValue(MaximumTickVisibilityProperty, value); }
		}

		/// <summary>Gets or sets when the tick at the minimum is drawn.</summary>
		public TickVisibility MinimumTickVisibility {
			get { return (TickVisibility)this.GetValue(MinimumTickVisibilityProperty); }
			set { this.SetValue(MinimumTickVisibilityProperty, value); }
		}

		/// <summary>Gets or sets values that receive no tick.</summary>
		[SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		public DoubleCollection SkipValues {
			get { return (DoubleCollection)this.GetValue(SkipValuesProperty); }
			set { this.SetValue(SkipValuesProperty, value); }
		}

		/// <summary>Gets or sets the lowest value that receives a tick.</summary>
		public double StartValue {
			get { return (double)this.GetValue(StartValueProperty); }
			set { this.SetValue(StartValueProperty, value); }
		}
	}
}
