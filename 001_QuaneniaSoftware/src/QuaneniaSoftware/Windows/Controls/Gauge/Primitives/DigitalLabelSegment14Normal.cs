/*
 * Draws one character of a digital label as a fourteen-segment LED pattern. DrawCharacter maps the
 * character to a list of segment numbers. It draws all fourteen segments with the dimmed brush,
 * then redraws the listed ones with the foreground brush under the LED opacity. DrawSegment turns
 * a segment number into a line placed within the character's bounds. The colon and period skip the
 * segment grid and are drawn as filled circles, and these are the two characters IsSeparator
 * reports. Every opacity push is paired with a Pop in a finally block, so the context's push stack
 * stays balanced.
 */
#define CODE_ANALYSIS

using System.Windows;
using System.Windows.Media;
using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Windows.Controls.Gauge.Primitives {
	/// <summary>
	/// Represents a normal 14-segment digital label.
	/// </summary>
	internal class DigitalLabelSegment14Normal : DigitalLabelBase {

		/// <summary>
		/// Draws segment number 1 to 14 as one straight stroke inside bounds: 1 top, 6 bottom, 2/3
		/// and 4/5 the upper and lower side bars, 10/11 the middle halves, 8/13 the centre
		/// verticals, 7/9/12/14 the diagonals.
		/// </summary>
		private static void DrawSegment(DrawingContext cxt, Rect bounds, Brush brush, int segment) {
			double x2 = bounds.Left + bounds.Width / 2;
			double y2 = bounds.Top + bounds.Height / 2;
			// Stroke thickness is a twenty-first of the height and also sets every inset and the
			// gap around the centre, so the whole pattern scales with the bounds' height.
			double width = bounds.Height / 21;

			Pen pen = new Pen {
				Brush = brush,
				EndLineCap = PenLineCap.Triangle,
				StartLineCap = PenLineCap.Triangle,
				Thickness = width
			};

			// For a number outside 1 to 14 no case matches, so both points stay at (0,0) and the
			// line is drawn there.
			Point pointA = new Point(0, 0);
			Point pointB = new Point(0, 0);

			switch (segment) {
				case 1:
					// Ends sit 1.5 thicknesses in from the corners and 0.5 thickness in from the
					// edge, so the stroke stays inside the bounds and leaves room for the triangle
					// caps. For example, with bounds (0,0,20,42) the width is 2, and this bar runs
					// from (3,1) to (17,1).
					pointA.X = bounds.Left + (width * 1.5);
					pointA.Y = bounds.Top + (width * 0.5);
					pointB.X = bounds.Right - (width * 1.5);
					pointB.Y = pointA.Y;
					break;
				case 2:
					pointA.X = bounds.Left + (width * 0.5);
					pointA.Y = bounds.Top + (width * 1.5);
					pointB.X = pointA.X;
					pointB.Y = y2 - width;
					break;
				case 3:
					pointA.X = bounds.Right - (width * 0.5);
					pointA.Y = bounds.Top + (width * 1.5);
					pointB.X = pointA.X;
					pointB.Y = y2 - width;
					break;
				case 4:
					pointA.X = bounds.Left + (width * 0.5);
					pointA.Y = y2 + width;
					pointB.X = pointA.X;
					pointB.Y = bounds.Bottom - (width * 1.5);
					break;
				case 5:
					pointA.X = bounds.Right - (width * 0.5);
					pointA.Y = y2 + width;
					pointB.X = pointA.X;
					pointB.Y = bounds.Bottom - (width * 1.5);
					break;
				case 6:
					pointA.X = bounds.Left + (width * 1.5);
					pointA.Y = bounds.Bottom - (width * 0.5);
					pointB.X = bounds.Right - (width * 1.5);
					pointB.Y = pointA.Y;
					break;
				case 7:
					pointA.X = bounds.Left + (width * 1.5);
					pointA.Y = bounds.Top + (width * 1.5);
					// Inner ends of the centre-touching segments stop one thickness short of the
					// centre point (x2, y2), leaving a gap where the strokes meet. With the
					// example bounds, this diagonal runs from (3,3) to (8,19).
					pointB.X = x2 - width;
					pointB.Y = y2 - width;
					break;
				case 8:
					pointA.X = x2;
					pointA.Y = bounds.Top + (width * 1.5);
					pointB.X = pointA.X;
					pointB.Y = y2 - width;
					break;
				case 9:
					pointA.X = bounds.Right - (width * 1.5);
					pointA.Y = bounds.Top + (width * 1.5);
					pointB.X = x2 + width;
					pointB.Y = y2 - width;
					break;
				case 10:
					pointA.X = bounds.Left + (width * 1.5);
					pointA.Y = y2;
					pointB.X = x2 - width;
					pointB.Y = pointA.Y;
					break;
				case 11:
					pointA.X = bounds.Right - (width * 1.5);
					pointA.Y = y2;
					pointB.X = x2 + width;
					pointB.Y = pointA.Y;
					break;
				case 12:
					pointA.X = x2 - width;
					pointA.Y = y2 + width;
					pointB.X = bounds.Left + (width * 1.5);
					pointB.Y = bounds.Bottom - (width * 1.5);
					break;
				case 13:
					pointA.X = x2;
					pointA.Y = y2 + width;
					pointB.X = pointA.X;
					pointB.Y = bounds.Bottom - (width * 1.5);
					break;
				case 14:
					pointA.X = x2 + width;
					pointA.Y = y2 + width;
					pointB.X = bounds.Right - (width * 1.5);
					pointB.Y = bounds.Bottom - (width * 1.5);
					break;
			}
			// The pen is built anew on each call, so the brush passed in decides whether this
			// segment appears dimmed or lit.
			cxt.DrawLine(pen, pointA, pointB);
		}
		/// <summary>
		/// Returns a value indicating whether the specified character is a separator character.
		/// </summary>
		/// <param name="ch">A character.</param>
		/// <returns>
		/// <c>true</c> if the character is a separator; otherwise, <c>false</c>.
		/// </returns>
		protected override bool IsSeparator(char ch) {
			// These are exactly the characters DrawCharacter renders as dots rather than segments.
			return ((ch == ':') || (ch == '.'));
		}
		/// <summary>
		/// Renders the specified character onscreen.
		/// </summary>
		/// <param name="cxt">A <see cref="DrawingContext"/> that should be rendered to.</param>
		/// <param name="bounds">A <see cref="Rect"/> bounding the character.</param>
		/// <param name="ch">A character that should be rendered onscreen.</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
		protected override void DrawCharacter(DrawingContext cxt, Rect bounds, char ch) {

			// Each case lists the segments to light. The parentheses around some numbers do not
			// change the value.
			int[] segments;
			switch (ch) {
				// An empty list leaves only the dimmed background segments visible.
				case ' ':
					segments = new int[0];
					break;
				case '0':
					segments = new int[] { 1, 2, 4, 6, (3), (5) };
					break;
				case '1':
					segments = new int[] { (3), (5) };
					break;
				case '2':
					segments = new int[] { 1, 3, 10, 11, 4, 6 };
					break;
				case '3':
					segments = new int[] { 1, 3, 5, 6, 10, 11 };
					break;
				case '4':
					segments = new int[] { 2, 10, 11, (3), (5) };
					break;
				case '5':
					segments = new int[] { 1, 2, 10, 11, 5, 6 };
					break;
				case '6':
					segments = new int[] { 1, 2, 4, 6, 5, 10, 11 };
					break;
				case '7':
					segments = new int[] { 1, (3), (5) };
					break;
				case '8':
					segments = new int[] { 1, 2, 4, 6, 3, 5, 10, 11 };
					break;
				case '9':
					segments = new int[] { 1, 2, 10, 11, 3, 5, 6 };
					break;
				case '-':
					segments = new int[] { 10, 11 };
					break;
				case '+':
					segments = new int[] { 8, 13, 10, 11 };
					break;
				case '/':
					segments = new int[] { 9, 12 };
					break;
				case '\\':
					segments = new int[] { 7, 14 };
					break;
				// The colon returns before the segment loop, so no dimmed segments are drawn
				// behind its dots.
				case ':': {

					//How big is the dot?
					double width = bounds.Width * (0.6);

					//Where is the left side?
					double left = bounds.Left + (bounds.Width * (0.2));

					// Opacity applies only between this push and the Pop in the finally block,
					// even if a draw call throws.
					cxt.PushOpacity(LedOpacity);
					try {

						//Add the dot geometries
						Geometry geometry = new EllipseGeometry(new Rect(left, bounds.Top + (bounds.Height / 4) - (width / 2), width, width));
						cxt.DrawGeometry(Foreground, null, geometry);
						// Dot diameter is 0.6 of the width and starts 0.2 in, so each dot is
						// centred horizontally. The dots are centred at a quarter and three
						// quarters of the height. For example, bounds (0,0,10,40) give a diameter
						// of 6 and tops at y 7 and 27.
						geometry = new EllipseGeometry(new Rect(left, bounds.Top + (bounds.Height * (0.75)) - (width / 2), width, width));
						cxt.DrawGeometry(Foreground, null, geometry);

					}
					finally {
						cxt.Pop();
					}
					return;
				}
				// The period also returns early and skips the dimmed segments.
				case '.': {

					//How big is the dot?
					double width = bounds.Width * (0.6);

					//Where is the left side?
					double left = bounds.Left + (bounds.Width * (0.2));

					cxt.PushOpacity(LedOpacity);
					try {

						//Add the dot geometry
						Geometry geometry = new EllipseGeometry(new Rect(left, bounds.Bottom - width, width, width));
						cxt.DrawGeometry(Foreground, null, geometry);

					}
					finally {
						cxt.Pop();
					}
					return;
				}
				case 'A':
					segments = new int[] { 1, 2, 3, 4, 5, 10, 11 };
					break;
				case 'B':
					segments = new int[] { 1, 13, 8, 6, (3), (5), 11, 10 };
					break;
				case 'C':
					segments = new int[] { 1, 2, 4, 6 };
					break;
				case 'D':
					segments = new int[] { 1, 6, (3), (5), 8, 13 };
					break;
				case 'E':
					segments = new int[] { 1, 2, 4, 6, 10 };
					break;
				case 'F':
					segments = new int[] { 1, 2, 4, (10) };
					break;
				case 'G':
					segments = new int[] { 1, 2, 4, 6, 5, 11 };
					break;
				case 'H':
					segments = new int[] { 10, 2, 4, 11, 3, 5 };
					break;
				case 'I':
					segments = new int[] { 1, 8, 13, 6 };
					break;
				case 'J':
					segments = new int[] { (3), (5), 6, 4 };
					break;
				case 'K':
					segments = new int[] { 2, 4, 10, 9, 14 };
					break;
				case 'L':
					segments = new int[] { 2, 4, 6 };
					break;
				case 'M':
					segments = new int[] { 2, 4, 7, 9, (3), (5) };
					break;
				case 'N':
					segments = new int[] { 2, 4, 7, 14, (3), (5) };
					break;
				case 'O':
					segments = new int[] { 1, 2, 4, 6, (3), (5) };
					break;
				case 'P':
					segments = new int[] { 1, 3, 10, 11, 2, 4 };
					break;
				case 'Q':
					segments = new int[] { 1, 2, 4, 6, (3), (5), 14 };
					break;
				case 'R':
					segments = new int[] { 1, 2, 4, 3, 11, 10, 14 };
					break;
				case 'S':
					segments = new int[] { 1, 2, 10, 11, 5, 6 };
					break;
				case 'T':
					segments = new int[] { 1, (8), (13) };
					break;
				case 'U':
					segments = new int[] { 2, 4, 6, 3, 5 };
					break;
				case 'V':
					segments = new int[] { 2, 4, 12, (9) };
					break;
				case 'W':
					segments = new int[] { 2, 4, 12, 14, 5, 3 };
					break;
				case 'X':
					segments = new int[] { 7, 14, 9, 12 };
					break;
				case 'Y':
					segments = new int[] { 7, 9, 13 };
					break;
				case 'Z':
					segments = new int[] { 1, 9, 12, 6 };
					break;
				case 'a':
					segments = new int[] { 4, 10, 14, 6 };
					break;
				case 'b':
					segments = new int[] { 2, 4, 10, (14), 6 };
					break;
				case 'c':
					segments = new int[] { 10, 11, 4, 6 };
					break;
				case 'd':
					segments = new int[] { (3), 11, 12, 6, 5 };
					break;
				case 'e':
					segments = new int[] { 4, 10, 12, 6 };
					break;
				case 'f':
					segments = new int[] { 1, 2, 4, (10) };
					break;
				case 'g':
					segments = new int[] { 1, 2, 10, 9, 4, 6 };
					break;
				case 'h':
					segments = new int[] { 2, 10, 11, 4, 5 };
					break;
				case 'i':
					segments = new int[] { (13) };
					break;
				case 'j':
					segments = new int[] { 3, 5, 6 };
					break;
				case 'k':
					segments = new int[] { 8, 13, 11, 14 };
					break;
				case 'l':
					segments = new int[] { 8, (13) };
					break;
				case 'm':
					segments = new int[] { 4, 10, 13, 11, 5 };
					break;
				case 'n':
					segments = new int[] { 4, 10, 11, 5 };
					break;
				case 'o':
					segments = new int[] { 4, 10, 11, 5, 6 };
					break;
				case 'p':
					segments = new int[] { 1, 2, 9, 10, 4 };
					break;
				case 'q':
					segments = new int[] { 1, 2, 10, 11, 3, 5 };
					break;
				case 'r':
					segments = new int[] { 4, 10 };
					break;
				case 's':
					segments = new int[] { 11, 14, 6 };
					break;
				case 't':
					segments = new int[] { 8, 10, 11, 13 };
					break;
				case 'u':
					segments = new int[] { 4, 6, 5 };
					break;
				case 'v':
					segments = new int[] { 4, 12 };
					break;
				case 'w':
					segments = new int[] { 4, 12, 14, 5 };
					break;
				case 'x':
					segments = new int[] { 7, (12), (14), (9) };
					break;
				case 'y':
					segments = new int[] { 7, 8, 13 };
					break;
				case 'z':
					segments = new int[] { 10, 12, 6 };
					break;
				// Any character not listed, including unlisted punctuation, lights only segment
				// 11, the right half of the middle bar.
				default:
					segments = new int[] { 11 };
					break;
			}

			int i;
			// All fourteen segments are first drawn dimmed at full opacity, so unlit positions
			// still show as faint bars.
			for (i = 1; i <= 14; i++) {
				DrawSegment(cxt, bounds, DimmedBrush, i);
			}

			// Lit segments are drawn after the dimmed pass so they paint over it. Only this pass
			// is scaled by LedOpacity.
			cxt.PushOpacity(LedOpacity);
			try {

				foreach (int s in segments) {
					DrawSegment(cxt, bounds, Foreground, s);
				}

			}
			finally {
				// Removes the opacity pushed above, so later drawing on the same context is not
				// faded.
				cxt.Pop();
			}

		}
	}
}
