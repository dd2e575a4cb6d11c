using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Controls.Gauge;
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;
using System.ComponentModel;

namespace QuaneniaSoftware.Windows.Controls.Gauge {
	/// <summary>
	/// Represents a range in a linear gauge.
	/// </summary>
	[DesignTimeVisible(false)]
	public class LinearRange : RangeBase  {

		/// <summary>
		/// Identifier for the <see cref="EndAscent"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty EndAscentProperty		= DependencyProperty.Register("EndAscent", typeof(Unit), typeof(LinearRange), new FrameworkPropertyMetadata((Unit)Unit.Pixel(5), FrameworkPropertyMetadataOptions.AffectsRender));
		/// <summary>
		/// Identifier for the <see cref="StartAscent"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty StartAscentProperty	= DependencyProperty.Register("StartAscent", typeof(Unit), typeof(LinearRange), new FrameworkPropertyMetadata((Unit)Unit.Pixel(5), FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>
		/// Gets or sets the ascent at the end of the range.
		/// </summary>
		/// <value>The ascent at the end of the range.</value>
		public Unit EndAscent {
			get { return (Unit)GetValue(EndAscentProperty); }
			set { SetValue(EndAscentProperty, value); }
		}

		/// <summary>
		/// When implemented in a derived class, participates in rendering operations that are directed by the layout system.
		/// </summary>
		/// <param name="drawingContext">The drawing instructions for a specific element.</param>
		protected override void OnRender(DrawingContext drawingContext) {
			if (drawingContext != null) {
				// Cache some commonly used values for fast access during rendering
				Point centerPoint = new Point(this.ActualWidth / 2, this.ActualHeight / 2);
				double maxValue = this.Maximum;
				double minValue = this.Minimum;
				double startValue = this.StartValue - minValue;
				double endValue = this.EndValue - minValue;

				// An empty range is not rendered
				if (startValue == endValue)
					return;

				// Define the points
				Point point1 = new Point(), point2 = new Point(), point3 = new Point(), point4 = new Point();
				double startTraitDimension, endTraitDimension;

				// Determine the trait dimension values
				if (this.Orientation == Orientation.Horizontal) {
					startTraitDimension = this.StartAscent.GetPixels(this.ActualHeight);
					endTraitDimension = this.EndAscent.GetPixels(this.ActualHeight);
				}
				else {
					startTraitDimension = this.StartAscent.GetPixels(this.ActualWidth);
					endTraitDimension = this.EndAscent.GetPixels(this.ActualWidth);
				}

				// Make sure the start value comes before the end value
				if (endValue < startValue) {
					double temp = startValue;
					startValue = endValue;
					endValue = temp;

					temp = startTraitDimension;
					startTraitDimension = endTraitDimension;
					endTraitDimension = temp;
				}

				double scaleBarExtent = this.ScaleBarExtent, scaleBarAscent = this.ScaleBarAscent;
				double scale = scaleBarExtent / (maxValue - minValue);

				// Based on whether we're rendering logarithmically or not, we need 
				// to get slightly different values
				if (this.IsLogarithmic) {
					double logarithmicBase = this.LogarithmicBase;
					double logarithmicOffset = 0;
					if (minValue != 0)
						logarithmicOffset = Math.Log(minValue, logarithmicBase);
				
					// Determine the number of pixels that each value is 
					// worth at this time so we can speed up the rendering process
					scale = scaleBarExtent / (Math.Log(maxValue, logarithmicBase) - logarithmicOffset);
					
					startValue = Math.Log(startValue + minValue, logarithmicBase) - logarithmicOffset;
					endValue = Math.Log(endValue + minValue, logarithmicBase) - logarithmicOffset;
				}

				bool isReversed = this.IsReversed;
				Point tempPoint;

				if (this.Orientation == Orientation.Horizontal) {
					if (!isReversed) {
						// Set the left points for the range
						double startOffset = centerPoint.X - scaleBarExtent / 2;
					
						point1.X = point4.X = startOffset + (startValue * scale);
						point2.X = point3.X = startOffset + (endValue * scale);
					}
					else {
						// In reverse, we need to reverse the values in the Range
						double endOffset = centerPoint.X + scaleBarExtent / 2;

						point1.X = point4.X = endOffset - (startValue * scale);
						point2.X = point3.X = endOffset - (endValue * scale);
					}

					// Determine the offset for the range
					double traitOffset = this.ScaleOffset.GetPixels(this.ActualHeight);

					switch (this.ScalePlacement) {
						case ScalePlacement.Inside:
							point1.Y = point2.Y = centerPoint.Y + traitOffset + scaleBarAscent / 2;
							point4.Y = point1.Y + startTraitDimension;
							point3.Y = point2.Y + endTraitDimension;
							break;
						case ScalePlacement.Outside:
							point3.Y = point4.Y = centerPoint.Y - traitOffset - scaleBarAscent / 2;
							point1.Y = point4.Y - startTraitDimension;
							point2.Y = point3.Y - endTraitDimension;
							break;
						case ScalePlacement.Overlay:
							point1.Y = centerPoint.Y - traitOffset - startTraitDimension / 2;
							point4.Y = centerPoint.Y - traitOffset + startTraitDimension / 2;
							point2.Y = centerPoint.Y - traitOffset - endTraitDimension / 2;
							point3.Y = centerPoint.Y - traitOffset + endTraitDimension / 2;
							break;
					}

					if (isReversed) {
						tempPoint = point1;
						point1 = point2;
						point2 = tempPoint;

						tempPoint = point4;
						point4 = point3;
						point3 = tempPoint;
					}
				}
				else {
					if (!isReversed) {
						// Values grow from the bottom of the scale
						double startOffset = centerPoint.Y + scaleBarExtent / 2;

						point1.Y = point2.Y = startOffset - (endValue * scale);
						point3.Y = point4.Y = startOffset - (startValue * scale);
					}
					else {
						// In reverse, values grow from the top of the scale
						double endOffset = centerPoint.Y - scaleBarExtent / 2;

						point1.Y = point2.Y = endOffset + (endValue * scale);
						point3.Y = point4.Y = endOffset + (startValue * scale);
					}

					// Determine the offset for the range
					double traitOffset = this.ScaleOffset.GetPixels(this.ActualWidth);

					switch (this.ScalePlacement) {
						case ScalePlacement.Inside:
							point2.X = point3.X = centerPoint.X - traitOffset - scaleBarAscent / 2;
							point1.X = point2.X - endTraitDimension;
							point4.X = point3.X - startTraitDimension;
							break;
						case ScalePlacement.Outside:
							point1.X = point4.X = centerPoint.X + traitOffset + scaleBarAscent / 2;
							point2.X = point1.X + endTraitDimension;
							point3.X = point4.X + startTraitDimension;
							break;
						case ScalePlacement.Overlay:
							point1.X = centerPoint.X + traitOffset - endTraitDimension / 2;
							point2.X = centerPoint.X + traitOffset + endTraitDimension / 2;
							point4.X = centerPoint.X + traitOffset - startTraitDimension / 2;
							point3.X = centerPoint.X + traitOffset + startTraitDimension / 2;
							break;
					}

					if (isReversed) {
						tempPoint = point1;
						point1 = point4;
						point4 = tempPoint;

						tempPoint = point2;
						point2 = point3;
						point3 = tempPoint;
					}
				}

				// Determine the pen for the rectangle
				Pen borderPen;
				if ((this.BorderBrush != null) && (this.BorderWidth != 0)) {
					borderPen = new Pen();
					borderPen.Brush = this.BorderBrush;
					borderPen.DashStyle = this.BorderDashStyle;
					borderPen.Thickness = this.BorderWidth;
				}
				else {
					borderPen = null;
				}

				// Create a figure for the geometry
				PathFigure figure = new PathFigure();
				figure.StartPoint = point1;

				figure.Segments.Add(new LineSegment(point2, true));
				figure.Segments.Add(new LineSegment(point3, true));
				figure.Segments.Add(new LineSegment(point4, true));
				figure.Segments.Add(new LineSegment(point1, true));

				figure.IsClosed = true;

				// Create a PathGeometry which is used for the fill and shadow
				PathGeometry geometry = new PathGeometry();
				geometry.Figures.Add(figure);

				// Draw the rectangle
				if (this.HasDropShadow) {
					ShadowHelper.DrawShadow(drawingContext, geometry, 2, 2);
				}

				drawingContext.DrawGeometry(this.Background, borderPen, geometry);
			}
			else {
				throw new ArgumentNullException("drawingContext");
			}

			base.OnRender(drawingContext);

		}

		/// <summary>
		/// Gets the orientation of the gauge.
		/// </summary>
		/// <value>The orientation of the gauge.</value>
		protected Orientation Orientation {
			get { return (Orientation)GetValue(LinearGauge.OrientationProperty); }
		}

		/// <summary>
		/// Gets the ascent for the scale bar inside the scale.
		/// </summary>
		/// <value>The ascent for the scale bar inside the scale.</value>
		protected double ScaleBarAscent {
			get {
				Unit scaleBarAscent = LinearScale.GetBarAscent(this);
				if (Orientation == Orientation.Horizontal) {
					return scaleBarAscent.GetPixels(this.ActualHeight);
				}
				else {
					return scaleBarAscent.GetPixels(this.ActualWidth);
				}
			}
		}

		/// <summary>
		/// Gets the extent for the scale bar inside the scale.
		/// </summary>
		/// <value>The extent for the scale bar inside the scale.</value>
		protected double ScaleBarExtent {
			get {
				Unit scaleBarExtent = ScaleBase.GetBarExtent(this);
				if (Orientation == Orientation.Horizontal) {
					return scaleBarExtent.GetPixels(this.ActualWidth);
				}
				else {
					return scaleBarExtent.GetPixels(this.ActualHeight);
				}
			}
		}

		/// <summary>
		/// Gets or sets the ascent at the start of the range.
		/// </summary>
		/// <value>The ascent at the start of the range.</value>
		public Unit StartAscent {
			get { return (Unit)GetValue(StartAscentProperty); }
			set { SetValue(StartAscentProperty, value); }
		}
	}
}
