// Stand-in for the vendor's shared QuaneniaSoftware.Windows.ValidationHelper (dependency property validate callbacks).
using System;
using System.Windows;

namespace QuaneniaSoftware.Windows
{
	public static class ValidationHelper
	{
		public static bool ValidateDoubleIsBetweenInclusive(object value, double minimum, double maximum)
		{
			if (!(value is double))
				return false;
			double d = (double)value;
			return !double.IsNaN(d) && d >= minimum && d <= maximum;
		}

		public static bool ValidateInt32IsBetweenInclusive(object value, int minimum, int maximum)
		{
			if (!(value is int))
				return false;
			int i = (int)value;
			return i >= minimum && i <= maximum;
		}

		/// <summary>Validates that a value is a double that is not negative (zero passes).</summary>
		public static bool ValidateDoubleIsPositive(object value)
		{
			if (!(value is double))
				return false;
			double d = (double)value;
			return !double.IsNaN(d) && d >= 0d;
		}

		/// <summary>Validates that a value is a <see cref="Duration"/> holding a time span that is not negative.</summary>
		public static bool ValidateDurationIsPositiveTimeSpan(object value)
		{
			if (!(value is Duration))
				return false;
			Duration duration = (Duration)value;
			return duration.HasTimeSpan && duration.TimeSpan >= TimeSpan.Zero;
		}
	}
}
