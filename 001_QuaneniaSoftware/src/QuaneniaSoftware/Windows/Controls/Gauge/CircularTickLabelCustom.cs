using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Gauge {
	/// <summary>
	/// Represents a custom <see cref="Label"/> on a <see cref="CircularScale"/>.
	/// </summary>
	[DesignTimeVisible(false)]
	public class CircularTickLabelCustom : CircularTickLabelBase {

		/// <summary>
		/// Identifies the <see cref="Text"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TextProperty = TextBlock.TextProperty.AddOwner(typeof(CircularTickLabelCustom), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>
		/// Identifies the <see cref="Value"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ValueProperty = PointerBase.ValueProperty.AddOwner(typeof(CircularTickLabelCustom), new FrameworkPropertyMetadata(0d, FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>
		/// When overridden in a derived class, returns the values to be represented by tick labels.
		/// </summary>
		/// <returns>A collection of values.</returns>
		protected override DoubleCollection GetValues() {
			return new DoubleCollection() { this.Value };
		}

		/// <summary>
		/// Returns the value portion of the tick label text for a given tick <paramref name="value"/>.
		/// </summary>
		/// <param name="value">The tick value.</param>
		/// <returns>The tick label text.</returns>
		protected override string GetValueText(double value) {
			var text = this.Text;
			if ((this.Value == value) && (text != null)) return text;
			return base.GetValueText(value);
		}

		/// <summary>
		/// Gets or sets the text.
		/// </summary>
		[Localizability(LocalizationCategory.Title)]
		public string Text {
			get { return (string)this.GetValue(TextProperty); }
			set { this.SetValue(TextProperty, value); }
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
