/*
 * Draws the bar pointer of a linear gauge scale. OnRender first works out one rectangle along the
 * scale from ValueExtent, the scale bar size, the range and BarOrigin. It then turns that
 * rectangle into the shape chosen by BarType, fills it with Background and outlines it with an
 * optional border pen. The rectangle's length runs along the scale and its thickness comes from
 * PointerAscent, while PointerExtent gives the bulb radius or the segment length. BarOrigin and
 * BarType redraw the control when they change, and the static constructor gives this type its own
 * 10-pixel defaults for PointerAscent and PointerExtent.
 */
namespace QuaneniaSoftware.Windows.Controls.Gauge {
	
	#region Imports
	
	using System;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using System.Windows;
	using System.Windows.Media;
	
	using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;
	
	#endregion
	
	/// <summary>
	/// Represents a bar pointer for a <see cref="Gauge"/> linear scale.
	/// </summary>
	[DesignTimeVisible(false)]
	public class LinearPointerBar : LinearPointerBase {
		
		#region Dependency Properties
		
		/// <summary>
		/// Identifies the <see cref="BarOrigin"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BarOriginProperty = CircularPointerBar.BarOriginProperty.AddOwner(typeof(LinearPointerBar), new FrameworkPropertyMetadata(PointerBarOrigin.Minimum, FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>
		/// Identifies the <see cref="BarType"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BarTypeProperty = DependencyProperty.Register("BarType", typeof(PointerBarType), typeof(LinearPointerBar), new FrameworkPropertyMetadata(PointerBarType.Rectangle, FrameworkPropertyMetadataOptions.AffectsRender));
		
		#endregion
		
		#region Constructors/Destructor
		
		/// <summary>
		/// Static constructor.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static LinearPointerBar() {
			// These overrides replace the base defaults only for LinearPointerBar and its
			// subclasses, and AffectsRender makes any later change redraw the bar.
			PointerBase.PointerAscentProperty.OverrideMetadata(typeof(LinearPointerBar), new FrameworkPropertyMetadata(QuaneniaSoftware.Windows.Unit.Pixel(10), FrameworkPropertyMetadataOptions.AffectsRender));
			PointerBase.PointerExtentProperty.OverrideMetadata(typeof(LinearPointerBar), new FrameworkPropertyMetadata(QuaneniaSoftware.Windows.Unit.Pixel(10), FrameworkPropertyMetadataOptions.AffectsRender));
		}
		
		#endregion
		
		#region Public Properties
		
		/// <summary>
		/// Gets or sets the origin from which the bar is drawn
		/// </summary>
		public PointerBarOrigin BarOrigin {
			// OnRender handles the Minimum, Maximum and Zero origins; with Zero and a range that
			// spans zero, the bar grows from the zero point instead of from an end.
			get { return (PointerBarOrigin)GetValue(BarOriginProperty); }
			set { SetValue(BarOriginProperty, value); }
		}

		/// <summary>
		/// Gets or sets the bar type.
		/// </summary>
		public PointerBarType BarType {
			// The value selects the shape branch in OnRender; the segmented types draw their
			// pieces inside that branch instead of through the shared drawing step at the end.
			get { return (PointerBarType)GetValue(BarTypeProperty); }
			set { SetValue(BarTypeProperty, value); }
		}

		#endregion
		
		#region Protected Methods
		
		/// <summary>
		/// When overridden in a derived class, participates in rendering operations that are directed by the layout system.
		/// </summary>
		/// <param name="drawingContext">The drawing context to use for rendering.</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
		protected override void OnRender(DrawingContext drawingContext) {
			if (null == drawingContext)
				throw new ArgumentNullException("drawingContext");
			
			// Get the draw Y
			double drawY = ValueExtent;

			// Calculate the dimensions
			Point canvasCenter = new Point(ActualWidth / 2, ActualHeight / 2);
			// isReversed means the bar is anchored at the far end of the scale, the right end when
			// horizontal or the top end when vertical. It becomes true when IsReversed is set and
			// the origin is Minimum, or when IsReversed is not set and the origin is Maximum. With
			// a Zero origin it starts false.
			bool isReversed = false;

			// Determine whether the bar is anchored at the far end
			if (IsReversed) {
				if (PointerBarOrigin.Minimum == BarOrigin)
					isReversed = true;
			}
			else if (PointerBarOrigin.Maximum == BarOrigin)
				isReversed = true;

			// Along-scale length of one segment, or the bulb radius, in pixels; it is only used by
			// the bulb and segmented shapes.
			double pointerExtent = 0;
			Rect rectangle = new Rect();

			if (Orientation == System.Windows.Controls.Orientation.Horizontal) {
				double scaleBarExtent = ScaleBarExtent;
				double scaleBarAscent = ScaleBarAscent;
				// Measured against ActualWidth because it runs along the horizontal scale, while
				// the thickness below is measured against ActualHeight.
				pointerExtent = PointerExtent.GetPixels(ActualWidth);
				double pointerAscent = PointerAscent.GetPixels(ActualHeight);
				// Starts the bar at the left end of the scale bar, which is centred in the
				// control.
				rectangle.X = canvasCenter.X - scaleBarExtent / 2;

				// Handle a bar drawn from zero
				if (PointerBarOrigin.Zero == BarOrigin) {
					// A range at or below zero puts zero at the right end of an unreversed scale,
					// so the bar must hang from that end. The next test does the same for an
					// all-positive range on a reversed scale.
					if ((Maximum <= 0) && (Minimum < 0) && (!IsReversed))
						isReversed = true;
					else if ((Maximum > 0) && (Minimum >= 0) && (IsReversed))
						isReversed = true;
					else if ((Minimum < 0) && (Maximum > 0)) {
						// A range spanning zero leaves isReversed false, so the anchor step below
						// is skipped and each branch here sets both the length and the start
						// itself.
						if (Value == 0)
							drawY = 0;
						else if ((Value < 0) && (IsReversed)) {
							// Reversed scale with a negative value: the length is ValueExtent
							// minus the pixels from the maximum end to zero. For -50 to 50 over
							// 200 pixels that is ValueExtent - 100, starting at the centre.
							drawY = -(scaleBarExtent * (Maximum / (Maximum - Minimum)) - drawY);
							rectangle.X = canvasCenter.X + scaleBarExtent / 2 * ((Maximum + Minimum) / (Maximum - Minimum));
						}
						else if ((Value > 0) && (IsReversed)) {
							// Reversed scale with a positive value: the length is the distance
							// from the maximum end to zero minus ValueExtent, and the start is
							// moved left of zero by that length.
							drawY = scaleBarExtent * (Maximum / (Maximum - Minimum)) - drawY;
							rectangle.X = canvasCenter.X + scaleBarExtent / 2 * ((Maximum + Minimum) / (Maximum - Minimum)) - drawY;
						}
						else if ((Value < 0) && (!IsReversed)) {
							// Example: with -50 to 50 over 200 pixels and ValueExtent 50, drawY is
							// 100 - 50 = 50. X is the centre minus 50, because Maximum + Minimum
							// is 0, so the bar ends exactly at the zero point.
							drawY = scaleBarExtent * -Minimum / (Maximum - Minimum) - drawY;
							rectangle.X = canvasCenter.X - scaleBarExtent / 2 * ((Maximum + Minimum) / (Maximum - Minimum)) - drawY;
						}
						else if ((Value > 0) && (!IsReversed)) {
							// Example: with the same range and ValueExtent 150, drawY is -100 +
							// 150 = 50 and X is the centre, so the bar runs 50 pixels right from
							// zero.
							drawY = scaleBarExtent * Minimum / (Maximum - Minimum) + drawY;
							rectangle.X = canvasCenter.X - scaleBarExtent / 2 * ((Maximum + Minimum) / (Maximum - Minimum));
						}
					}
				}

				// Anchor to the right
				if (isReversed) {
					// Mirrors the length so the bar runs leftward from the right end: on a
					// 200-pixel scale bar, drawY 60 becomes 140, and the bar starts 140 pixels
					// left of the right end.
					drawY = scaleBarExtent - drawY;
					rectangle.X = canvasCenter.X + scaleBarExtent / 2 - drawY;
				}
				// The subtractions above can go negative; clamping keeps the Rect from getting a
				// negative width or height, which Rect rejects with an exception.
				if (drawY < 0)
					drawY = 0;

				rectangle.Width = drawY;
				rectangle.Height = pointerAscent;

				// Handle the ScaleOffset and placement
				double scaleOffset = this.ScaleOffset.GetPixels(this.ActualHeight);
				// Inside puts the bar below the scale bar, Outside above it and Overlay centred on
				// it. ScaleOffset pushes it further away from the scale bar, or upward for
				// Overlay.
				switch (this.ScalePlacement) {
					case ScalePlacement.Inside:
						rectangle.Y = canvasCenter.Y + scaleBarAscent / 2 + scaleOffset;
						break;
					case ScalePlacement.Outside:
						rectangle.Y = canvasCenter.Y - scaleBarAscent / 2 - pointerAscent - scaleOffset;
						break;
					case ScalePlacement.Overlay:
						rectangle.Y = canvasCenter.Y - pointerAscent / 2 - scaleOffset;
						break;
				}
			}
			else {
				double scaleBarExtent = ScaleBarExtent;
				double scaleBarAscent = ScaleBarAscent;
				pointerExtent = PointerExtent.GetPixels(ActualHeight);
				double pointerAscent = PointerAscent.GetPixels(ActualWidth);
				// Vertical bars grow upward, so the top edge sits drawY above the bottom end of
				// the scale bar.
				rectangle.Y = canvasCenter.Y + scaleBarExtent / 2 - drawY;

				// Handle a bar drawn from zero
				if (PointerBarOrigin.Zero == BarOrigin) {
					// These are the same zero-origin cases as the horizontal branch, measured
					// along Y, where higher values sit at smaller Y.
					if ((Maximum <= 0) && (Minimum < 0) && (!IsReversed))
						isReversed = true;
					else if ((Maximum > 0) && (Minimum >= 0) && (IsReversed))
						isReversed = true;
					else if ((Minimum < 0) && (Maximum > 0)) {
						if (Value == 0)
							drawY = 0;
						else if ((Value < 0) && (IsReversed)) {
							drawY = -(scaleBarExtent * (Maximum / (Maximum - Minimum)) - drawY);
							rectangle.Y = canvasCenter.Y - scaleBarExtent / 2 * ((Maximum + Minimum) / (Maximum - Minimum)) - drawY;
						}
						else if ((Value > 0) && (IsReversed)) {
							drawY = scaleBarExtent * (Maximum / (Maximum - Minimum)) - drawY;
							rectangle.Y = canvasCenter.Y - scaleBarExtent / 2 * ((Maximum + Minimum) / (Maximum - Minimum));
						}
						else if ((Value < 0) && (!IsReversed)) {
							drawY = scaleBarExtent * -Minimum / (Maximum - Minimum) - drawY;
							rectangle.Y = canvasCenter.Y + scaleBarExtent / 2 * ((Maximum + Minimum) / (Maximum - Minimum));
						}
						else if ((Value > 0) && (!IsReversed)) {
							// Example: with -50 to 50 over 200 pixels and ValueExtent 150, drawY
							// is 50 and Y is the centre minus 50, so the bar rises 50 pixels above
							// the zero point.
							drawY = scaleBarExtent * Minimum / (Maximum - Minimum) + drawY;
							rectangle.Y = canvasCenter.Y + scaleBarExtent / 2 * ((Maximum + Minimum) / (Maximum - Minimum)) - drawY;
						}
					}
				}

				// Anchor to the top
				if (isReversed) {
					// Anchors the bar at the top end of the scale bar so it hangs downward with
					// the mirrored length.
					drawY = scaleBarExtent - drawY;
					rectangle.Y = canvasCenter.Y - scaleBarExtent / 2;
				}
				if (drawY < 0)
					drawY = 0;

				rectangle.Width = pointerAscent;
				rectangle.Height = drawY;

				// Handle the ScaleOffset and placement
				double scaleOffset = this.ScaleOffset.GetPixels(this.ActualWidth);
				// Inside puts the bar left of the scale bar and Outside right of it; Overlay
				// centres it, and ScaleOffset shifts it right.
				switch (this.ScalePlacement) {
					case ScalePlacement.Inside:
						rectangle.X = canvasCenter.X - scaleBarAscent / 2 - pointerAscent - scaleOffset;
						break;
					case ScalePlacement.Outside:
						rectangle.X = canvasCenter.X + scaleBarAscent / 2 + scaleOffset;
						break;
					case ScalePlacement.Overlay:
						rectangle.X = canvasCenter.X - pointerAscent / 2 + scaleOffset;
						break;
				}
			}

			// Create the border pen
			Pen pen = null;
			// With no brush or a zero border width the pen stays null, and the shapes are filled
			// without an outline.
			if ((null != this.BorderBrush) && (0 != this.BorderWidth)) {
				pen = new Pen();
				pen.Brush = this.BorderBrush;
				pen.DashStyle = this.BorderDashStyle;
				pen.Thickness = this.BorderWidth;
			}

			// Determine shape
			double cornerRadius = 0;
			PointerBarType barType = this.BarType;
			Geometry geometry = null;

			// Only the segmented rounded type reads cornerRadius; RoundedRectangle passes its own
			// radius of 3.
			if (PointerBarType.SegmentedRoundedRectangle == barType)
				cornerRadius = 2;

			switch (barType) {
				#region Rectangle

				case PointerBarType.Rectangle:
					geometry = new RectangleGeometry(rectangle);
					break;

				#endregion

				#region RoundedRectangle

				case PointerBarType.RoundedRectangle:
					geometry = new RectangleGeometry(rectangle, 3, 3);
					break;

				#endregion

				#region CircleBulbRectangle

				// Unites the bar with a closed figure made of its origin-end edge and a large
				// clockwise arc of radius pointerExtent joining that edge's ends. This gives a
				// round bulb at the end the bar grows from.
				case PointerBarType.CircleBulbRectangle: {
					CombinedGeometry combinedGeometry = new CombinedGeometry();
					combinedGeometry.GeometryCombineMode = GeometryCombineMode.Union;
					combinedGeometry.Geometry1 = new RectangleGeometry(rectangle);

					// Create the bulb at the origin end
					PathFigure circleFigure = new PathFigure();
					// The origin edge is the left edge when horizontal and the bottom edge when
					// vertical, or the opposite edge when isReversed.
					if (Orientation == System.Windows.Controls.Orientation.Horizontal) {
						if (isReversed) {
							circleFigure.StartPoint = rectangle.BottomRight;
							circleFigure.Segments.Add(new LineSegment(rectangle.TopRight, true));
							circleFigure.Segments.Add(new ArcSegment(rectangle.BottomRight, new Size(pointerExtent, pointerExtent), 0, true, SweepDirection.Clockwise, true));
						}
						else {
							circleFigure.StartPoint = rectangle.TopLeft;
							circleFigure.Segments.Add(new LineSegment(rectangle.BottomLeft, true));
							circleFigure.Segments.Add(new ArcSegment(rectangle.TopLeft, new Size(pointerExtent, pointerExtent), 0, true, SweepDirection.Clockwise, true));
						}
					}
					else {
						if (isReversed) {
							circleFigure.StartPoint = rectangle.TopRight;
							circleFigure.Segments.Add(new LineSegment(rectangle.TopLeft, true));
							circleFigure.Segments.Add(new ArcSegment(rectangle.TopRight, new Size(pointerExtent, pointerExtent), 0, true, SweepDirection.Clockwise, true));
						}
						else {
							circleFigure.StartPoint = rectangle.BottomLeft;
							circleFigure.Segments.Add(new LineSegment(rectangle.BottomRight, true));
							circleFigure.Segments.Add(new ArcSegment(rectangle.BottomLeft, new Size(pointerExtent, pointerExtent), 0, true, SweepDirection.Clockwise, true));
						}
					}
					circleFigure.IsClosed = true;

					PathGeometry pathGeometry = new PathGeometry();
					pathGeometry.Figures.Add(circleFigure);
					combinedGeometry.Geometry2 = pathGeometry;
					geometry = combinedGeometry;
					break;
				}

				#endregion

				#region CircleBulbRoundedRectangle

				// Builds one closed outline instead of a union. From an origin-end corner it runs
				// to the far end, rounds both far corners, comes back along the other side and
				// closes with the bulb arc.
				case PointerBarType.CircleBulbRoundedRectangle: {
					double bulbDiameter = 3;
					Size bulbSize = new Size(bulbDiameter, bulbDiameter);
					PathFigure bulbCircleFigure = new PathFigure();

					if (Orientation == System.Windows.Controls.Orientation.Horizontal) {
						// Shrinks the corner size to the bar length when the bar is shorter than 3
						// pixels, so the corner points stay between the two ends; a 2-pixel bar
						// gets 2-pixel corners.
						if (rectangle.Width < bulbDiameter) {
							bulbDiameter = rectangle.Width;
							bulbSize = new Size(bulbDiameter, bulbDiameter);
						}

						if (isReversed) {
							bulbCircleFigure.StartPoint = rectangle.BottomRight;
							// A zero-length bar skips the far end, leaving only the origin edge
							// and the bulb arc.
							if (0 != rectangle.Width) {
								// Round the far end
								bulbCircleFigure.Segments.Add(new LineSegment(new Point(rectangle.Left + bulbDiameter, rectangle.Bottom), true));
								bulbCircleFigure.Segments.Add(new ArcSegment(new Point(rectangle.Left, rectangle.Bottom - bulbDiameter), bulbSize, 0, false, SweepDirection.Clockwise, true));
								bulbCircleFigure.Segments.Add(new LineSegment(new Point(rectangle.Left, rectangle.Top + bulbDiameter), true));
								bulbCircleFigure.Segments.Add(new ArcSegment(new Point(rectangle.Left + bulbDiameter, rectangle.Top), bulbSize, 0, false, SweepDirection.Clockwise, true));
							}
							bulbCircleFigure.Segments.Add(new LineSegment(rectangle.TopRight, true));
							bulbCircleFigure.Segments.Add(new ArcSegment(rectangle.BottomRight, new Size(pointerExtent, pointerExtent), 0, true, SweepDirection.Clockwise, true));
						}
						else {
							bulbCircleFigure.StartPoint = rectangle.TopLeft;
							if (0 != rectangle.Width) {
								// Round the far end
								bulbCircleFigure.Segments.Add(new LineSegment(new Point(rectangle.Right - bulbDiameter, rectangle.Top), true));
								bulbCircleFigure.Segments.Add(new ArcSegment(new Point(rectangle.Right, rectangle.Top + bulbDiameter), bulbSize, 0, false, SweepDirection.Clockwise, true));
								bulbCircleFigure.Segments.Add(new LineSegment(new Point(rectangle.Right, rectangle.Bottom - bulbDiameter), true));
								bulbCircleFigure.Segments.Add(new ArcSegment(new Point(rectangle.Right - bulbDiameter, rectangle.Bottom), bulbSize, 0, false, SweepDirection.Clockwise, true));
							}
							bulbCircleFigure.Segments.Add(new LineSegment(rectangle.BottomLeft, true));
							bulbCircleFigure.Segments.Add(new ArcSegment(rectangle.TopLeft, new Size(pointerExtent, pointerExtent), 0, true, SweepDirection.Clockwise, true));
						}
					}
					else {
						// Same clamp as the horizontal case, applied to the bar's height.
						if (rectangle.Height < bulbDiameter) {
							bulbDiameter = rectangle.Height;
							bulbSize = new Size(bulbDiameter, bulbDiameter);
						}

						if (isReversed) {
							bulbCircleFigure.StartPoint = rectangle.TopRight;
							if (0 != rectangle.Height) {
								// Round the far end
								bulbCircleFigure.Segments.Add(new LineSegment(new Point(rectangle.Right, rectangle.Bottom - bulbDiameter), true));
								bulbCircleFigure.Segments.Add(new ArcSegment(new Point(rectangle.Right - bulbDiameter, rectangle.Bottom), bulbSize, 0, false, SweepDirection.Clockwise, true));
								bulbCircleFigure.Segments.Add(new LineSegment(new Point(rectangle.Left + bulbDiameter, rectangle.Bottom), true));
								bulbCircleFigure.Segments.Add(new ArcSegment(new Point(rectangle.Left, rectangle.Bottom - bulbDiameter), bulbSize, 0, false, SweepDirection.Clockwise, true));
							}
							bulbCircleFigure.Segments.Add(new LineSegment(rectangle.TopLeft, true));
							bulbCircleFigure.Segments.Add(new ArcSegment(rectangle.TopRight, new Size(pointerExtent, pointerExtent), 0, true, SweepDirection.Clockwise, true));
						}
						else {
							bulbCircleFigure.StartPoint = rectangle.BottomLeft;
							if (0 != rectangle.Height) {
								// Round the far end
								bulbCircleFigure.Segments.Add(new LineSegment(new Point(rectangle.Left, rectangle.Top + bulbDiameter), true));
								bulbCircleFigure.Segments.Add(new ArcSegment(new Point(rectangle.Left + bulbDiameter, rectangle.Top), bulbSize, 0, false, SweepDirection.Clockwise, true));
								bulbCircleFigure.Segments.Add(new LineSegment(new Point(rectangle.Right - bulbDiameter, rectangle.Top), true));
								bulbCircleFigure.Segments.Add(new ArcSegment(new Point(rectangle.Right, rectangle.Top + bulbDiameter), bulbSize, 0, false, SweepDirection.Clockwise, true));
							}
							bulbCircleFigure.Segments.Add(new LineSegment(rectangle.BottomRight, true));
							bulbCircleFigure.Segments.Add(new ArcSegment(rectangle.BottomLeft, new Size(pointerExtent, pointerExtent), 0, true, SweepDirection.Clockwise, true));
						}
					}

					bulbCircleFigure.IsClosed = true;
					PathGeometry pathGeometry = new PathGeometry();
					pathGeometry.Figures.Add(bulbCircleFigure);
					geometry = pathGeometry;
					break;
				}

				#endregion
					
				#region Segmented Rectangles

				// Pieces are pointerExtent long with 2-pixel gaps, start at the bar's origin end
				// and are trimmed at its far edge. Geometry stays null here, so the shared drawing
				// step after the switch does nothing for these types.
				case PointerBarType.SegmentedRectangle:
				case PointerBarType.SegmentedRoundedRectangle: {
					if (Orientation == System.Windows.Controls.Orientation.Horizontal) {
						if (isReversed) {
							// Draw segments from the right edge towards the left
							double segmentX = rectangle.Right - pointerExtent;
							double minX = rectangle.Left;
							rectangle.Width = pointerExtent;
							// Example: a bar from 0 to 25 with pointerExtent 10 draws pieces at 15
							// to 25 and 3 to 13, then one trimmed from -9 to 1 down to 0 to 1. The
							// next start, -21, ends at -11, which is not past 0, so the loop
							// stops.
							while (true) {
								rectangle.X = segmentX;
								if (rectangle.Left < minX) {
									double overlap = minX - rectangle.Left;
									rectangle.X += overlap;
									rectangle.Width = Math.Max(rectangle.Width - overlap, 0);
								}

								Geometry segmentGeometry = new RectangleGeometry(rectangle, cornerRadius, cornerRadius);
								// Each piece gets its own shadow drawn before its fill, so the
								// fill paints over it.
								if (this.HasDropShadow)
									ShadowHelper.DrawShadow(drawingContext, segmentGeometry, 2, 2);
								drawingContext.DrawGeometry(this.Background, pen, segmentGeometry);

								segmentX -= pointerExtent + 2;
								if (segmentX + pointerExtent <= minX)
									break;
							}
						}
						else {
							// Draw segments from the left edge towards the right
							double segmentX = rectangle.Left;
							double maxX = rectangle.Right;
							rectangle.Width = pointerExtent;
							// Example: a bar from 0 to 25 with pointerExtent 10 gives pieces 0 to
							// 10, 12 to 22 and 24 to 25 after trimming, and the next start, 36,
							// ends the loop. The body runs at least once, so an empty bar still
							// draws one zero-wide piece.
							while (true) {
								rectangle.X = segmentX;
								if (rectangle.Right > maxX)
									rectangle.Width = Math.Max(rectangle.Width - (rectangle.Right - maxX), 0);

								Geometry segmentGeometry = new RectangleGeometry(rectangle, cornerRadius, cornerRadius);
								if (this.HasDropShadow)
									ShadowHelper.DrawShadow(drawingContext, segmentGeometry, 2, 2);
								drawingContext.DrawGeometry(this.Background, pen, segmentGeometry);

								segmentX += pointerExtent + 2;
								if (segmentX >= maxX)
									break;
							}
						}
					}
					else {
						// A bar anchored at the top is cut into pieces from its top edge downward,
						// and the last piece is trimmed at the bottom edge as in the left-to-right
						// case.
						if (isReversed) {
							// Draw segments from the top edge downwards
							double segmentY = rectangle.Top;
							double maxY = rectangle.Bottom;
							rectangle.Height = pointerExtent;
							while (true) {
								rectangle.Y = segmentY;
								if (rectangle.Bottom > maxY)
									rectangle.Height = Math.Max(rectangle.Height - (rectangle.Bottom - maxY), 0);

								Geometry segmentGeometry = new RectangleGeometry(rectangle, cornerRadius, cornerRadius);
								if (this.HasDropShadow)
									ShadowHelper.DrawShadow(drawingContext, segmentGeometry, 2, 2);
								drawingContext.DrawGeometry(this.Background, pen, segmentGeometry);

								segmentY += pointerExtent + 2;
								if (segmentY >= maxY)
									break;
							}
						}
						else {
							// Draw segments from the bottom edge upwards
							double segmentY = rectangle.Bottom - pointerExtent;
							// Unreversed vertical bars grow upward, so pieces start at the bottom
							// edge and the top piece is trimmed so it does not pass the bar's top
							// edge.
							double minY = rectangle.Top;
							rectangle.Height = pointerExtent;
							while (true) {
								rectangle.Y = segmentY;
								if (rectangle.Top < minY) {
									double overlap = minY - rectangle.Top;
									rectangle.Y += overlap;
									rectangle.Height = Math.Max(rectangle.Height - overlap, 0);
								}

								Geometry segmentGeometry = new RectangleGeometry(rectangle, cornerRadius, cornerRadius);
								if (this.HasDropShadow)
									ShadowHelper.DrawShadow(drawingContext, segmentGeometry, 2, 2);
								drawingContext.DrawGeometry(this.Background, pen, segmentGeometry);

								segmentY -= pointerExtent + 2;
								if (segmentY + pointerExtent <= minY)
									break;
							}
						}
					}
					break;
				}

				#endregion

			}
			// The shadow is drawn before the fill, so the bar paints over its shadow.
			if (geometry != null) {
				// Draw shadow
				if (this.HasDropShadow)
					ShadowHelper.DrawShadow(drawingContext, geometry, 2, 2);

				// Draw the item
				drawingContext.DrawGeometry(this.Background, pen, geometry);
			}
			// The base rendering runs after the bar, so anything it draws appears on top of it.
			base.OnRender(drawingContext);
		}

		#endregion
		
	}
}
