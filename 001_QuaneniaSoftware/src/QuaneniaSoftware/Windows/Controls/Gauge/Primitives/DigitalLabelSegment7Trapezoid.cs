/*
 * Draws one character of a digital readout as a seven-segment display built from trapezoids and
 * pointed bars, with extra shapes for diagonals, plus, equals and percent. DrawCharacter, an
 * override that receives a drawing context, a bounding rectangle and a character, maps the
 * character to a list of segment numbers. It first paints segments 1 through 7 with DimmedBrush as
 * an unlit backdrop, then paints the listed segments with Foreground inside a LedOpacity layer.
 * DrawSegment is the shared geometry routine: it turns one segment number plus the rectangle into
 * a closed PathFigure and fills it. Dots and colons bypass the segment list and are drawn as
 * circles.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Media;


namespace QuaneniaSoftware.Windows.Controls.Gauge.Primitives {
	/// <summary>
	/// Represents a trapezoid 7-segment digital label.
	/// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
	internal class DigitalLabelSegment7Trapezoid : DigitalLabelBase {


		/// <summary>
		/// Draws a segment within a canvas.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
		private static void DrawSegment(DrawingContext drawingContext, Rect rc, Brush segmentBrush, int segmentIndex) {
			double width, height, x, y, inset;
			PathFigure pf = null;

			// The glyph box uses 80% of the cell width and the full height, starting 8% of the
			// cell width from the left edge (10% of the glyph width), so the right margin is 12%.
			// Example: a 100 x 60 cell at the origin gives width 80, x 8, a glyph spanning 8 to
			// 88, and inset 1.25.
			width = rc.Width * 0.8;
			height = rc.Height;
			x = rc.Left + width * 0.10;
			y = rc.Top;
			// The inset pulls the pointed ends of the horizontal bars (1, 6, 7) in from the tips
			// of the vertical segments. For example, segment 1 starts at x + inset while segment 2
			// starts at x, which leaves a visible gap between neighbours.
			inset = rc.Width * 0.0125;

			// Each case builds one closed outline from fractions of the glyph box, mostly thirds
			// of the width and sixths of the height. The digit cases use 1 top, 2 upper left, 3
			// upper right, 4 lower left, 5 lower right, 6 bottom and 7 middle. Any number outside
			// 1..21 leaves pf null.
			switch (segmentIndex) {
				// Top bar. It is full glyph width (less the insets) at the top edge and narrows to
				// the middle third at one sixth of the height. With the 100 x 60 cell the corners
				// are (9.25,0), (86.75,0), (60.08,10), (35.92,10).
				case 1: {
						pf = new PathFigure();
						pf.StartPoint = new Point(x + inset, y);

						pf.Segments.Add(new LineSegment(new Point(x - inset + width * 2.0 / 3.0 + width / 3.0, y), true));
						pf.Segments.Add(new LineSegment(new Point(x - inset + width * 2.0 / 3.0, y + height / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + inset + width / 3, y + height / 6), true));
						pf.Segments.Add(new LineSegment(pf.StartPoint, true));
						pf.IsClosed = true;
					}
					break;

				// Upper-left pentagon. It runs from the top-left corner, with its inner edge on
				// the one-third line from h/6 to 2.5h/6, to a tip at (x + w/6, mid height).
				// Example: (8,0), (34.67,10), (34.67,25), (21.33,30), (8,20).
				case 2: {
						pf = new PathFigure();
						pf.StartPoint = new Point(x, y);

						pf.Segments.Add(new LineSegment(new Point(x + width / 3, y + height / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width / 3, y + height * 2.5 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 0.5 / 3, y + height * 3.0 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x, y + height * 2.0 / 6), true));
						pf.Segments.Add(new LineSegment(pf.StartPoint, true));
						pf.IsClosed = true;
					}
					break;

				// Upper-right pentagon, the mirror of segment 2. It uses the right third, starting
				// at x + 2w/3, and rises to the top-right corner.
				case 3: {
						pf = new PathFigure();
						pf.StartPoint = new Point(x + width * 2.0 / 3.0, y + height / 6);

						pf.Segments.Add(new LineSegment(new Point(x + width * 2.0 / 3.0 + width / 3, y), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 2.0 / 3.0 + width / 3, y + height * 2.0 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 2.0 / 3.0 + width * 0.5 / 3, y + height * 3.0 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 2.0 / 3.0, y + height * 2.5 / 6), true));
						pf.Segments.Add(new LineSegment(pf.StartPoint, true));
						pf.IsClosed = true;
					}
					break;

				// Lower-left pentagon, the vertical mirror of segment 2. It runs from the
				// mid-height tip at x + w/6 down to the bottom-left corner (x, y + height).
				case 4: {
						pf = new PathFigure();
						pf.StartPoint = new Point(x + width * 1.0 / 2.0 / 3.0, y + height * 3.0 / 6);

						pf.Segments.Add(new LineSegment(new Point(x + width * 1.0 / 3.0, y + height * 3.5 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 1.0 / 3.0, y + height * 5.0 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x, y + height), true));
						pf.Segments.Add(new LineSegment(new Point(x, y + height * 4.0 / 6), true));
						pf.Segments.Add(new LineSegment(pf.StartPoint, true));
						pf.IsClosed = true;
					}
					break;

				// Lower-right pentagon, the mirror of segment 4. It runs from the mid-height tip
				// at x + 5w/6 down to the bottom-right corner.
				case 5: {
						pf = new PathFigure();
						pf.StartPoint = new Point(x + width * 2.0 / 3.0 + width * 1.0 / 2.0 / 3.0, y + height * 3.0 / 6);

						pf.Segments.Add(new LineSegment(new Point(x + width * 2.0 / 3.0 + width / 3, y + height * 4.0 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 2.0 / 3.0 + width / 3, y + height), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 2.0 / 3.0, y + height * 5.0 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 2.0 / 3.0, y + height * 3.5 / 6), true));
						pf.Segments.Add(new LineSegment(pf.StartPoint, true));
						pf.IsClosed = true;
					}
					break;

				// Bottom bar, segment 1 flipped vertically. Its narrow edge lies at 5h/6 and its
				// wide edge at the bottom, with the same insets.
				case 6: {
						pf = new PathFigure();
						pf.StartPoint = new Point(x + inset + width / 3, y + height * 5.0 / 6);

						pf.Segments.Add(new LineSegment(new Point(x - inset + width * 2.0 / 3.0, y + height * 5.0 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x - inset + width * 2.0 / 3.0 + width / 3.0, y + height), true));
						pf.Segments.Add(new LineSegment(new Point(x + inset, y + height), true));
						pf.Segments.Add(new LineSegment(pf.StartPoint, true));
						pf.IsClosed = true;
					}
					break;

				// Middle bar, a six-point shape between 2.5h/6 and 3.5h/6 whose pointed ends sit
				// at mid height, just inside the tips of segments 2 to 5. With the 100 x 60 cell
				// the tips are at (73.42,30) and (22.58,30).
				case 7: {
						pf = new PathFigure();
						pf.StartPoint = new Point(x - inset + width * 2.0 / 3.0 + width * 0.5 / 3.0, y + height * 3.0 / 6);

						pf.Segments.Add(new LineSegment(new Point(x - inset + width * 2.0 / 3.0, y + height * 2.5 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + inset + width / 3, y + height * 2.5 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + inset + width * 0.5 / 3, y + height * 3.0 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + inset + width / 3, y + height * 3.5 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x - inset + width * 2.0 / 3.0, y + height * 3.5 / 6), true));
						pf.Segments.Add(new LineSegment(pf.StartPoint, true));
						pf.IsClosed = true;
					}
					break;

				// Rising diagonal. An upper arm runs from the top-right corner to a horizontal
				// step at mid height, and a lower arm runs from there to the bottom-left corner;
				// the step spans x + w/3 to x + 2w/3. It is used alone for '/', with 9 for 'X' and
				// '*', and in '%'.
				case 8: {
						pf = new PathFigure();
						pf.StartPoint = new Point(x + width * 1.5 / 3, y + height * 2.0 / 6);

						pf.Segments.Add(new LineSegment(new Point(x + width * 2.5 / 3, y), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 3 / 3, y + height * 1.0 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 2 / 3, y + height * 3.0 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 1.5 / 3, y + height * 3.0 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 1.5 / 3, y + height * 4.0 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 0.5 / 3, y + height), true));
						pf.Segments.Add(new LineSegment(new Point(x, y + height * 5.0 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width / 3, y + height * 3.0 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 1.5 / 3, y + height * 3.0 / 6), true));
						pf.Segments.Add(new LineSegment(pf.StartPoint, true));
						pf.IsClosed = true;
					}
					break;

				// Falling diagonal, the mirror of segment 8, running from the top-left corner to
				// the bottom-right corner. It is used alone for '\\'.
				case 9: {
						pf = new PathFigure();
						pf.StartPoint = new Point(x + width * 1 / 3, y + height * 3.0 / 6);

						pf.Segments.Add(new LineSegment(new Point(x, y + height * 1.0 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 0.5 / 3, y), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 1.5 / 3, y + height * 2.0 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 1.5 / 3, y + height * 3.0 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 2 / 3, y + height * 3.0 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 3 / 3, y + height * 5.0 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 2.5 / 3, y + height * 6.0 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 1.5 / 3, y + height * 4.0 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 1.5 / 3, y + height * 3.0 / 6), true));
						pf.Segments.Add(new LineSegment(pf.StartPoint, true));
						pf.IsClosed = true;
					}
					break;

				// Central vertical bar, w/6 wide and spanning the full height. Both sides notch
				// inward to the single point (x + w/2, mid height). Example: leftX 41.33, rightX
				// 54.67, centre point 48 with the 100-wide cell.
				case 10: {
						double rightX = x + width * 3.5 * 0.5 / 3.0;
						double leftX = x + width * 2.5 * 0.5 / 3.0;

						pf = new PathFigure();
						pf.StartPoint = new Point(rightX, y + height * 2.0 / 6);

						pf.Segments.Add(new LineSegment(new Point(rightX, y), true));
						pf.Segments.Add(new LineSegment(new Point(leftX, y), true));
						pf.Segments.Add(new LineSegment(new Point(leftX, y + height * 2.0 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 1.5 / 3, y + height * 3.0 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(leftX, y + height * 4.0 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(leftX, y + height * 6.0 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(rightX, y + height * 6.0 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(rightX, y + height * 4.0 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 1.5 / 3, y + height * 3.0 / 6), true));
						pf.Segments.Add(new LineSegment(pf.StartPoint, true));
						pf.IsClosed = true;
					}
					break;

				// Horizontal bar across the full glyph width, h/6 thick, with its top and bottom
				// edges notched in to the centre point. It is drawn alone for '-' and with 10 for
				// '+'.
				case 11: {
						pf = new PathFigure();
						pf.StartPoint = new Point(x + width * 1 / 3, y + height * 2.5 / 6);

						pf.Segments.Add(new LineSegment(new Point(x, y + height * 2.5 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x, y + height * 3.5 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 1 / 3, y + height * 3.5 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 1.5 / 3, y + height * 3.0 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 2 / 3, y + height * 3.5 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 3 / 3, y + height * 3.5 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 3 / 3, y + height * 2.5 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 2 / 3, y + height * 2.5 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 1.5 / 3, y + height * 3.0 / 6), true));
						pf.Segments.Add(new LineSegment(pf.StartPoint, true));
						pf.IsClosed = true;
					}
					break;

				// Segment 11 shifted up by 0.75h/6. Its band covers 1.75h/6 to 2.75h/6, so with
				// height 60 it spans y 17.5 to 27.5.
				case 12: {
						double halfHeight = height * 0.75 / 6;

						pf = new PathFigure();
						pf.StartPoint = new Point(x + width * 1 / 3, y - halfHeight + height * 2.5 / 6);

						pf.Segments.Add(new LineSegment(new Point(x, y - halfHeight + height * 2.5 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x, y - halfHeight + height * 3.5 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 1 / 3, y - halfHeight + height * 3.5 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 1.5 / 3, y - halfHeight + height * 3.0 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 2 / 3, y - halfHeight + height * 3.5 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 3 / 3, y - halfHeight + height * 3.5 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 3 / 3, y - halfHeight + height * 2.5 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 2 / 3, y - halfHeight + height * 2.5 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 1.5 / 3, y - halfHeight + height * 3.0 / 6), true));
						pf.Segments.Add(new LineSegment(pf.StartPoint, true));
						pf.IsClosed = true;
					}
					break;

				// Segment 11 shifted down by 0.75h/6, covering 3.25h/6 to 4.25h/6 (y 32.5 to 42.5
				// at height 60). This leaves a gap of 0.5h/6 below segment 12 for '='.
				case 13: {
						double halfHeight = height * 0.75 / 6;

						pf = new PathFigure();
						pf.StartPoint = new Point(x + width * 1 / 3, y + halfHeight + height * 2.5 / 6);

						pf.Segments.Add(new LineSegment(new Point(x, y + halfHeight + height * 2.5 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x, y + halfHeight + height * 3.5 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 1 / 3, y + halfHeight + height * 3.5 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 1.5 / 3, y + halfHeight + height * 3.0 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 2 / 3, y + halfHeight + height * 3.5 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 3 / 3, y + halfHeight + height * 3.5 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 3 / 3, y + halfHeight + height * 2.5 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 2 / 3, y + halfHeight + height * 2.5 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 1.5 / 3, y + halfHeight + height * 3.0 / 6), true));
						pf.Segments.Add(new LineSegment(pf.StartPoint, true));
						pf.IsClosed = true;
					}
					break;

				// Small horizontal hexagon, pointed left and right, from 0.125w to 0.292w and from
				// 0.5h/6 to h/6. It forms the top side of the upper-left ring of '%'; with the 100
				// x 60 cell it spans x 18 to 31.33 and y 5 to 10.
				case 14: {
						pf = new PathFigure();
						pf.StartPoint = new Point(x + width * 0.5 / 3.0, y + height * 0.5 / 6);

						pf.Segments.Add(new LineSegment(new Point(x + width * 1.5 * 0.5 / 3.0, y + height * 0.5 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 1.75 * 0.5 / 3.0, y + height * 0.75 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 1.5 * 0.5 / 3.0, y + height * 1.0 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 0.5 / 3.0, y + height * 1.0 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 0.75 * 0.5 / 3.0, y + height * 0.75 / 6), true));
						pf.Segments.Add(new LineSegment(pf.StartPoint, true));
						pf.IsClosed = true;
					}
					break;

				// Small vertical hexagon, pointed up and down, from 0.083w to 0.167w and from
				// 0.75h/6 to 1.75h/6. Both offsets here evaluate to zero, so it sits at its base
				// position as the left side of the upper-left ring.
				case 15: {
						double halfWidth = width * 0.0 * 0.5 / 3.0;
						double halfHeight = height * 0.0 / 6;

						pf = new PathFigure();
						pf.StartPoint = new Point(x + halfWidth + width * 0.5 * 0.5 / 3.0, y + halfHeight + height * 1.0 / 6);

						pf.Segments.Add(new LineSegment(new Point(x + halfWidth + width * 0.5 * 0.5 / 3.0, y + halfHeight + height * 1.5 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + halfWidth + width * 0.75 * 0.5 / 3.0, y + halfHeight + height * 1.75 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + halfWidth + width * 0.5 / 3.0, y + halfHeight + height * 1.5 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + halfWidth + width * 1 * 0.5 / 3.0, y + halfHeight + height * 1.0 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + halfWidth + width * 0.75 * 0.5 / 3.0, y + halfHeight + height * 0.75 / 6), true));
						pf.Segments.Add(new LineSegment(pf.StartPoint, true));
						pf.IsClosed = true;
					}
					break;

				// Segment 15 moved right by w/6, to 0.25w to 0.333w, forming the right side of the
				// upper-left ring.
				case 16: {
						double halfWidth = width * 1.0 * 0.5 / 3.0;
						double halfHeight = height * 0.0 / 6;

						pf = new PathFigure();
						pf.StartPoint = new Point(x + halfWidth + width * 0.5 * 0.5 / 3.0, y + halfHeight + height * 1.0 / 6);

						pf.Segments.Add(new LineSegment(new Point(x + halfWidth + width * 0.5 * 0.5 / 3.0, y + halfHeight + height * 1.5 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + halfWidth + width * 0.75 * 0.5 / 3.0, y + halfHeight + height * 1.75 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + halfWidth + width * 0.5 / 3.0, y + halfHeight + height * 1.5 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + halfWidth + width * 1 * 0.5 / 3.0, y + halfHeight + height * 1.0 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + halfWidth + width * 0.75 * 0.5 / 3.0, y + halfHeight + height * 0.75 / 6), true));
						pf.Segments.Add(new LineSegment(pf.StartPoint, true));
						pf.IsClosed = true;
					}
					break;

				// Segment 14 moved down by h/6, to 1.5h/6 to 2h/6, closing the bottom of the
				// upper-left ring.
				case 17: {
						double halfHeight = height * 1.0 / 6;

						pf = new PathFigure();
						pf.StartPoint = new Point(x + width * 0.5 / 3.0, y + halfHeight + height * 0.5 / 6);

						pf.Segments.Add(new LineSegment(new Point(x + width * 1.5 * 0.5 / 3.0, y + halfHeight + height * 0.5 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 1.75 * 0.5 / 3.0, y + halfHeight + height * 0.75 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 1.5 * 0.5 / 3.0, y + halfHeight + height * 1.0 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 0.5 / 3.0, y + halfHeight + height * 1.0 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + width * 0.75 * 0.5 / 3.0, y + halfHeight + height * 0.75 / 6), true));
						pf.Segments.Add(new LineSegment(pf.StartPoint, true));
						pf.IsClosed = true;
					}
					break;

				// Segment 14 moved right by 0.75w and down by 3.5h/6: the top side of the
				// lower-right ring.
				case 18: {
						double halfWidth = width * 4.5 * 0.5 / 3.0;
						double halfHeight = height * 3.5 / 6;

						pf = new PathFigure();
						pf.StartPoint = new Point(x + halfWidth + width * 0.5 / 3.0, y + halfHeight + height * 0.5 / 6);

						pf.Segments.Add(new LineSegment(new Point(x + halfWidth + width * 1.5 * 0.5 / 3.0, y + halfHeight + height * 0.5 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + halfWidth + width * 1.75 * 0.5 / 3.0, y + halfHeight + height * 0.75 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + halfWidth + width * 1.5 * 0.5 / 3.0, y + halfHeight + height * 1.0 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + halfWidth + width * 0.5 / 3.0, y + halfHeight + height * 1.0 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + halfWidth + width * 0.75 * 0.5 / 3.0, y + halfHeight + height * 0.75 / 6), true));
						pf.Segments.Add(new LineSegment(pf.StartPoint, true));
						pf.IsClosed = true;
					}
					break;

				// Segment 15 moved right by 0.75w and down by 3.5h/6: the left side of the
				// lower-right ring.
				case 19: {
						double halfWidth = width * 4.5 * 0.5 / 3.0;
						double halfHeight = height * 3.5 / 6;

						pf = new PathFigure();
						pf.StartPoint = new Point(x + halfWidth + width * 0.5 * 0.5 / 3.0, y + halfHeight + height * 1.0 / 6);

						pf.Segments.Add(new LineSegment(new Point(x + halfWidth + width * 0.5 * 0.5 / 3.0, y + halfHeight + height * 1.5 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + halfWidth + width * 0.75 * 0.5 / 3.0, y + halfHeight + height * 1.75 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + halfWidth + width * 0.5 / 3.0, y + halfHeight + height * 1.5 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + halfWidth + width * 1 * 0.5 / 3.0, y + halfHeight + height * 1.0 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + halfWidth + width * 0.75 * 0.5 / 3.0, y + halfHeight + height * 0.75 / 6), true));
						pf.Segments.Add(new LineSegment(pf.StartPoint, true));
						pf.IsClosed = true;
					}
					break;

				// Segment 15 moved right by 0.917w and down by 3.5h/6. Its right edge at 1.083w
				// (about 95% of the cell width) lies past the glyph box but inside the cell
				// margin.
				case 20: {
						double halfWidth = width * 5.5 * 0.5 / 3.0;
						double halfHeight = height * 3.5 / 6;

						pf = new PathFigure();
						pf.StartPoint = new Point(x + halfWidth + width * 0.5 * 0.5 / 3.0, y + halfHeight + height * 1.0 / 6);

						pf.Segments.Add(new LineSegment(new Point(x + halfWidth + width * 0.5 * 0.5 / 3.0, y + halfHeight + height * 1.5 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + halfWidth + width * 0.75 * 0.5 / 3.0, y + halfHeight + height * 1.75 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + halfWidth + width * 0.5 / 3.0, y + halfHeight + height * 1.5 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + halfWidth + width * 1 * 0.5 / 3.0, y + halfHeight + height * 1.0 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + halfWidth + width * 0.75 * 0.5 / 3.0, y + halfHeight + height * 0.75 / 6), true));
						pf.Segments.Add(new LineSegment(pf.StartPoint, true));
						pf.IsClosed = true;
					}
					break;

				// Segment 14 moved right by 0.75w and down by 4.5h/6: the bottom side of the
				// lower-right ring.
				case 21: {
						double halfWidth = width * 4.5 * 0.5 / 3.0;
						double halfHeight = height * 4.5 / 6;

						pf = new PathFigure();
						pf.StartPoint = new Point(x + halfWidth + width * 0.5 / 3.0, y + halfHeight + height * 0.5 / 6);

						pf.Segments.Add(new LineSegment(new Point(x + halfWidth + width * 1.5 * 0.5 / 3.0, y + halfHeight + height * 0.5 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + halfWidth + width * 1.75 * 0.5 / 3.0, y + halfHeight + height * 0.75 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + halfWidth + width * 1.5 * 0.5 / 3.0, y + halfHeight + height * 1.0 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + halfWidth + width * 0.5 / 3.0, y + halfHeight + height * 1.0 / 6), true));
						pf.Segments.Add(new LineSegment(new Point(x + halfWidth + width * 0.75 * 0.5 / 3.0, y + halfHeight + height * 0.75 / 6), true));
						pf.Segments.Add(new LineSegment(pf.StartPoint, true));
						pf.IsClosed = true;
					}
					break;
			}

			// An unrecognised segment number draws nothing and raises no error.
			if (pf == null)
				return;

			PathGeometry pg = new PathGeometry();
			pg.Figures.Add(pf);

			// A null pen fills the shape with no outline. A new PathGeometry is built on every
			// call, so nothing is cached between characters.
			drawingContext.DrawGeometry(segmentBrush, null, pg);
		}

		/// <summary>
		/// Returns whether the specified character is a decimal place.
		/// </summary>
		protected override bool IsPointOrColon(char text) {
			// True only for '.' and ':', the two characters that DrawCharacter renders as circles
			// instead of segments.
			return (('.' == text) || (':' == text));
		}

		/// <summary>
		/// Draws a character in the specified bounds.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
		protected override void DrawCharacter(DrawingContext drawingContext, Rect rc, char text) {
			double x, w;
			// Every case below assigns its own array, so this empty array only serves as the
			// initial value.
			int[] segments = new int[0];
			int i;

			// Parse glyph character
			switch (text) {
				// An empty list leaves the character showing only the dimmed backdrop.
				case ' ':
					segments = new int[0];
					break;
				case '!':
					segments = new int[] { 7 };
					break;
				case '.':
					// The dot's diameter is 60% of the cell width, placed 20% in so it is centred
					// horizontally, and its bottom touches the cell bottom. Example: a 20 x 40
					// cell at the origin gives the circle rect (4, 28, 12, 12).
					w = rc.Width * 0.6;
					x = rc.Left + rc.Width * 0.2;

					// Both circle characters return before the backdrop pass, so no dimmed
					// segments appear behind them.
					drawingContext.PushOpacity(this.LedOpacity);
					try {
						Geometry circle = new EllipseGeometry(new Rect(x, rc.Bottom - w, w, w));
						drawingContext.DrawGeometry(this.Foreground, null, circle);
					}
					finally {
						// Pop runs in finally so the pushed opacity layer is removed even if
						// drawing throws. Without it, later drawing on the context would inherit
						// the opacity.
						drawingContext.Pop();
					}
					return;
				case '0':
					// The order inside each array does not matter, because every segment is filled
					// independently.
					segments = new int[] { 1, 2, 4, 6, 3, 5 };
					break;
				case '1':
					segments = new int[] { 3, 5 };
					break;
				case '2':
					segments = new int[] { 1, 3, 7, 4, 6 };
					break;
				case '3':
					segments = new int[] { 1, 3, 7, 5, 6 };
					break;
				case '4':
					segments = new int[] { 2, 7, 3, 5 };
					break;
				case '5':
					segments = new int[] { 1, 2, 7, 5, 6 };
					break;
				case '6':
					segments = new int[] { 1, 2, 7, 5, 4, 6 };
					break;
				case '7':
					segments = new int[] { 1, 3, 5 };
					break;
				case '8':
					segments = new int[] { 1, 2, 3, 4, 5, 6, 7 };
					break;
				case '9':
					segments = new int[] { 1, 2, 3, 7, 5, 6 };
					break;
				// Upper and lower case share a case where one shape serves both. Several letters
				// reuse digit sets: 'O' matches '0', 'S' matches '5', 'I' matches '1' and 'T'
				// matches '7'.
				case 'A':
				case 'a':
					segments = new int[] { 1, 2, 3, 4, 5, 7 };
					break;
				case 'B':
				case 'b':
					segments = new int[] { 2, 4, 6, 5, 7 };
					break;
				case 'C':
					segments = new int[] { 1, 2, 4, 6 };
					break;
				case 'c':
					segments = new int[] { 7, 4, 6 };
					break;
				case 'D':
				case 'd':
					segments = new int[] { 3, 5, 6, 4, 7 };
					break;
				case 'E':
				case 'e':
					segments = new int[] { 1, 2, 4, 6, 7 };
					break;
				case 'F':
				case 'f':
					segments = new int[] { 1, 2, 4, 7 };
					break;
				case 'G':
				case 'g':
					segments = new int[] { 1, 2, 4, 6, 5 };
					break;
				case 'H':
					segments = new int[] { 2, 4, 3, 5, 7 };
					break;
				case 'h':
					segments = new int[] { 2, 4, 5, 7 };
					break;
				case 'I':
					segments = new int[] { 3, 5 };
					break;
				case 'i':
					segments = new int[] { 5 };
					break;
				case 'J':
				case 'j':
					segments = new int[] { 3, 5, 6, 4 };
					break;
				case 'K':
				case 'k':
					segments = new int[] { 2, 4, 7, 6 };
					break;
				case 'L':
					segments = new int[] { 2, 4, 6 };
					break;
				case 'l':
					segments = new int[] { 2, 4 };
					break;
				case 'M':
				case 'm':
					segments = new int[] { 1, 2, 4, 3, 5 };
					break;
				case 'N':
				case 'n':
					segments = new int[] { 4, 7, 5 };
					break;
				case 'O':
					segments = new int[] { 1, 2, 4, 6, 3, 5 };
					break;
				case 'o':
					segments = new int[] { 4, 5, 6, 7 };
					break;
				case 'P':
				case 'p':
					segments = new int[] { 1, 2, 4, 7, 3 };
					break;
				case 'Q':
				case 'q':
					segments = new int[] { 1, 2, 7, 3, 5 };
					break;
				case 'R':
				case 'r':
					segments = new int[] { 7, 4 };
					break;
				case 'S':
				case 's':
					segments = new int[] { 1, 2, 7, 5, 6 };
					break;
				case 'T':
					segments = new int[] { 1, 3, 5 };
					break;
				case 't':
					segments = new int[] { 3, 5, 7 };
					break;
				case 'U':
				case 'u':
					segments = new int[] { 4, 6, 5, 2, 3 };
					break;
				case 'V':
				case 'v':
					segments = new int[] { 4, 6, 5 };
					break;
				// 'W' gets the same set as 'V'.
				case 'W':
				case 'w':
					segments = new int[] { 4, 6, 5 };
					break;
				// 'X' uses the two diagonals, the same set as '*'.
				case 'X':
				case 'x':
					segments = new int[] { 8, 9 };
					break;
				case 'Y':
				case 'y':
					segments = new int[] { 2, 7, 3, 5, 6 };
					break;
				case 'Z':
				case 'z':
					segments = new int[] { 1, 3, 7, 4, 6 };
					break;
				case '%':
					// Combines the rising diagonal with the upper-left ring (14 to 17) and the
					// lower-right ring (18 to 21).
					segments = new int[] { 8, 14, 15, 16, 17, 18, 19, 20, 21 };
					break;
				case '*':
					segments = new int[] { 8, 9 };
					break;
				case '+':
					// The vertical and horizontal centre bars cross at the shared notch point.
					segments = new int[] { 10, 11 };
					break;
				case '-':
					segments = new int[] { 11 };
					break;
				case '/':
					segments = new int[] { 8 };
					break;
				case ':':
					// Two circles of the same size and horizontal placement as the dot, centred at
					// one quarter and three quarters of the cell height. Example: a 20 x 40 cell
					// gives the rects (4, 4, 12, 12) and (4, 24, 12, 12).
					w = rc.Width * 0.6;
					x = rc.Left + rc.Width * 0.2;

					drawingContext.PushOpacity(this.LedOpacity);
					try {
						Geometry circle = new EllipseGeometry(new Rect(x, rc.Top + rc.Height / 4.0 - w / 2.0, w, w));
						drawingContext.DrawGeometry(this.Foreground, null, circle);
						circle = new EllipseGeometry(new Rect(x, rc.Top + rc.Height * 0.75 - w / 2.0, w, w));
						drawingContext.DrawGeometry(this.Foreground, null, circle);
					}
					finally {
						drawingContext.Pop();
					}
					return;
				case '=':
					// The two shifted copies of the centre bar.
					segments = new int[] { 12, 13 };
					break;
				case '\\':
					segments = new int[] { 9 };
					break;
				case '`':
					segments = new int[] { 7 };
					break;
				default:
					// Any character without its own case shows only the middle bar, as '!' and '`'
					// do.
					segments = new int[] { 7 };
					break;
			}

			// Draw glyph segments
			for (i = 1; i <= 7; i++)
				DigitalLabelSegment7Trapezoid.DrawSegment(drawingContext, rc, this.DimmedBrush, i);

			// Show segments
			if (segments.Length > 0) {
				// This pass runs after the dimmed pass over 1 to 7, so lit segments paint on top
				// of their dimmed copies. Segments above 7 have no dimmed copy and appear only
				// when lit.
				drawingContext.PushOpacity(this.LedOpacity);
				try {
					for (i = 0; i < segments.Length; i++) {
						int index = segments[i];

						// A duplicate index would simply fill the same shape twice.
						DigitalLabelSegment7Trapezoid.DrawSegment(drawingContext, rc, this.Foreground, index);
					}
				}
				finally {
					// Balances the PushOpacity above, even when a segment draw throws.
					drawingContext.Pop();
				}
			}
		}
	}
}
