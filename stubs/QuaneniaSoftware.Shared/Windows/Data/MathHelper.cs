// Stand-in for the vendor's shared QuaneniaSoftware.Windows.Data.MathHelper.
using System;

namespace QuaneniaSoftware.Windows.Data
{
	public static class MathHelper
	{
		public static double Round(RoundMode mode, double value)
		{
			if (double.IsNaN(value) || double.IsInfinity(value))
				return value;
			switch (mode) {
				case RoundMode.NearestUnit:
					return Math.Round(value, MidpointRounding.AwayFromZero);
				case RoundMode.Round2:
					return Math.Round(value, 2, MidpointRounding.AwayFromZero);
				case RoundMode.Four:
					return Math.Round(value, 4, MidpointRounding.AwayFromZero);
				default:
					return Math.Round(value, 12, MidpointRounding.AwayFromZero);
			}
		}
	}
}
