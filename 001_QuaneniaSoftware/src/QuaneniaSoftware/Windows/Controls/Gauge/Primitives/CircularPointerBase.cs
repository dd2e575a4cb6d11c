/*
 * Maps a pointer's value to an angle on a circular scale, maps angles back to values, and animates
 * the pointer between angles. The static constructor hooks changes to the scale's range, direction
 * and angle properties, and to Value, so that each change calls UpdateValueAngle. UpdateValueAngle
 * computes a target angle from ThrottledValue and then either starts a storyboard that animates
 * ValueAngle or sets ValueAngle directly. Each change of ValueAngle, including each animation
 * frame, calls UpdateDisplayValue, which turns the angle back into DisplayValue.
 * CalculateValue(Point) serves dragging by turning a point into an angle about the control's
 * center.
 */
namespace QuaneniaSoftware.Windows.Controls.Gauge.Primitives
{
	using System;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using System.Windows;
	using System.Windows.Media.Animation;

	/// <summary>
	/// Represents a pointer of a circular gauge.
	/// </summary>
	[DesignTimeVisible(false)]
	public abstract class CircularPointerBase : PointerBase
	{
		/// <summary>Identifies the PointerDirection dependency property.</summary>
		public static readonly DependencyProperty PointerDirectionProperty = 
			DependencyProperty.Register(
				"PointerDirection",
				typeof(CircularPointerDirection),
				typeof(CircularPointerBase),
				new FrameworkPropertyMetadata(
					CircularPointerDirection.Normal,
					FrameworkPropertyMetadataOptions.AffectsRender));
	
		/// <summary>Identifies the ValueAngle dependency property.</summary>
		protected static readonly DependencyProperty ValueAngleProperty = 
			 DependencyProperty.Register(
				"ValueAngle",
				typeof(double),
				typeof(CircularPointerBase),
				new FrameworkPropertyMetadata(
					0.0,
					FrameworkPropertyMetadataOptions.AffectsRender,
					new PropertyChangedCallback(CircularPointerBase.OnValueAngleChanged),
					new CoerceValueCallback(CircularPointerBase.CoerceValueAngle)));

		/// <summary>
		/// Created on the first UpdateValueAngle call and then reused; its children are cleared on
		/// each call, so it never holds more than one animation.
		/// </summary>
		private Storyboard dampeningStoryboard;

		#region Constructors/Destructors

		/// <summary>
		/// Initializes the <see cref="CircularPointerBase"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static CircularPointerBase()
		{
			// Any change to these scale properties on this pointer recomputes the pointer's angle.
			TickSetBase.IsLogarithmicProperty.OverrideMetadata(typeof(CircularPointerBase), new FrameworkPropertyMetadata(new PropertyChangedCallback(CircularPointerBase.OnRenderPropertyChanged)));
			TickSetBase.IsReversedProperty.OverrideMetadata(typeof(CircularPointerBase), new FrameworkPropertyMetadata(new PropertyChangedCallback(CircularPointerBase.OnRenderPropertyChanged)));
			TickSetBase.MaximumProperty.OverrideMetadata(typeof(CircularPointerBase), new FrameworkPropertyMetadata(new PropertyChangedCallback(CircularPointerBase.OnRenderPropertyChanged)));
			TickSetBase.MinimumProperty.OverrideMetadata(typeof(CircularPointerBase), new FrameworkPropertyMetadata(new PropertyChangedCallback(CircularPointerBase.OnRenderPropertyChanged)));
			CircularScale.StartAngleProperty.OverrideMetadata(typeof(CircularPointerBase), new FrameworkPropertyMetadata(new PropertyChangedCallback(CircularPointerBase.OnRenderPropertyChanged)));
			CircularScale.SweepAngleProperty.OverrideMetadata(typeof(CircularPointerBase), new FrameworkPropertyMetadata(new PropertyChangedCallback(CircularPointerBase.OnRenderPropertyChanged)));
			PointerBase.ValueProperty.OverrideMetadata(typeof(CircularPointerBase), new FrameworkPropertyMetadata(new PropertyChangedCallback(CircularPointerBase.OnValueChanged)));
		
		}
		
		/// <summary>
		/// Wraps the angle into 0 to 360, so 370 becomes 10 and -30 becomes 330; exactly 360 is
		/// kept. This also wraps animated values that pass 360 or drop below 0 during full-circle
		/// moves.
		/// </summary>
		private static object CoerceValueAngle(DependencyObject d, object baseValue)
		{
			double angle = (double)baseValue;
			while (angle > 360)
				angle -= 360;
			while (angle < 0)
				angle += 360;
			return angle;
		}
		
		#endregion
		
		#region Properties
		
		/// <summary>
		/// Gets the angle offset of the scale.
		/// </summary>
		protected double StartAngle
		{
			get { return (double)GetValue(CircularScale.StartAngleProperty); }
		}
		
		/// <summary>
		/// Gets or sets the angle of the pointer.
		/// </summary>
		protected double ValueAngle
		{
			get { return (double)GetValue(ValueAngleProperty); }
			set { SetValue(ValueAngleProperty, value); }
		}

		/// <summary>
		/// Gets the sweep angle of the scale.
		/// </summary>
		protected double SweepAngle
		{
			get { return (double)GetValue(CircularScale.SweepAngleProperty); }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Calculates the angle corresponding to a value.
		/// </summary>
		/// <param name="value">A value.</param>
		/// <returns>The angle that corresponds to the value.</returns>
		protected double CalculateAngle(double value)
		{
			// The result is measured from the start of the scale, so StartAngle is not part of it.
			double min = Minimum;
			double max = Maximum;
			double sweepAngle = SweepAngle;

			// Equal bounds would divide by zero below, so the pointer rests at the start, or at
			// the sweep end when reversed.
			if (min == max) 
				return IsReversed ? AlgorithmHelper.NormalizeAngle(sweepAngle) : 0;

			if (value < min)
				value = min;
			else if (value > max)
				value = max;

			if (IsLogarithmic)
			{
				double logBase = LogarithmicBase;
				double angle = 0;
				// A value of 0 keeps the angle at 0, because its logarithm is negative infinity.
				if (value != 0)
				{
					// When min is 0 its logarithm is undefined, so the angle is measured from log
					// 1 = 0. Example: base 10, min 1, max 100, sweep 270 and value 10 give 270 * 1
					// / 2 = 135.
					angle = (min != 0)
						? sweepAngle * (Math.Log(value, logBase) - Math.Log(min, logBase)) / (Math.Log(max, logBase) - Math.Log(min, logBase))
						: sweepAngle * Math.Log(value, logBase) / Math.Log(max, logBase);
				}
				return IsReversed ? sweepAngle - angle : angle;
			}
			
			// Example: min 0, max 100, sweep 270 gives a ratio of 2.7, so value 25 maps to 67.5,
			// or to 202.5 when reversed.
			double ratio = sweepAngle / (max - min);

			return IsReversed
				? (max - value) * ratio
				: (value - min) * ratio;
		}
		
		/// <summary>
		/// Calculates a value based on an angle.
		/// </summary>
		/// <param name="angle">An angle in degrees.</param>
		/// <returns>The value that corresponds to the angle.</returns>
		protected double CalculateValue(double angle)
		{
			double min = Minimum;
			double max = Maximum;

			if (min == max)
				return IsReversed ? max : min;

			double startAngle = StartAngle;
			// Unlike CalculateAngle, this method takes an absolute angle that includes StartAngle.
			if (angle == startAngle)
				return IsReversed ? max : min;

			double sweepAngle = SweepAngle;

			if (angle == AlgorithmHelper.NormalizeAngle(startAngle + sweepAngle))
				return IsReversed ? min : max;

			double angleDifference = AlgorithmHelper.GetAngleSweep(startAngle, angle);

			// Angles in the gap outside the sweep snap to the nearer end. With sweep 270 the gap
			// is 90: an offset of 300 is 30 past the end, which is at most 45, so it gives the end
			// value; an offset of 340 gives the start value.
			if (angleDifference > sweepAngle)
			{
				if (angleDifference - sweepAngle <= (360 - sweepAngle) / 2f)
					return IsReversed ? min : max;
				return IsReversed ? max : min;
			}

			double value;

			if (IsLogarithmic)
			{
				double logBase = LogarithmicBase;
				// Raising min to 1 mirrors CalculateAngle, which measures from value 1 when min is
				// 0; the final clamp then keeps results at 1 or above.
				if (min < 1)
					min = 1;

				value = IsReversed
					? Math.Log(max, logBase) - angleDifference * ((Math.Log(max, logBase) - Math.Log(min, logBase)) / sweepAngle)
					: angleDifference * ((Math.Log(max, logBase) - Math.Log(min, logBase)) / sweepAngle) + Math.Log(min, logBase);

				// Converts the interpolated logarithm back into a value.
				value = Math.Pow(logBase, value);
			}
			else
			{
				double interval = (max - min) / sweepAngle;

				value = IsReversed
					? max - angleDifference * interval
					: angleDifference * interval + min;

			}

			if (value < min)
				value = min;
			else if (value > max)
				value = max;

			return value;
		}

		/// <summary>
		/// Calculates the normalized value of a point.
		/// </summary>
		/// <param name="point">A point.</param>
		/// <returns>The normalized value of the point.</returns>
		protected override double CalculateValue(Point point)
		{
			// Angles are measured about the center of the control's actual size.
			Point center = 
				new Point(
					ActualWidth / 2f,
					ActualHeight / 2f);

			double angle = AlgorithmHelper.GetAngle(center, point);

			return CalculateValue(angle);
		}

		/// <summary>
		/// Gets the radius of the scale.
		/// </summary>
		protected double Radius
		{
			// The radius unit is resolved against half of the smaller of width and height.
			get { return ((QuaneniaSoftware.Windows.Unit)GetValue(CircularScale.RadiusProperty)).GetPixels(Math.Min(ActualWidth / 2f, ActualHeight / 2f)); }
		}

		/// <summary>
		/// Gets the extent of the scale bar.
		/// </summary>
		protected double ScaleBarExtent
		{
			get 
			{
				return ScaleBase.GetBarExtent(this).GetPixels(Radius);
			}
		}

		/// <summary>
		/// Updates the <see cref="ValueAngle"/> from the normalized value of the pointer.
		/// </summary>
		protected virtual void UpdateValueAngle()
		{
			if (dampeningStoryboard != null)
				dampeningStoryboard.Children.Clear();
			else
				dampeningStoryboard = new Storyboard();

			double oldAngle = ValueAngle;
			double newAngle = CalculateAngle(ThrottledValue);

			// The pointer animates only after initialization and when not being dragged, unless
			// dragging is set to animate; otherwise it jumps.
			if ((IsInitialized) && ((!IsDragging) || (IsDraggingAnimated)))
			{
				Duration maximumDuration = DampeningMaximumDuration;
				double maximumMilliseconds = 0;
				// Durations without a TimeSpan count as 0, which turns off animation.
				if (maximumDuration.HasTimeSpan)
					maximumMilliseconds = maximumDuration.TimeSpan.TotalMilliseconds;

				Duration minimumDuration = DampeningMinimumDuration;
				double minimumMilliseconds = 0;
				if (minimumDuration.HasTimeSpan)
					minimumMilliseconds = minimumDuration.TimeSpan.TotalMilliseconds;

				if (minimumMilliseconds > maximumMilliseconds)
					minimumMilliseconds = maximumMilliseconds;

				double sweepAngle = SweepAngle;

				if ((maximumMilliseconds != 0) && (sweepAngle != 0))
				{
					// Direction only matters on a full circle, where the target is moved by 360 to
					// pick the way round. Clockwise from 350 to 10 targets 370; counterclockwise
					// from 10 to 350 targets -10; shortest distance from 350 to 10 targets 370, a
					// 20 degree move. Coercion wraps these targets back into range.
					if (sweepAngle == 360)
					{
						if (PointerDirection == CircularPointerDirection.Clockwise)
						{
							if (newAngle < oldAngle)
								newAngle += 360;
						}
						else if (PointerDirection == CircularPointerDirection.CounterClockwise)
						{
							if (oldAngle < newAngle)
								newAngle -= 360;
						}
						else if (PointerDirection == CircularPointerDirection.ShortestDistance)
						{
							if (Math.Abs(oldAngle - newAngle) > Math.Abs(oldAngle - (newAngle + 360)))
								newAngle += 360;
							else if (Math.Abs(oldAngle - newAngle) > Math.Abs(oldAngle - (newAngle - 360)))
								newAngle -= 360;
						}
					}

					// Duration grows linearly with travel. With a minimum of 100 ms and a maximum
					// of 1100 ms, 135 degrees of a 270 degree sweep takes 600 ms.
					double duration = minimumMilliseconds + (maximumMilliseconds - minimumMilliseconds) * (Math.Abs(newAngle - oldAngle) / sweepAngle);

					// HoldEnd keeps the final angle after the animation ends.
					Timeline timeline = new DoubleAnimation(oldAngle, newAngle, new Duration(TimeSpan.FromMilliseconds(duration)), FillBehavior.HoldEnd);
					Storyboard.SetTargetProperty(timeline, new PropertyPath(ValueAngleProperty));
					dampeningStoryboard.Children.Add(timeline);
				}
			}

			if (dampeningStoryboard.Children.Count > 0)
			{
				// SnapshotAndReplace starts the new animation from the current animated angle and
				// replaces any running one.
				dampeningStoryboard.Begin(this, HandoffBehavior.SnapshotAndReplace, false);
				return;
			}

			// Removes any held animation first, since it would otherwise hide the local value set
			// next.
			BeginAnimation(ValueAngleProperty, null);
			ValueAngle = newAngle;
		}

		/// <summary>
		/// Updates <see cref="PointerBase.DisplayValue"/> from the angle of the pointer.
		/// </summary>
		protected virtual void UpdateDisplayValue()
		{
			// ValueAngle is relative to the scale start, so StartAngle is added back before
			// converting.
			DisplayValue = CalculateValue(StartAngle + ValueAngle);
		}
		
		#endregion
		
		#region Event Handlers
		
		/// <summary>
		/// Occurs when the ValueAngle property changes.
		/// </summary>
		private static void OnValueAngleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var pointer = (CircularPointerBase)d;
			pointer.UpdateDisplayValue();
		}

		private static void OnRenderPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var pointer = (CircularPointerBase)d;
			pointer.UpdateValueAngle();
		}

		/// <summary>
		/// Occurs when the Value property changes.
		/// </summary>
		private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var pointer = (CircularPointerBase)d;
			pointer.UpdateValueAngle();
		}

		#endregion

        /// <summary>
        /// Used only when animating on a 360 degree sweep; the default Normal leaves the target
        /// angle unchanged.
        /// </summary>
        public CircularPointerDirection PointerDirection
        {
            get { return (CircularPointerDirection)this.GetValue(PointerDirectionProperty); }
            set { this.SetValue(PointerDirectionProperty, value); }
        }
	}
}
