#region Imports

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using QuaneniaSoftware.Windows.Data;

#endregion

namespace QuaneniaSoftware.Windows.Controls.Gauge.Primitives {

	/// <summary>
	/// Represents an abstract callout that points to a linear value.
	/// </summary>
	[System.ComponentModel.DesignTimeVisible(false)]
	public abstract class LinearPointerBase : PointerBase {

		private Storyboard valueExtentStoryboard;

		/// <summary>
		/// Identifies the <see cref="ValueExtent"/> dependency property.
		/// </summary>
		protected readonly static DependencyProperty ValueExtentProperty = DependencyProperty.Register("ValueExtent", typeof(double), typeof(LinearPointerBase),
			new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsRender, new PropertyChangedCallback(LinearPointerBase.OnValueExtentChanged)),
			ValidationHelper.ValidateDoubleIsPositive
		);

		/// <summary>
		/// Initializes the <see cref="LinearPointerBase"/> class.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static LinearPointerBase() {
			TickSetBase.IsLogarithmicProperty.OverrideMetadata(typeof(LinearPointerBase), new FrameworkPropertyMetadata(new PropertyChangedCallback(LinearPointerBase.OnValueAffectingPropertyChanged)));
			TickSetBase.IsReversedProperty.OverrideMetadata(typeof(LinearPointerBase), new FrameworkPropertyMetadata(new PropertyChangedCallback(LinearPointerBase.OnValueAffectingPropertyChanged)));
			TickSetBase.MaximumProperty.OverrideMetadata(typeof(LinearPointerBase), new FrameworkPropertyMetadata(new PropertyChangedCallback(LinearPointerBase.OnValueAffectingPropertyChanged)));
			TickSetBase.MinimumProperty.OverrideMetadata(typeof(LinearPointerBase), new FrameworkPropertyMetadata(new PropertyChangedCallback(LinearPointerBase.OnValueAffectingPropertyChanged)));
			PointerBase.ValueProperty.OverrideMetadata(typeof(LinearPointerBase), new FrameworkPropertyMetadata(new PropertyChangedCallback(LinearPointerBase.OnValuePropertyChanged)));
		}

		/// <summary>
		/// Called when a property that affects the value has been changed.
		/// </summary>
		/// <param name="sender">The object where the event handler is attached.</param>
		/// <param name="e">The event data.</param>
		private static void OnValueAffectingPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			((LinearPointerBase)sender).UpdateValueExtent();
		}

		/// <summary>
		/// Called when the <see cref="ValueExtent"/> property has been changed.
		/// </summary>
		/// <param name="sender">The object where the event handler is attached.</param>
		/// <param name="e">The event data.</param>
		private static void OnValueExtentChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			((LinearPointerBase)sender).UpdateDisplayValue();
		}
		/// <summary>
		/// Called when the <see cref="PointerBase.Value"/> property has been changed.
		/// </summary>
		/// <param name="sender">The object where the event handler is attached.</param>
		/// <param name="e">The event data.</param>
		private static void OnValuePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			((LinearPointerBase)sender).UpdateValueExtent();
		}

		/// <summary>
		/// Calculates the value that corresponds to the specifed value position.
		/// </summary>
		/// <param name="point">The position in an element's coordinate system.</param>
		/// <returns>
		/// The value that corresponds to the specified value position.
		/// </returns>
		protected override double CalculateValue(Point point) {
			if (this.Orientation == Orientation.Horizontal) {
				double startExtent = this.ActualWidth / 2 - this.ScaleBarExtent / 2;
				return this.CalculateValue(Math.Max(point.X - startExtent, 0));
			}
			else {
				double endExtent = this.ActualHeight / 2 + this.ScaleBarExtent / 2;
				return this.CalculateValue(Math.Max(endExtent - point.Y, 0));
			}
		}
		/// <summary>
		/// Calculates the value that corresponds to the specifed extent.
		/// </summary>
		/// <param name="extent">The distance to travel.</param>
		/// <returns>
		/// The value that corresponds to the specified extent.
		/// </returns>
		protected double CalculateValue(double extent) {
			double minimum = this.Minimum;
			double maximum = this.Maximum;
			double end = this.ScaleBarExtent;

			// There is no range to travel if the minimum and maximum are the same
			if (minimum == maximum)
				return (this.IsReversed ? this.Maximum : this.Minimum);

			bool isLogarithmic = this.IsLogarithmic;
			double logarithmicBase = this.LogarithmicBase;
			double renderFactor = (maximum - minimum) / end;
			if (isLogarithmic) {
				if (0.0 == minimum)
					renderFactor = Math.Log(maximum, logarithmicBase) / end;
				else {
					renderFactor = (Math.Log(maximum, logarithmicBase) - Math.Log(minimum, logarithmicBase)) / end;
					minimum = Math.Log(minimum, logarithmicBase);
				}
				maximum = Math.Log(maximum, logarithmicBase);
			}

			double result;
			if (this.IsReversed)
				result = (end - extent) * renderFactor + minimum;
			else
				result = (extent * renderFactor) + minimum;

			// Keep the result within the range
			if (result < minimum)
				result = minimum;
			if (result > maximum)
				result = maximum;

			if (isLogarithmic)
				result = Math.Pow(logarithmicBase, result);

			return result;
		}
		/// <summary>
		/// Calculates the extent that corresponds to the specifed value.
		/// </summary>
		/// <param name="value">The dataum.</param>
		/// <returns>
		/// The extent that corresponds to the specified value.
		/// </returns>
		protected double CalculateExtent(double value) {
			double minimum = this.Minimum;
			double maximum = this.Maximum;
			double scaleBarExtent = this.ScaleBarExtent;

			// There is no range to travel if the minimum and maximum are the same
			if (minimum == maximum)
				return (this.IsReversed ? scaleBarExtent : 0.0);

			// Keep the value within the range
			if (value < minimum)
				value = minimum;
			else if (value > maximum)
				value = maximum;

			if (this.IsLogarithmic) {
				double logarithmicBase = this.LogarithmicBase;
				double extent = 0.0;
				if (0.0 != value) {
					if (0.0 == minimum)
						extent = scaleBarExtent * Math.Log(value, logarithmicBase) / Math.Log(maximum, logarithmicBase);
					else
						extent = scaleBarExtent * (Math.Log(value, logarithmicBase) - Math.Log(minimum, logarithmicBase)) / (Math.Log(maximum, logarithmicBase) - Math.Log(minimum, logarithmicBase));
				}

				if (this.IsReversed)
					return scaleBarExtent - extent;
				else
					return extent;
			}
			else {
				double renderFactor = scaleBarExtent / (maximum - minimum);
				if (this.IsReversed)
					return (maximum - value) * renderFactor;
				else
					return (value - minimum) * renderFactor;
			}
		}
		/// <summary>
		/// Called when a new, larger <see cref="F:System.Windows.Size"/> is determined.
		/// </summary>
		/// <param name="sizeInfo">Details of the old and new size involved in the change.</param>
		protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo) {
			this.UpdateValueExtent();
			base.OnRenderSizeChanged(sizeInfo);
		}

		/// <summary>
		/// Gets the value of the <see cref="LinearGauge.Orientation"/> property.
		/// </summary>
		/// <value>
		/// The value of the <see cref="LinearGauge.Orientation"/> property.
		/// </value>
		protected System.Windows.Controls.Orientation Orientation {
			get { return (System.Windows.Controls.Orientation)this.GetValue(LinearGauge.OrientationProperty); }
		}

		/// <summary>
		/// Gets the ascent, in pixels, of the scale bar.
		/// </summary>
		/// <value>
		/// The ascent, in pixels, of the scale bar.
		/// </value>
		protected double ScaleBarAscent {
			get {
				Unit ascent = LinearScale.GetBarAscent(this);
				if (this.Orientation == Orientation.Horizontal)
					return ascent.GetPixels(this.ActualHeight);
				else
					return ascent.GetPixels(this.ActualWidth);
			}
		}
		/// <summary>
		/// Gets the extent, in pixels, of the scale bar.
		/// </summary>
		/// <value>
		/// The extent, in pixels, of the scale bar.
		/// </value>
		protected double ScaleBarExtent {
			get {
				Unit extent = ScaleBase.GetBarExtent(this);
				if (this.Orientation == Orientation.Horizontal)
					return extent.GetPixels(this.ActualWidth);
				else
					return extent.GetPixels(this.ActualHeight);
			}
		}

		/// <summary>
		/// Updates the value of the <see cref="PointerBase.DisplayValue"/> property.
		/// </summary>
		protected virtual void UpdateDisplayValue() {
			this.DisplayValue = this.CalculateValue(this.ValueExtent);
		}
		/// <summary>
		/// Updates the value of the <see cref="ValueExtent"/> property.
		/// </summary>
		protected virtual void UpdateValueExtent() {
			if (this.valueExtentStoryboard == null)
				this.valueExtentStoryboard = new Storyboard();
			else
				this.valueExtentStoryboard.Children.Clear();

			// Set some initial animation values
			double currentExtent = this.ValueExtent;
			double endExtent = this.CalculateExtent(this.ThrottledValue);

			if (this.IsInitialized && ((!this.IsDragging) || (this.IsDraggingAnimated))) {
				// Get duration values
				double maximumMilliseconds = 0.0;
				Duration maximumDuration = this.DampeningMaximumDuration;
				if (maximumDuration.HasTimeSpan) {
					TimeSpan timeSpan = maximumDuration.TimeSpan;
					maximumMilliseconds = timeSpan.TotalMilliseconds;
				}

				double minimumMilliseconds = 0.0;
				Duration minimumDuration = this.DampeningMinimumDuration;
				if (minimumDuration.HasTimeSpan) {
					TimeSpan timeSpan = minimumDuration.TimeSpan;
					minimumMilliseconds = timeSpan.TotalMilliseconds;
				}
				if (minimumMilliseconds > maximumMilliseconds)
					minimumMilliseconds = maximumMilliseconds;

				double scaleBarExtent = this.ScaleBarExtent;
				if ((0.0 != maximumMilliseconds) && (0.0 != scaleBarExtent)) {
					// Get the animation duration
					double animationDurationMilliseconds = minimumMilliseconds + (maximumMilliseconds - minimumMilliseconds) * (Math.Abs(endExtent - currentExtent) / scaleBarExtent);

					// Create the animation
#pragma warning disable 618
					DoubleAnimation animation = new DoubleAnimation(currentExtent, endExtent, new Duration(TimeSpan.FromMilliseconds(animationDurationMilliseconds)), FillBehavior.HoldEnd);
#pragma warning restore 618
					Storyboard.SetTargetProperty(animation, new PropertyPath(LinearPointerBase.ValueExtentProperty));
					this.valueExtentStoryboard.Children.Add(animation);
				}
			}

			if (this.valueExtentStoryboard.Children.Count == 0) {
				this.BeginAnimation(ValueExtentProperty, null);
				this.ValueExtent = endExtent;
				return;
			}

			// Do the storyboard
			this.valueExtentStoryboard.Begin(this, HandoffBehavior.SnapshotAndReplace, false);
		}

		/// <summary>
		/// Gets or sets the extent, in pixels, selected by the pointer.
		/// </summary>
		/// <value>
		/// The extent, in pixels, selected by the pointer.
		/// </value>
		protected double ValueExtent {
			get { return (double)this.GetValue(LinearPointerBase.ValueExtentProperty); }
			set { this.SetValue(LinearPointerBase.ValueExtentProperty, value); }
		}

	}
}
