/*
 * Compares doubles within a 1e-11 tolerance, then uses that to find values in a DoubleCollection
 * and remove from one collection any value found in another.
 */
using System;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Gauge {
	internal static class DoubleHelper {
		public static bool ApproximatelyEquals(double dblValue1, double dblValue2) {
			// The exact check handles equal infinities, whose difference is NaN and would fail the
			// tolerance test.
			if (dblValue1 == dblValue2)
				return true;

			return Math.Abs(dblValue1 - dblValue2) < 1e-11;
		}
		public static bool ContainsValue(DoubleCollection coll, double dblValue) {
			if (coll != null)
				foreach (double dblCollValue in coll)
					if (ApproximatelyEquals(dblCollValue, dblValue))
						return true;

			return false;
		}
		public static bool RemoveValues(DoubleCollection coll, DoubleCollection topCollection) {
			bool boolRemoved = false;

			if (coll != null &&
				topCollection != null &&
				topCollection.Count > 0)
				for (int i = coll.Count - 1; i >= 0; i--) {
					// Walking backward keeps RemoveAt from shifting unchecked items, so none are
					// skipped.
					if (ContainsValue(topCollection, coll[i])) {
						coll.RemoveAt(i);
						boolRemoved = true;
					}
				}

			return boolRemoved;
		}
	}
}
