using System.Windows;
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;
using System.Windows.Media;
using System.Windows.Controls;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Windows.Controls.Gauge {
	/// <summary>
	/// Displays a standard label for a tick to be displayed on a custom tick set.
	/// </summary>
	[DesignTimeVisible(false)]
	public class LinearTickLabelCustom : LinearTickLabelBase {

		/// <summary>
		/// Identifies the <see cref="Text"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TextProperty = TextBlock.TextProperty.AddOwner(typeof(LinearTickLabelCustom), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
		/// <summary>
		/// Identifies the <see cref="Value"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ValueProperty = PointerBase.ValueProperty.AddOwner(typeof(LinearTickLabelCustom), new FrameworkPropertyMetadata((double)0, FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>
		/// Returns the values for which the label should be rendered.
		/// </summary>
		/// <returns>A double collection containing the values.</returns>
		protected override DoubleCollection GetValues() {
			DoubleCollection doubleCollection = new DoubleCollection();
			doubleCollection.Add(this.Value);
			return doubleCollection;
		}

		/// <summary>
		/// Returns the formatted text given the value.
		/// </summary>
		/// <param name="value">The value of the label.</param>
		/// <returns>A formatted string.</returns>
		protected override string GetValueText(double value) {
			if (value == Value) {
				string str = this.Text;
				if (str != null) {
					return str;
				}
			}

			return base.GetValueText(value);
		}

		/// <summary>
		/// Gets or sets the custom text for the label.
		/// </summary>
		/// <value>The custom text for the label.</value>
		[Localizability(LocalizationCategory.Title)]
		public string Text {
			get { return (string)GetValue(TextProperty); }
			set { SetValue(TextProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value for the label.
		/// </summary>
		/// <value>The value for the label.</value>
		[SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods")]
		public double Value {
			get { return (double)GetValue(ValueProperty); }
			set { SetValue(ValueProperty, value); }
		}
	}
}
