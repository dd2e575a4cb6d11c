/*
 * Renders one character of a seven-segment digital label into a WPF DrawingContext. DrawCharacter
 * maps the character to a set of segment numbers from 1 to 7, draws all seven segments in
 * DimmedBrush, then redraws the chosen ones in Foreground under the pushed LedOpacity. Dots,
 * colons and plus signs skip the segment pass and are drawn directly as ellipses or lines.
 * DrawSegment derives the stroke thickness from the cell height, so every shape scales with the
 * bounds it is given. Defining CODE_ANALYSIS keeps the SuppressMessage attributes in effect,
 * because that attribute is conditional on the symbol.
 */
#define CODE_ANALYSIS

using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Gauge.Primitives
{
	/// <summary>
	/// Segment numbering used throughout: 1 top, 2 upper left, 3 upper right, 4 lower left, 5 lower
	/// right, 6 bottom, 7 middle.
	/// </summary>
	internal class DigitalLabelSegment7Normal : DigitalLabelBase
	{
		/// <summary>
		/// Draws one bar as a single thick line; segment must be 1 to 7 for a bar to be placed
		/// inside contentBounds.
		/// </summary>
		private static void DrawSegment(DrawingContext dc, Rect contentBounds, Brush brush, int segment)
		{
			double segmentThickness, halfHeight;
			Pen pen;
			Point point1, point2;

			// Draw segment
			halfHeight = contentBounds.Top + contentBounds.Height / 2;
			// Thickness is one twenty-first of the height, so a 42-unit cell gets 2-unit bars; the
			// 0.5 offsets keep each stroke inside the edge, and the 1.5 insets keep bars from
			// meeting at the corners.
			segmentThickness = contentBounds.Height / 21;
			pen = new Pen();
			pen.Brush = brush;
			// Triangle caps extend each end by half the thickness, so a bar inset by 1.5
			// thicknesses reaches to one thickness from the edge and the bars show pointed,
			// separated ends.
			pen.EndLineCap = PenLineCap.Triangle;
			pen.StartLineCap = PenLineCap.Triangle;
			pen.Thickness = segmentThickness;
			point1 = new Point(0, 0);
			point2 = new Point(0, 0);
			switch (segment)
			{
				case 1:
					// Draw top bar
					point1.X = contentBounds.Left + (segmentThickness * 1.5);
					point1.Y = contentBounds.Top + (segmentThickness * 0.5);
					point2.X = contentBounds.Right - (segmentThickness * 1.5);
					point2.Y = point1.Y;
					break;

				case 3:
					// Draw right top bar
					point1.X = contentBounds.Right - (segmentThickness * 0.5);
					point1.Y = contentBounds.Top + (segmentThickness * 1.5);
					point2.X = point1.X;
					// Upper vertical bars stop one thickness above the middle line, and the lower
					// ones start one thickness below it, leaving a gap around the middle bar.
					point2.Y = halfHeight - segmentThickness;
					break;

				case 7:
					// Draw middle bar
					point1.X = contentBounds.Left + (segmentThickness * 1.5);
					point1.Y = halfHeight;
					point2.X = contentBounds.Right - (segmentThickness * 1.5);
					point2.Y = point1.Y;
					break;

				case 2:
					// Draw upper left bar
					point1.X = contentBounds.Left + (segmentThickness * 0.5);
					point1.Y = contentBounds.Top + (segmentThickness * 1.5);
					point2.X = point1.X;
					point2.Y = halfHeight - segmentThickness;
					break;

				case 4:
					// Draw lower left bar
					point1.X = contentBounds.Left + (segmentThickness * 0.5);
					point1.Y = halfHeight + segmentThickness;
					point2.X = point1.X;
					point2.Y = contentBounds.Bottom - (segmentThickness * 1.5);
					break;

				case 5:
					// Draw lower right bar
					point1.X = contentBounds.Right - (segmentThickness * 0.5);
					point1.Y = halfHeight + segmentThickness;
					point2.X = point1.X;
					point2.Y = contentBounds.Bottom - (segmentThickness * 1.5);
					break;

				case 6:
					// Draw bottom bar
					point1.X = contentBounds.Left + (segmentThickness * 1.5);
					point1.Y = contentBounds.Bottom - (segmentThickness * 0.5);
					point2.X = contentBounds.Right - (segmentThickness * 1.5);
					point2.Y = point1.Y;
					break;

			}

			dc.DrawLine(pen, point1, point2);
		}

		/// <summary>
		/// Only '.' and ':' count as separators; every other character, including '+', is not one.
		/// </summary>
		protected override bool IsSeparator(char character)
		{
			// Check special characters
			return ((character == '.') || (character == ':'));
		}

		/// <summary>
		/// Chooses the lit segments for the character, then draws dimmed and lit bars; '.', ':' and
		/// '+' return early with their own shapes and no dimmed segments.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		protected override void DrawCharacter(DrawingContext dc, Rect contentBounds, char character)
		{
			int[] segments;
			int segment, i;
			Geometry geometry;
			double led, left, centerX, centerY, segmentThickness;
			Pen pen;
			Point point1, point2;

			// Determine segments to draw
			switch (character)
			{
				// A space lights nothing, so only the seven dimmed bars appear.
				case ' ':
					segments = new int[0];
					break;

				case '0':
					segments = new int[] { 1, 2, 3, 4, 5, 6 };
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
					segments = new int[] { 1, 2, 7, 4, 5, 6 };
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

				// Upper and lower case share a pattern unless listed separately; letters are
				// approximations, and 'V', 'W' and 'X' all map to the same three lower bars.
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

				case 'W':
				case 'w':
					segments = new int[] { 4, 6, 5 };
					break;

				case 'X':
				case 'x':
					segments = new int[] { 4, 6, 5 };
					break;

				case 'Y':
				case 'y':
					segments = new int[] { 2, 7, 3, 5, 6 };
					break;

				case 'Z':
				case 'z':
					segments = new int[] { 1, 3, 7, 4, 6 };
					break;

				// '%', '-' and '=' all light only the middle bar.
				case '%':
					segments = new int[] { 7 };
					break;

				case '-':
					segments = new int[] { 7 };
					break;

				case '=':
					segments = new int[] { 7 };
					break;

				default:
					// Draw dot
					if (character == '.')
					{
						// The dot's diameter is 0.6 of the width with 0.2 of the width on each
						// side, so a 10-wide cell gets a 6-wide dot starting 2 in; it sits on the
						// bottom edge.
						led = contentBounds.Width * 0.6;
						left = (contentBounds.Left) + (contentBounds.Width * 0.2);
						// Every PushOpacity is paired with a Pop in finally so the context's push
						// stack stays balanced if drawing throws.
						dc.PushOpacity(this.LedOpacity);
						try
						{
							geometry = new System.Windows.Media.EllipseGeometry(new Rect(left, contentBounds.Bottom - led, led, led));
							dc.DrawGeometry(this.Foreground, null, geometry);
						}
						finally
						{
							dc.Pop();
						}
						return;
					}

					// Draw colon
					if (character == ':')
					{
						led = contentBounds.Width * 0.6;
						left = (contentBounds.Left) + (contentBounds.Width * 0.2);
						dc.PushOpacity(this.LedOpacity);
						try
						{
							// The two colon dots are centred at one quarter and three quarters of
							// the height, using the same size and left edge as the dot.
							geometry = new System.Windows.Media.EllipseGeometry(new Rect(left, contentBounds.Top + (contentBounds.Height / 4) - (led / 2), led, led));
							dc.DrawGeometry(this.Foreground, null, geometry);
							geometry = new System.Windows.Media.EllipseGeometry(new Rect(left, contentBounds.Top + (contentBounds.Height * 3 / 4) - (led / 2), led, led));
							dc.DrawGeometry(this.Foreground, null, geometry);
						}
						finally
						{
							dc.Pop();
						}
						return;
					}

					// Draw cross bars
					if (character == '+')
					{
						// The plus is four arms around the cell centre, each stopping one
						// thickness short of it, drawn with the segment thickness and caps but
						// without the LedOpacity push.
						centerX = (contentBounds.Left + contentBounds.Right) / 2;
						centerY = (contentBounds.Top + contentBounds.Bottom) / 2;
						segmentThickness = contentBounds.Height / 21;
						pen = new Pen();
						pen.Brush = this.Foreground;
						pen.EndLineCap = PenLineCap.Triangle;
						pen.StartLineCap = PenLineCap.Triangle;
						pen.Thickness = segmentThickness;
						point1 = new Point(0, 0);
						point2 = new Point(0, 0);

						// Draw vertical
						point1.X = centerX;
						point1.Y = contentBounds.Top + (segmentThickness * 1.5);
						point2.X = centerX;
						point2.Y = centerY - segmentThickness;
						dc.DrawLine(pen, point1, point2);
						point1.X = centerX;
						point1.Y = centerY + segmentThickness;
						point2.X = centerX;
						point2.Y = contentBounds.Bottom - (segmentThickness * 1.5);
						dc.DrawLine(pen, point1, point2);

						// Draw horizontal
						point1.X = contentBounds.Left + (segmentThickness * 1.5);
						point1.Y = centerY;
						point2.X = centerX - segmentThickness;
						point2.Y = centerY;
						dc.DrawLine(pen, point1, point2);
						point1.X = centerX + segmentThickness;
						point1.Y = centerY;
						point2.X = contentBounds.Right - (segmentThickness * 1.5);
						point2.Y = centerY;
						dc.DrawLine(pen, point1, point2);

						return;
					}

					// Any character not matched above, after the dot, colon and plus checks, shows
					// just the middle bar.
					segments = new int[] { 7 };
					break;
			}

			// Draw unlit bars
			for (segment = 1; segment <= 7; segment++)
			{
				// All seven bars are painted dim first so unlit segments remain visible behind the
				// lit ones.
				DrawSegment(dc, contentBounds, this.DimmedBrush, segment);
			}

			// Draw lit bars
			dc.PushOpacity(this.LedOpacity);
			try
			{
				// Lit bars are drawn over the dimmed ones in the given order; order within a set
				// does not change the result.
				for (i = 0; i < segments.Length; i++)
				{
					segment = segments[i];
					DrawSegment(dc, contentBounds, this.Foreground, segment);
				}
			}
			finally
			{
				dc.Pop();
			}
		}
	}
}
