using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;

namespace QuaneniaSoftware.Windows.Controls.Gauge {
	/// <summary>
	/// Represents a custom <see cref="Shape"/> on a <see cref="CircularScale"/>.
	/// </summary>
	[DesignTimeVisible(false)]
	public class CircularTickMarkCustom : CircularTickMarkBase {

		/// <summary>
		/// Identifies the <see cref="Value"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ValueProperty = PointerBase.ValueProperty.AddOwner(typeof(CircularTickMarkCustom), new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>
		/// When overridden in a derived class, returns the values to be represented by tick marks.
		/// </summary>
		/// <returns>A collection of values.</returns>
		protected override DoubleCollection GetValues() {
			return new DoubleCollection() { this.Value };
		}

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods")]
		public double Value {
			get { return (double)this.GetValue(ValueProperty); }
			set { this.SetValue(ValueProperty, value); }
		}
	}
}
