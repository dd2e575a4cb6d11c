using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Gauge.Primitives {

	/// <summary>
	/// Represents a <see cref="TickBase"/> that is used on a linear scale <see cref="Primitive"/>.
	/// </summary>
	[DesignTimeVisible(false)]
	public abstract class LinearTickBase : TickBase {

		#region CalculateExtent

		/// <summary>
		/// Calculates the extent from a value.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>The extent.</returns>
		protected double CalculateExtent(double value) {

			// Calculate the scale range
			var scaleRangeMin = this.Minimum;
			var scaleRangeMax = this.Maximum;
			var scaleBarExtent = this.ScaleBarExtent;

			// An empty range has no extent
			if (scaleRangeMin == scaleRangeMax) {
				// A zero-width range cannot be divided. Every value maps to the start edge, which
				// is the far end when reversed.
				if (this.IsReversed) return scaleBarExtent;
				return 0d;
			}

			// Clamp the value to the range
			if (value < scaleRangeMin) value = scaleRangeMin;
			else if (value > scaleRangeMax) value = scaleRangeMax;

			if (this.IsLogarithmic) {
				// Logarithmic calculation
				var logBase = this.LogarithmicBase;
				var midValue = 0d;
				// Zero has no logarithm, so it maps to offset 0. With a minimum of 0 the scale is
				// measured as if it started at log value 0.
				if (0d != value) {
					// Base 10, min 1, max 1000, extent 300: value 10 gives 300 * (1 - 0) / (3 - 0)
					// = 100 pixels.
					if (0d != scaleRangeMin)
						midValue = scaleBarExtent * (Math.Log(value, logBase) - Math.Log(scaleRangeMin, logBase)) / (Math.Log(scaleRangeMax, logBase) - Math.Log(scaleRangeMin, logBase));
					else
						midValue = scaleBarExtent * Math.Log(value, logBase) / Math.Log(scaleRangeMax, logBase);
				}

				// If we're reversed, the value will be measured from the end (max)
				if (this.IsReversed) return scaleBarExtent - midValue;
				return midValue;
			}

			// Standard calculation
			var unitPerPixel = scaleBarExtent / (scaleRangeMax - scaleRangeMin);

			// If we're reversed, the value will be measured from the end (max)
			if (this.IsReversed) {
				// Min 0, max 100, extent 200 gives 2 pixels per unit. Value 25 gives 50 pixels, or
				// 150 when reversed.
				return (scaleRangeMax - value) * unitPerPixel;
			}
			return (value - scaleRangeMin) * unitPerPixel;
		}

		#endregion

		#region GetMajorTickValues

		/// <summary>
		/// Creates a new <see cref="DoubleCollection"/> containing major tick marks.
		/// </summary>
		/// <param name="start">The lowest value that may receive a tick.</param>
		/// <param name="end">The highest value that may receive a tick.</param>
		/// <param name="existingIntervals">The <see cref="DoubleCollection"/> containing the intervals that currently exist.</param>
		/// <param name="maximumVisibility">Determines the visibility of the tick at the maximum.</param>
		/// <param name="minimumVisibility">Determines the visibility of the tick at the minimum.</param>
		/// <returns></returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		internal DoubleCollection GetMajorTickValues(double start, double end, DoubleCollection existingIntervals, TickVisibility maximumVisibility, TickVisibility minimumVisibility) {
			return this.CreateTicks(this.MajorInterval, this.MajorIntervalType, start, end, existingIntervals, maximumVisibility, minimumVisibility);
		}

		#endregion

		#region GetMinorTickValues

		/// <summary>
		/// Creates a new <see cref="DoubleCollection"/> containing minor tick marks.
		/// </summary>
		/// <param name="start">The lowest value that may receive a tick.</param>
		/// <param name="end">The highest value that may receive a tick.</param>
		/// <param name="existingIntervals">The <see cref="DoubleCollection"/> containing the intervals that currently exist.</param>
		/// <returns></returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		internal DoubleCollection GetMinorTickValues(double start, double end, DoubleCollection existingIntervals) {
			var majorIntervals = this.GetMajorTickValues(start, end, existingIntervals, TickVisibility.Never, TickVisibility.Never);
			var minorIntervals = this.CreateTicks(this.MinorInterval, this.MinorIntervalType, start, end, existingIntervals, TickVisibility.Never, TickVisibility.Never);
			// Minor ticks that coincide with major ticks are dropped. The majors are fetched with
			// both limits set to Never, so the limits themselves are not removed through this
			// step.
			DoubleHelper.RemoveValues(minorIntervals, majorIntervals);
			return minorIntervals;
		}

		#endregion

		#region CreateTicks

		/// <summary>
		/// Creates a new <see cref="DoubleCollection"/> containing tick marks.
		/// </summary>
		/// <param name="interval">The interval.</param>
		/// <param name="intervalType">Type of the interval.</param>
		/// <param name="start">The lowest value that may receive a tick.</param>
		/// <param name="end">The highest value that may receive a tick.</param>
		/// <param name="existingIntervals">The <see cref="DoubleCollection"/> containing the intervals that currently exist.</param>
		/// <param name="maximumVisibility">Determines the visibility of the tick at the maximum.</param>
		/// <param name="minimumVisibility">Determines the visibility of the tick at the minimum.</param>
		/// <returns></returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private DoubleCollection CreateTicks(double interval, IntervalType intervalType, double start, double end, DoubleCollection existingIntervals, TickVisibility maximumVisibility, TickVisibility minimumVisibility) {
			// A zero step would never move the tick past the limit, so no ticks are produced
			// instead.
			if (0d == interval) return null;

			var isLogarithmic = false;
			if ((IntervalType.Logarithmic == intervalType) || ((IntervalType.Auto == intervalType) && this.IsLogarithmic)) {
				isLogarithmic = true;
				// A logarithmic step of 1 would make every Math.Pow(1, n) equal 1, so the tick
				// would never advance and the loop would not end.
				if (1d == interval) return null;
			}

			// A missing interval falls back to the logarithmic base, giving one tick per power. A
			// linear scale has no natural step, so it gets no ticks.
			if (double.IsNaN(interval)) {
				if (!isLogarithmic) return null;
				interval = this.LogarithmicBase;
			}

			var intervalOrigin = this.IntervalOrigin;
			var extentRangeMax = this.Maximum;
			var extentRangeMin = this.Minimum;

			// A NaN bound means no bound on that side.
			if (double.IsNaN(start)) start = double.NegativeInfinity;
			if (double.IsNaN(end)) end = double.PositiveInfinity;

			// Bounds may arrive in either order; after the swap start is never greater than end.
			if (start > end) {
				var temp = start;
				start = end;
				end = temp;
			}

			// Don't repeat the limits if they already exist
			if (existingIntervals != null) {
				// Limits already present in another tick set, such as the majors, are not emitted
				// a second time.
				if ((TickVisibility.Never != maximumVisibility) && existingIntervals.Contains(extentRangeMax)) maximumVisibility = TickVisibility.Never;
				if ((TickVisibility.Never != minimumVisibility) && existingIntervals.Contains(extentRangeMin)) minimumVisibility = TickVisibility.Never;
			}

			var ticks = new DoubleCollection();
			var intervalCount = 0;

			if (IntervalOrigin.Minimum == intervalOrigin) {
				// When stepping from the minimum, the maximum is added up front only for Always.
				// OnInterval depends on a step reaching it.
				if (TickVisibility.Always == maximumVisibility) ticks.Add(extentRangeMax);
				if (TickVisibility.Never != minimumVisibility) ticks.Add(extentRangeMin);

				var tick = extentRangeMin;
				// Logarithmic ticks are offsets from the minimum, not absolute powers. With min 0
				// and base 10 they fall at 1, 10, 100 and so on, and with min 5 they fall at 6,
				// 15, 105.
				if (isLogarithmic) tick += Math.Pow(interval, intervalCount++);

				// The body runs at least once even when the first tick lies past the limit. The
				// range test inside keeps such a tick out.
				do {
					// The limits themselves are only added here when OnInterval is set and a step
					// lands within tolerance of the maximum. Otherwise they are added, or not,
					// above the loop.
					if (((tick > extentRangeMin) && (tick < extentRangeMax)) ||
						((TickVisibility.OnInterval == maximumVisibility) && DoubleHelper.ApproximatelyEquals(tick, extentRangeMax))) {
						if ((tick >= start) && (tick <= end) && !DoubleHelper.ContainsValue(existingIntervals, tick)) ticks.Add(tick);
					}

					if (isLogarithmic) tick = extentRangeMin + Math.Pow(interval, intervalCount++);
					else tick += interval;
				}
				while ((tick <= extentRangeMax) || DoubleHelper.ApproximatelyEquals(tick, extentRangeMax));
			}
			else if (IntervalOrigin.Maximum == intervalOrigin) {
				// When stepping from the maximum, the roles of the two limits are swapped.
				if (TickVisibility.Never != maximumVisibility) ticks.Add(extentRangeMax);
				if (TickVisibility.Always == minimumVisibility) ticks.Add(extentRangeMin);

				var tick = extentRangeMax;
				if (isLogarithmic) tick -= Math.Pow(interval, intervalCount++);

				do {
					if (((tick > extentRangeMin) && (tick < extentRangeMax)) ||
						((TickVisibility.OnInterval == minimumVisibility) && DoubleHelper.ApproximatelyEquals(tick, extentRangeMin))) {
						if ((tick >= start) && (tick <= end) && !DoubleHelper.ContainsValue(existingIntervals, tick)) ticks.Add(tick);
					}

					if (isLogarithmic) tick = extentRangeMax - Math.Pow(interval, intervalCount++);
					else tick -= interval;
				}
				while (tick >= extentRangeMin);
			}
			else if (IntervalOrigin.Zero == intervalOrigin) {
				if (TickVisibility.Always == maximumVisibility) ticks.Add(extentRangeMax);
				if (TickVisibility.Always == minimumVisibility) ticks.Add(extentRangeMin);

				// Ticks from zero downward
				var tick = 0d;
				if (extentRangeMin <= 0d) {
					do {
						if (((tick > extentRangeMin) && (tick < extentRangeMax)) ||
							((TickVisibility.OnInterval == maximumVisibility) && DoubleHelper.ApproximatelyEquals(tick, extentRangeMax)) ||
							((TickVisibility.OnInterval == minimumVisibility) && DoubleHelper.ApproximatelyEquals(tick, extentRangeMin))) {
							if ((tick >= start) && (tick <= end) && !DoubleHelper.ContainsValue(existingIntervals, tick)) ticks.Add(tick);
						}

						// Logarithmic ticks below zero mirror the powers: -1, -10, -100 for base
						// 10.
						if (isLogarithmic) tick = -Math.Pow(interval, intervalCount++);
						else tick -= interval;
					}
					while (tick >= extentRangeMin);
				}

				// Ticks above zero
				if (extentRangeMax > 0d) {
					tick = 0d;
					intervalCount = 0;
					do {
						if (0d != tick) {
							if (((tick > extentRangeMin) && (tick < extentRangeMax)) ||
								((TickVisibility.OnInterval == maximumVisibility) && DoubleHelper.ApproximatelyEquals(tick, extentRangeMax)) ||
								((TickVisibility.OnInterval == minimumVisibility) && DoubleHelper.ApproximatelyEquals(tick, extentRangeMin))) {
								if ((tick >= start) && (tick <= end) && !DoubleHelper.ContainsValue(existingIntervals, tick)) ticks.Add(tick);
							}
						}

						if (isLogarithmic) tick = Math.Pow(interval, intervalCount++);
						else tick += interval;
					}
					while (tick <= extentRangeMax);
				}
			}

			return ticks;
		}

		#endregion

		#region Orientation

		/// <summary>
		/// Gets the <see cref="Orientation"/> of the scale.
		/// </summary>
		/// <value>The <see cref="Orientation"/> of the scale.</value>
		protected Orientation Orientation {
			get { return (Orientation)this.GetValue(LinearGauge.OrientationProperty); }
		}

		#endregion

		#region ScaleBarAscent

		/// <summary>
		/// Gets the scale <see cref="Unit"/> width.
		/// </summary>
		/// <value>The scale <see cref="Unit"/> width.</value>
		protected double ScaleBarAscent {
			get {
				var barAscent = LinearScale.GetBarAscent(this);
				// Ascent runs across the bar, so a horizontal bar uses height and a vertical bar
				// uses width.
				if (this.Orientation == Orientation.Horizontal) return barAscent.GetPixels(this.ActualHeight);
				return barAscent.GetPixels(this.ActualWidth);
			}
		}

		#endregion

		#region ScaleBarExtent

		/// <summary>
		/// Gets the scale <see cref="Unit"/> height.
		/// </summary>
		/// <value>The scale <see cref="Unit"/> height.</value>
		protected double ScaleBarExtent {
			get {
				var barExtent = ScaleBase.GetBarExtent(this);
				// Extent runs along the bar, so a horizontal bar uses width and a vertical bar
				// uses height.
				if (this.Orientation == Orientation.Horizontal) return barExtent.GetPixels(this.ActualWidth);
				return barExtent.GetPixels(this.ActualHeight);
			}
		}

		#endregion

	}

}
