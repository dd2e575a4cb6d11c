using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Collections.Generic;

using QuaneniaSoftware.Windows; // Version 10.2
using QuaneniaSoftware.Windows.Data;

namespace QuaneniaSoftware.Windows.Controls.Gauge {
	
	/// <summary>
	/// Returns the average of double values in a single value binding.
	/// </summary>
	[ValueConversion(typeof(double), typeof(double))]
	public class DoubleAverageConverter : DependencyObject, IValueConverter {

		// Statics
		/// <summary>Identifies the <see cref="ValueCount" /> dependency property.</summary>
		public static readonly DependencyProperty ValueCountProperty = DependencyProperty.Register("ValueCount", typeof(int), typeof(DoubleAverageConverter), new FrameworkPropertyMetadata(-1, new PropertyChangedCallback(DoubleAverageConverter.OnValueCountChanged)), new ValidateValueCallback(DoubleAverageConverter.ValidateValueCount));
		// End Statics

		/// <summary>
		/// Called when the value of <see cref="ValueCountProperty" /> has changed.
		/// </summary>
		/// <param name="d">The dependency object.</param>
		/// <param name="e">The <see cref="DependencyPropertyChangedEventArgs" /> instance containing the event data.</param>
		private static void OnValueCountChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			DoubleAverageConverter converter = (DoubleAverageConverter)d;
			
			if ((int)DoubleAverageConverter.ValueCountProperty.DefaultMetadata.DefaultValue == converter.ValueCount) {
				// Constant moving average
				converter.queue = null;
			}
			else {
				// Cumulative moving average
				converter.average = 0;
				converter.count = 0;
			}
		}

		/// <summary>
		/// Validates a value of <see cref="ValueCountProperty" />.
		/// </summary>
		/// <param name="value">The value to validate.</param>
		/// <returns><c>true</c> if the value is valid; otherwise, <c>false</c>.</returns>
		private static bool ValidateValueCount(object value) {
			return ValidationHelper.ValidateInt32IsBetweenInclusive(value, -1, int.MaxValue);
		}

		private double average = 0;
		private int count = 0;
		private Queue<double> queue;
		
		/// <summary>
		/// Gets or sets the value count in the running average.
		/// </summary>
		public int ValueCount {
			get { return (int)GetValue(DoubleAverageConverter.ValueCountProperty); }
			set { SetValue(DoubleAverageConverter.ValueCountProperty, value); }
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

			if ((int)DoubleAverageConverter.ValueCountProperty.DefaultMetadata.DefaultValue == this.ValueCount) {
				// Cumulative moving average
				return this.average += ((double)value - this.average)/(++this.count);
			}
			else {
				if (this.queue == null) this.queue = new Queue<double>(this.ValueCount);

				this.queue.Enqueue((double)value);

				while (this.queue.Count > this.ValueCount) this.queue.Dequeue();

				if (this.queue.Count == 0) return 0d;

				double total = 0;
				foreach (double queuedValue in this.queue) total += queuedValue;
				return total/this.queue.Count;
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
