// Stand-in for the vendor's shared QuaneniaSoftware.Windows.Unit: a length in pixels or in percent of a reference length.
using System;
using System.ComponentModel;
using System.Globalization;

namespace QuaneniaSoftware.Windows
{
	/// <summary>The kind of a <see cref="Unit"/>.</summary>
	public enum UnitType
	{
		Pixel,
		Percentage
	}

	/// <summary>A length given in pixels or as a percentage of a reference length.</summary>
	[TypeConverter(typeof(UnitConverter))]
	public struct Unit : IEquatable<Unit>
	{
		private readonly double value;
		private readonly UnitType type;

		public Unit(double value, UnitType type)
		{
			this.value = value;
			this.type = type;
		}

		public double Value { get { return this.value; } }

		public UnitType Type { get { return this.type; } }

		public static Unit Pixel(double value) { return new Unit(value, UnitType.Pixel); }

		public static Unit Percentage(double value) { return new Unit(value, UnitType.Percentage); }

		/// <summary>Gets the length in pixels; a percentage is taken of <paramref name="reference"/>.</summary>
		public double GetPixels(double reference)
		{
			if (this.type == UnitType.Percentage)
				return this.value * reference / 100d;
			return this.value;
		}

		/// <summary>Validates that a value is a <see cref="Unit"/> that is not negative.</summary>
		public static bool ValidateIsPositive(object value)
		{
			if (!(value is Unit))
				return false;
			double v = ((Unit)value).Value;
			return !double.IsNaN(v) && v >= 0d;
		}

		/// <summary>Parses "10", "10px" or "10%".</summary>
		public static Unit Parse(string text, IFormatProvider provider)
		{
			if (text == null)
				throw new ArgumentNullException("text");
			string s = text.Trim();
			if (s.EndsWith("%", StringComparison.Ordinal))
				return Percentage(double.Parse(s.Substring(0, s.Length - 1), NumberStyles.Float, provider));
			if (s.EndsWith("px", StringComparison.OrdinalIgnoreCase))
				s = s.Substring(0, s.Length - 2);
			return Pixel(double.Parse(s, NumberStyles.Float, provider));
		}

		public bool Equals(Unit other) { return this.value.Equals(other.value) && this.type == other.type; }

		public override bool Equals(object obj) { return (obj is Unit) && this.Equals((Unit)obj); }

		public override int GetHashCode() { return this.value.GetHashCode() ^ (int)this.type; }

		public static bool operator ==(Unit left, Unit right) { return left.Equals(right); }

		public static bool operator !=(Unit left, Unit right) { return !left.Equals(right); }

		public override string ToString()
		{
			return this.value.ToString(CultureInfo.InvariantCulture) + (this.type == UnitType.Percentage ? "%" : "");
		}
	}

	/// <summary>Converts strings such as "10" or "10%" to <see cref="Unit"/> (used by XAML).</summary>
	public class UnitConverter : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || sourceType == typeof(double) || base.CanConvertFrom(context, sourceType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (value is string)
				return Unit.Parse((string)value, CultureInfo.InvariantCulture);
			if (value is double)
				return Unit.Pixel((double)value);
			return base.ConvertFrom(context, culture, value);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string) && value is Unit)
				return value.ToString();
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
