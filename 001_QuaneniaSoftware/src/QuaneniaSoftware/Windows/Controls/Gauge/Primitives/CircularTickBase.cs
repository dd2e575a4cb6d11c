using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Media;
using QuaneniaSoftware.Windows.Controls.Gauge;

namespace QuaneniaSoftware.Windows.Controls.Gauge.Primitives {

	/// <summary>
	/// Represents the base class for circular ticks.
	/// </summary>
	[DesignTimeVisible(false)]
	public abstract class CircularTickBase : TickBase {

		/// <summary>
		/// Gets the radius for the circular graph.
		/// </summary>
		/// <returns>A <see cref="double"/> value containing the radius.</returns>
		protected double Radius {
			get {
				// The radius unit is resolved against half the smaller side, so the dial fits a
				// non-square area.
				double parentAvailable = Math.Min(this.ActualWidth / 2, this.ActualHeight / 2);
				Unit radius = (Unit)this.GetValue(CircularScale.RadiusProperty);
				return radius.GetPixels(parentAvailable);
			}
		}

		/// <summary>
		/// Gets the scale bar's extent.
		/// </summary>
		/// <value>A <see cref="double"/> value containing the scale bar's extent.</value>
		protected double ScaleBarExtent {
			get { return ScaleBase.GetBarExtent(this).GetPixels(this.Radius); }
		}

		/// <summary>
		/// Gets the start angle.
		/// </summary>
		/// <value>A <see cref="double"/> value containing the start angle.</value>
		protected double StartAngle {
			get { return (double)this.GetValue(CircularScale.StartAngleProperty); }
		}

		/// <summary>
		/// Gets the sweep angle.
		/// </summary>
		/// <value>A <see cref="double"/> value containing the sweep angle.</value>
		protected double SweepAngle {
			get { return (double)this.GetValue(CircularScale.SweepAngleProperty); }
		}

		/// <summary>
		/// Calculates the tick angle which corresponds with the specified value.
		/// </summary>
		/// <param name="value">A value which falls inside the associated scale's <see cref="ScaleBase.Minimum"/> and <see cref="ScaleBase.Maximum"/> properties.</param>
		/// <returns>A <see cref="double"/> which represents the angle to draw the tick.</returns>
		protected double CalculateAngle(double value) {
			double minValue = this.Minimum;
			double maxValue = this.Maximum;
			double startAngle = this.StartAngle;
			double sweepAngle = this.SweepAngle;
			// An empty range has no span to divide by, so every value maps to the scale's start,
			// or to its end when reversed.
			if (minValue == maxValue) {
				if (this.IsReversed) return AlgorithmHelper.NormalizeAngle(startAngle + sweepAngle);
				else return AlgorithmHelper.NormalizeAngle(startAngle);
			}

			// Values are clamped so ticks outside the range pin to the nearest end of the arc.
			if (value < minValue) value = minValue;
			else if (value > maxValue) value = maxValue;

			double relativeRad;
			if (this.IsLogarithmic) {
				double @base = this.LogarithmicBase;
				relativeRad = 0;
				// A value of 0 has no logarithm, so it stays at the start of the arc; with minimum
				// 0 the ratio is log(v)/log(max), e.g. base 10, max 100, v 10 gives half the
				// sweep.
				if (0 != value) {
					if (0 == minValue) relativeRad = sweepAngle * Math.Log(value, @base) / Math.Log(maxValue, @base);
					else relativeRad = sweepAngle * (Math.Log(value, @base) - Math.Log(minValue, @base)) / (Math.Log(maxValue, @base) - Math.Log(minValue, @base));
				}
				if (this.IsReversed) return AlgorithmHelper.NormalizeAngle(startAngle + sweepAngle - relativeRad);
				else return AlgorithmHelper.NormalizeAngle(startAngle + relativeRad);
			}

			// Example: range 0 to 100 with a sweep of 270 gives 2.7 degrees per unit, so the value
			// 50 sits 135 degrees past the start.
			double degreesPerUnit = sweepAngle / (maxValue - minValue);
			if (this.IsReversed) return AlgorithmHelper.NormalizeAngle(startAngle + (maxValue - value) * degreesPerUnit);
			return AlgorithmHelper.NormalizeAngle(startAngle +  (value - minValue) * degreesPerUnit);
		}

		/// <summary>
		/// Gets the values of the major ticks.
		/// </summary>
		/// <param name="lowerBound">The lowest value to include.</param>
		/// <param name="upperBound">The highest value to include.</param>
		/// <param name="excludeValues">The values to exclude.</param>
		/// <param name="maximumVisibility">The visibility of the tick at the maximum.</param>
		/// <param name="minimumVisibility">The visibility of the tick at the minimum.</param>
		/// <returns>The tick values.</returns>
		internal DoubleCollection GetMajorTickValues(double lowerBound, double upperBound, DoubleCollection excludeValues, TickVisibility maximumVisibility, TickVisibility minimumVisibility) {
			return this.GenerateTickValues(this.MajorInterval, this.MajorIntervalType, lowerBound, upperBound, excludeValues, maximumVisibility, minimumVisibility);
		}

		/// <summary>
		/// Gets the values of the minor ticks, without those of the major ticks.
		/// </summary>
		/// <param name="lowerBound">The lowest value to include.</param>
		/// <param name="upperBound">The highest value to include.</param>
		/// <param name="excludeValues">The values to exclude.</param>
		/// <returns>The tick values.</returns>
		internal DoubleCollection GetTickValues(double lowerBound, double upperBound, DoubleCollection excludeValues) {
			// Major values are built with both ends hidden so that only interior and interval
			// values get removed from the minor list; the ends are always missing from the minor
			// list too.
			DoubleCollection majorTickValues = this.GetMajorTickValues(lowerBound, upperBound, excludeValues, TickVisibility.Never, TickVisibility.Never);
			DoubleCollection minorTickValues = this.GenerateTickValues(this.MinorInterval, this.MinorIntervalType, lowerBound, upperBound, excludeValues, TickVisibility.Never, TickVisibility.Never);
			DoubleHelper.RemoveValues(minorTickValues, majorTickValues);
			return minorTickValues;
		}

		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private DoubleCollection GenerateTickValues(double interval, IntervalType intervalType, double lowerBound, double upperBound, DoubleCollection excludeValues, TickVisibility maximumVisibility, TickVisibility minimumVisibility) {
			// Handle an undefined interval
			if (0 == interval) return null;

			// Determine whether the interval is logarithmic
			bool isLogarithmic = false;
			// A Default interval type follows the scale's own logarithmic setting; an explicit
			// Logarithmic type forces it on. A log interval of 1 is rejected because every power
			// of 1 is 1, so the walk would never advance.
			if (((IntervalType.Default == intervalType) && this.IsLogarithmic) || (IntervalType.Logarithmic == intervalType)) {
				isLogarithmic = true;
				if (1 == interval) return null;
			}

			// An unset (NaN) interval has no meaning on a linear scale, but on a log scale it
			// falls back to the scale base, so a base of 10 gives offsets of 1, 10, 100 from the
			// origin.
			if (double.IsNaN(interval)) {
				if (!isLogarithmic) return null;
				interval = this.LogarithmicBase;
			}

			// Determine other information
			IntervalOrigin intervalOrigin = this.IntervalOrigin;
			double maximum = this.Maximum;
			double minimum = this.Minimum;
			double sweepAngle = AlgorithmHelper.NormalizeAngle(this.SweepAngle);

			// NaN bounds mean unbounded on that side; reversed bounds are swapped so the range
			// checks below still work.
			if (double.IsNaN(lowerBound)) lowerBound = double.NegativeInfinity;
			if (double.IsNaN(upperBound)) upperBound = double.PositiveInfinity;
			if (lowerBound > upperBound) {
				double temp = lowerBound;
				lowerBound = upperBound;
				upperBound = temp;
			}

			// Hide the ends that are excluded
			if (excludeValues != null) {
				// An excluded end is forced to Never so it is neither added up front nor matched
				// as OnInterval in the loop.
				if ((TickVisibility.Never != maximumVisibility) && excludeValues.Contains(maximum)) maximumVisibility = TickVisibility.Never;
				if ((TickVisibility.Never != minimumVisibility) && excludeValues.Contains(minimum)) minimumVisibility = TickVisibility.Never;
			}

			// Prepare the Result
			DoubleCollection result = new DoubleCollection();
			int count = 0;
			double tickValue;

			// Generate the values
			if (IntervalOrigin.Minimum == intervalOrigin) {
				if (TickVisibility.Always == maximumVisibility) result.Add(maximum);
				// A sweep of 0 after normalizing means a full circle, where the minimum would draw
				// on top of the maximum, so the minimum tick is left out.
				if ((TickVisibility.Never != minimumVisibility) && (0d != sweepAngle)) result.Add(minimum);

				tickValue = minimum;
				// Log ticks sit at origin plus interval^n, starting from n = 0; with minimum 0 and
				// interval 10 the values are 1, 10, 100 and so on, never the origin itself.
				if (isLogarithmic) tickValue += Math.Pow(interval, count++);
				do {
					// The ends are normally added above by visibility alone; inside the loop they
					// only count when the visibility is OnInterval and the walk lands on the end
					// within rounding.
					if (((tickValue > minimum) && (tickValue < maximum)) || ((TickVisibility.OnInterval == maximumVisibility) && DoubleHelper.ApproximatelyEquals(tickValue, maximum))) {
						if ((tickValue >= lowerBound) && (tickValue <= upperBound) && !DoubleHelper.ContainsValue(excludeValues, tickValue)) result.Add(tickValue);
					}
					if (isLogarithmic) tickValue = minimum + Math.Pow(interval, count++);
					else tickValue += interval;
				} while (!(tickValue > maximum) || DoubleHelper.ApproximatelyEquals(tickValue, maximum));
			}
			else if (IntervalOrigin.Maximum == intervalOrigin) {
				if (TickVisibility.Never != maximumVisibility) result.Add(maximum);
				if ((TickVisibility.Always == minimumVisibility) && (0d != sweepAngle)) result.Add(minimum);

				tickValue = maximum;
				if (isLogarithmic) tickValue -= Math.Pow(interval, count++);
				do {
					if (((tickValue > minimum) && (tickValue < maximum)) || ((TickVisibility.OnInterval == minimumVisibility) && DoubleHelper.ApproximatelyEquals(tickValue, minimum) && (0d != sweepAngle))) {
						if ((tickValue >= lowerBound) && (tickValue <= upperBound) && !DoubleHelper.ContainsValue(excludeValues, tickValue)) result.Add(tickValue);
					}
					if (isLogarithmic) tickValue = maximum - Math.Pow(interval, count++);
					else tickValue -= interval;
				} while (!(tickValue < minimum));
			}
			else if (IntervalOrigin.Zero == intervalOrigin) {
				if (TickVisibility.Always == maximumVisibility) result.Add(maximum);
				if ((TickVisibility.Always == minimumVisibility) && (0d != sweepAngle)) result.Add(minimum);

				// Negative values, including zero
				tickValue = 0d;
				// The zero origin walks down from 0 first, including 0 itself, and then up in a
				// second pass that skips 0 so it is not added twice.
				if (minimum <= 0d) {
					do {
						if (((tickValue > minimum) && (tickValue < maximum))
							|| ((TickVisibility.OnInterval == maximumVisibility) && DoubleHelper.ApproximatelyEquals(tickValue, maximum))
							|| ((TickVisibility.OnInterval == minimumVisibility) && DoubleHelper.ApproximatelyEquals(tickValue, minimum) && (0d != sweepAngle))) {
							if ((tickValue >= lowerBound) && (tickValue <= upperBound) && !DoubleHelper.ContainsValue(excludeValues, tickValue)) result.Add(tickValue);
						}
						// Log steps below zero are mirrored, giving -1, -10, -100 for interval 10,
						// while count goes on from the value the first pass left it at.
						if (isLogarithmic) tickValue = -Math.Pow(interval, count++);
						else tickValue -= interval;
					} while (!(tickValue < minimum));
				}

				// Positive values
				if (maximum > 0d) {
					tickValue = 0d;
					// count is reset so the positive log walk starts again from interval^0 = 1.
					count = 0;
					do {
						if (0d != tickValue) {
							if (((tickValue > minimum) && (tickValue < maximum))
								|| ((TickVisibility.OnInterval == maximumVisibility) && DoubleHelper.ApproximatelyEquals(tickValue, maximum))
								|| ((TickVisibility.OnInterval == minimumVisibility) && DoubleHelper.ApproximatelyEquals(tickValue, minimum))) {
								if ((tickValue >= lowerBound) && (tickValue <= upperBound) && !DoubleHelper.ContainsValue(excludeValues, tickValue)) result.Add(tickValue);
							}
						}
						if (isLogarithmic) tickValue = Math.Pow(interval, count++);
						else tickValue += interval;
					} while (!(tickValue > maximum));
				}
			}

			// Return the result
			return result;
		}
	}
}
