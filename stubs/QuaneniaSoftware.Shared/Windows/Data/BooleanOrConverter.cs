// Stand-in for the vendor's shared QuaneniaSoftware.Windows.Data.BooleanOrConverter.
using System;
using System.Globalization;
using System.Windows.Data;

namespace QuaneniaSoftware.Windows.Data
{
	/// <summary>A multi-value converter that gives <c>true</c> when any bound value is <c>true</c>.</summary>
	public class BooleanOrConverter : IMultiValueConverter
	{
		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
		{
			if (values != null) {
				foreach (object value in values)
					if (value is bool && (bool)value)
						return true;
			}
			return false;
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
