using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Collections.Generic;

using QuaneniaSoftware.Windows; // Version 10.2
using QuaneniaSoftware.Windows.Data;

namespace QuaneniaSoftware.Windows.Controls.Gauge {
	
	/// <summary>
	/// Returns the maximum of double values in a single value binding.
	/// </summary>
	[ValueConversion(typeof(double), typeof(double))]
	public class DoubleMaximumConverter : DependencyObject, IValueConverter {

		// Statics
		/// <summary>Identifies the <see cref="ValueCount" /> dependency property.</summary>
		public static readonly DependencyProperty ValueCountProperty = DoubleAverageConverter.ValueCountProperty.AddOwner(typeof(DoubleMaximumConverter), new FrameworkPropertyMetadata(new PropertyChangedCallback(DoubleMaximumConverter.OnValueCountChanged)));
		// End Statics

		/// <summary>
		/// Called when the value of <see cref="ValueCountProperty" /> has changed.
		/// </summary>
		/// <param name="d">The dependency object.</param>
		/// <param name="e">The <see cref="DependencyPropertyChangedEventArgs" /> instance containing the event data.</param>
		private static void OnValueCountChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			DoubleMaximumConverter converter = (DoubleMaximumConverter)d;
			
			if ((int)DoubleMaximumConverter.ValueCountProperty.DefaultMetadata.DefaultValue == converter.ValueCount) {
				// Constant moving maximum
				converter.queue = null;
			}
			else {
				// Cumulative moving maximum
				converter.maximum = double.MinValue;
			}
		}

		private double maximum = double.MinValue;
		private Queue<double> queue;
		
		/// <summary>
		/// Gets or sets the value count in the running maximum.
		/// </summary>
		public int ValueCount {
			get { return (int)GetValue(DoubleMaximumConverter.ValueCountProperty); }
			set { SetValue(DoubleMaximumConverter.ValueCountProperty, value); }
		}

		/// <summary>
		/// Converts a value. 
		/// </summary>
		/// <param name="value">The value produced by the binding source.</param>
		/// <param name="targetType">The type of the binding target property.</param>
		/// <param name="parameter">The converter parameter to use.</param>
		/// <param name="culture">The culture to use in the converter.</param>
		/// <returns>A converted value. If the method returns null, the valid null value is used.</returns>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			if (!(value is double)) throw new ArgumentException();

			if ((int)DoubleMaximumConverter.ValueCountProperty.DefaultMetadata.DefaultValue == this.ValueCount) {
				// Cumulative moving maximum
				this.maximum = Math.Max((double)value, this.maximum);
				return this.maximum;
			}
			else {
				if (this.queue == null) this.queue = new Queue<double>(this.ValueCount);

				this.queue.Enqueue((double)value);

				while (this.queue.Count > this.ValueCount) this.queue.Dequeue();

				if (this.queue.Count == 0) return 0d;

				double maximum = double.MinValue;
				foreach (double queuedValue in this.queue) maximum = Math.Max(queuedValue, maximum);
				return maximum;
			}
		}

		/// <summary>
		/// Converts a value. 
		/// </summary>
		/// <param name="value">The value that is produced by the binding target.</param>
		/// <param name="targetType">The type to convert to.</param>
		/// <param name="parameter">The converter parameter to use.</param>
		/// <param name="culture">The culture to use in the converter.</param>
		/// <returns>A converted value. If the method returns null, the valid null value is used.</returns>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			throw new NotImplementedException();
		}
	}
}
