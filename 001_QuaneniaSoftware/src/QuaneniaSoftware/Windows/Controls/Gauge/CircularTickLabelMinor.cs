using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Gauge {
	/// <summary>
	/// Represents a <see cref="Label"/> on a <see cref="CircularScale"/> that is used to mark specific minor tick values.
	/// </summary>
	[DesignTimeVisible(false)]
	public class CircularTickLabelMinor : CircularTickLabelBase {

		/// <summary>
		/// Identifies the <see cref="EndValue"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty EndValueProperty = QuaneniaSoftware.Windows.Controls.Gauge.Primitives.RangeBase.EndValueProperty.AddOwner(typeof(CircularTickLabelMinor), new FrameworkPropertyMetadata(double.NaN, FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>
		/// Identifies the <see cref="SkipValues"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SkipValuesProperty = CircularTickMarkMajor.SkipValuesProperty.AddOwner(typeof(CircularTickLabelMinor), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>
		/// Identifies the <see cref="StartValue"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty StartValueProperty = QuaneniaSoftware.Windows.Controls.Gauge.Primitives.RangeBase.StartValueProperty.AddOwner(typeof(CircularTickLabelMinor), new FrameworkPropertyMetadata(double.NaN, FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>
		/// Gets or sets the end value.
		/// </summary>
		public double EndValue {
			get { return (double)this.GetValue(EndValueProperty); }
			set { this.SetValue(EndValueProperty, value); }
		}

		/// <summary>
		/// When overridden in a derived class, returns the values to be represented by tick labels.
		/// </summary>
		/// <returns>A collection of values.</returns>
		protected override System.Windows.Media.DoubleCollection GetValues() {
			return this.GetTickValues(this.StartValue, this.EndValue, this.SkipValues);
		}

		/// <summary>
		/// Gets or sets the skip values.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		public DoubleCollection SkipValues {
			get { return (DoubleCollection)this.GetValue(SkipValuesProperty); }
			set { this.SetValue(SkipValuesProperty, value); }
		}

		/// <summary>
		/// Gets or sets the start value.
		/// </summary>
		public double StartValue {
			get { return (double)this.GetValue(StartValueProperty); }
			set { this.SetValue(StartValueProperty, value); }
		}

	}
}
