using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace QuaneniaSoftware.Windows.Controls.Gauge
{
	/// <summary>
	/// Provides functionality to convert a <see cref="Boolean"/> into a <see cref="LedState"/>.
	/// </summary>
	public class BooleanToLedStateConverter : IValueConverter
	{
		private LedState falseState;
		private LedState trueState;
		
		/// <summary>
		/// Modifies the source data before passing it to the target for display in the UI.
		/// </summary>
		/// <param name="value">The source data being passed to the target.</param>
		/// <param name="targetType">The <see cref="Type">type</see> of binding target property.</param>
		/// <param name="parameter">The converter parameter to use.</param>
		/// <param name="culture">The culture to use in the converter.</param>
		/// <returns>
		/// The value to be passed to the target dependency property.
		/// </returns>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if ((value is bool) || (value is bool?) || ((value != null) && (value.GetType() == typeof(bool))))
			{
				bool? isChecked = (bool?) value;
				if ((isChecked.HasValue) && isChecked.Value)
					return this.TrueState;
			}

			return this.FalseState;
		}
		
		/// <summary>
		/// Modifies the target data before passing it to the source object.
		/// </summary>
		/// <param name="value">The target data being passed to the source.</param>
		/// <param name="targetType">The <see cref="Type">type</see> of source property.</param>
		/// <param name="parameter">The converter parameter to use.</param>
		/// <param name="culture">The culture to use in the converter.</param>
		/// <returns>
		/// The value to be passed to the source object. If a valid value cannot be returned, then <see cref="DependencyProperty.UnsetValue"/> constant should be returned
		/// and the binding will use the fallback value that was specified on <see cref="BindingBase.FallbackValue"/>.
		/// </returns>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value is LedState)
			{
				return ((LedState) value == this.TrueState);
			}
			return false;
		}

		/// <summary>
		/// Gets or sets the <see cref="LedState"/> to use when the value is false.
		/// </summary>
		/// <value>A <see cref="LedState"/> enumeration value.</value>
		public LedState FalseState
		{
			get { return this.falseState; }
			set { this.falseState = value; }
		}
		
		/// <summary>
		/// Gets or sets the <see cref="LedState"/> to use when the value is true.
		/// </summary>
		/// <value>A <see cref="LedState"/> enumeration value.</value>
		public LedState TrueState
		{
			get { return this.trueState; }
			set { this.trueState = value; }
		}
	}
}
