using System;
using System.Windows;
using System.Windows.Media;

#if WPF3

namespace QuaneniaSoftware.Windows.Controls.Gauge.Primitives {
	/// <summary>
	/// Represents the dot matrix segments.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
	internal class DigitalLabelDotMatrix5by7 : DigitalLabelBase {

		DotMatrixShapeType	dotMatrixShapeType;

		/// <summary>
		/// Initializes a new instance of the DigitalLabelDotMatrix5by7 class.
		/// </summary>
		internal DigitalLabelDotMatrix5by7(DotMatrixShapeType dotMatrixShapeType) {
			this.dotMatrixShapeType = dotMatrixShapeType;
		}

		/// <summary>
		/// Draws a dot to the specified drawing context.
		/// </summary>
		/// <param name="drawingContext">The drawing context to which the dot will be drawn.</param>
		/// <param name="bounds">The <see cref="Rect"/> in which the digits are rendered.</param>
		/// <param name="brush">The brush to use.</param>
		/// <param name="row">The target row.</param>
		/// <param name="column">The target column.</param>
		/// <param name="dotMatrixShapeType">The <see cref="DotMatrixShapeType"/> to be used.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
		private static void DrawDot(DrawingContext drawingContext, Rect bounds, Brush brush, int row, int column, DotMatrixShapeType dotMatrixShapeType) {
			Double width = ((bounds.Width / 5d) * 0.9);
			Double height = ((bounds.Height / 7d) * 0.9);
			Double spaceX = bounds.Width / 5d;
			Double spaceY = bounds.Height / 7d;
			Double marginX = (bounds.Width / 5d) * 0.05;
			Double marginY = (bounds.Height / 7d) * 0.05;
			Rect dotBounds = new Rect(bounds.Left + marginX + (spaceX * column), bounds.Top + marginY + (spaceY * row), width, height);

			Double radiusX = 0d;
			Double radiusY = 0d;
			if (dotMatrixShapeType == DotMatrixShapeType.Circular) {
				radiusX = (width / 2);
				radiusY = (height / 2);
			}

			drawingContext.DrawRoundedRectangle(brush, null, dotBounds, radiusX, radiusY);
		}

		/// <summary>
		/// Returns whether the specified character should be displayed.
		/// </summary>
		/// <param name="text">The character to be checked.</param>
		protected override Boolean CanRender(Char text) {
			return false;
		}

		/// <summary>
		/// Draws a character to the specified drawing context.
		/// </summary>
		/// <param name="drawingContext">The drawing context to which the character will be drawn.</param>
		/// <param name="bounds">The <see cref="Rect"/> in which the digits are rendered.</param>
		/// <param name="text">The text to draw as a character.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1814:PreferJaggedArraysOverMultidimensional")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		protected override void DrawCharacter(DrawingContext drawingContext, Rect bounds, Char text) {
			Int32[,] data = new Int32[5, 7];

			switch (text) {
				case '~':
					data[0, 0] = 3;
					data[0, 1] = 3;
					data[1, 2] = 1;
					data[2, 2] = 1;
					data[3, 2] = 3;

					data[0, 3] = 1;
					data[3, 3] = 1;
					data[4, 3] = 1;
					data[0, 4] = 2;
					break;
				case '7':
					data[0, 0] = 1;
					data[1, 0] = 1;
					data[2, 0] = 1;
					data[3, 0] = 1;
					data[4, 0] = 1;
					data[4, 1] = 1;
					data[3, 2] = 1;
					data[2, 3] = 1;
					data[3, 3] = 3;
					data[1, 4] = 1;
					data[2, 4] = 3;
					data[1, 5] = 1;
					data[2, 5] = 3;
					data[1, 6] = 1;
					data[2, 6] = 2;
					break;
				case 'k':
					data[0, 0] = 1;
					data[0, 1] = 1;
					data[0, 2] = 1;
					data[0, 3] = 1;
					data[0, 4] = 1;
					data[0, 5] = 1;
					data[0, 6] = 1;
					data[1, 4] = 1;
					data[2, 5] = 1;
					data[3, 6] = 1;
					data[2, 3] = 1;
					data[3, 2] = 1;
					break;
				case '\\':
					data[0, 0] = 3;
					data[0, 1] = 1;
					data[1, 1] = 3;
					data[1, 2] = 1;
					data[2, 2] = 3;
					data[2, 3] = 1;
					data[3, 3] = 3;
					data[3, 4] = 1;
					data[4, 5] = 1;
					data[0, 6] = 2;
					break;
				case 'g':
					data[4, 3] = 1;
					data[4, 5] = 1;
					data[3, 6] = 1;
					data[2, 6] = 1;
					data[1, 6] = 1;
					data[1, 4] = 1;
					data[2, 4] = 1;
					data[3, 4] = 1;
					data[1, 2] = 1;
					data[2, 2] = 1;
					data[3, 2] = 1;

					data[0, 3] = 1;
					data[4, 4] = 1;
					data[4, 2] = 1;
					break;
				case '(':
					data[3, 0] = 1;
					data[2, 1] = 1;
					data[3, 1] = 3;
					data[1, 2] = 1;
					data[2, 2] = 3;
					data[1, 3] = 1;
					data[2, 3] = 3;
					data[1, 4] = 1;
					data[2, 4] = 3;

					data[2, 5] = 1;
					data[3, 5] = 3;
					data[3, 6] = 1;
					data[4, 6] = 2;
					break;
				case '/':
					data[0, 0] = 3;
					data[4, 1] = 1;
					data[3, 2] = 1;
					data[2, 3] = 1;
					data[3, 3] = 3;
					data[1, 4] = 1;
					data[2, 4] = 3;

					data[0, 5] = 1;
					data[1, 5] = 2;
					break;
				case '9':
					data[1, 0] = 1;
					data[2, 0] = 1;
					data[3, 0] = 1;
					data[0, 1] = 1;
					data[4, 1] = 1;
					data[0, 2] = 1;
					data[4, 2] = 1;
					data[1, 3] = 1;
					data[2, 3] = 1;
					data[3, 3] = 1;
					data[4, 3] = 1;
					data[4, 4] = 1;
					data[3, 5] = 1;
					data[1, 6] = 1;
					data[2, 6] = 1;
					data[3, 6] = 2;
					break;
				case 'm':
					data[0, 6] = 1;
					data[0, 5] = 1;
					data[0, 4] = 1;
					data[0, 3] = 1;
					data[1, 3] = 1;
					data[2, 4] = 1;
					data[2, 5] = 1;
					data[2, 6] = 1;
					data[3, 3] = 1;
					data[4, 4] = 1;
					data[4, 5] = 1;
					data[4, 6] = 1;
					break;
				case ',':
					data[0, 0] = 3;
					data[0, 1] = 3;
					data[0, 2] = 3;
					data[0, 3] = 3;
					data[1, 4] = 1;
					data[2, 4] = 1;
					data[3, 4] = 3;
					data[3, 5] = 1;
					data[2, 6] = 1;
					data[3, 6] = 2;
					break;
				case 'w':
					data[0, 3] = 1;
					data[0, 4] = 1;
					data[1, 6] = 1;
					data[2, 4] = 1;
					data[3, 6] = 1;
					data[4, 4] = 1;
					data[4, 3] = 1;
					data[0, 5] = 1;
					data[4, 5] = 1;
					data[2, 5] = 1;
					break;
				case 'j':
					data[3, 3] = 1;
					data[3, 4] = 1;
					data[3, 5] = 1;
					data[2, 6] = 1;
					data[1, 6] = 1;
					data[0, 5] = 1;
					data[3, 1] = 1;
					break;
				case 'H':
					data[0, 0] = 1;
					data[4, 0] = 1;
					data[0, 1] = 1;
					data[4, 1] = 1;
					data[0, 2] = 1;
					data[4, 2] = 1;
					data[0, 3] = 1;
					data[1, 3] = 1;
					data[2, 3] = 1;
					data[3, 3] = 1;
					data[4, 3] = 1;
					data[0, 4] = 1;
					data[4, 4] = 1;
					data[0, 5] = 1;
					data[4, 5] = 1;
					data[0, 6] = 1;
					data[4, 6] = 1;
					break;
				case 'L':
					data[0, 0] = 1;
					data[1, 0] = 3;
					data[0, 1] = 1;
					data[1, 1] = 3;
					data[0, 2] = 1;
					data[1, 2] = 3;
					data[0, 3] = 1;
					data[1, 3] = 3;
					data[0, 4] = 1;
					data[1, 4] = 3;
					data[0, 5] = 1;
					data[1, 5] = 3;
					data[0, 6] = 1;
					data[1, 6] = 1;
					data[2, 6] = 1;
					data[3, 6] = 1;
					data[4, 6] = 1;
					break;
				case '.':
					data[0, 0] = 3;
					data[0, 1] = 3;
					data[0, 2] = 3;
					data[0, 3] = 3;
					data[0, 4] = 3;
					data[1, 5] = 1;
					data[2, 5] = 1;
					data[3, 5] = 3;
					data[1, 6] = 1;
					data[2, 6] = 1;
					data[3, 6] = 2;
					break;
				case ']':
					data[1, 0] = 1;
					data[2, 0] = 1;
					data[3, 0] = 1;
					data[3, 1] = 1;
					data[3, 2] = 1;
					data[3, 3] = 1;
					data[3, 4] = 1;
					data[3, 5] = 1;
					data[1, 6] = 1;
					data[2, 6] = 1;
					data[3, 6] = 1;
					data[4, 6] = 2;
					break;
				case 'u':
					data[0, 3] = 1;
					data[0, 4] = 1;
					data[0, 5] = 1;
					data[1, 6] = 1;
					data[2, 6] = 1;
					data[4, 5] = 1;
					data[4, 4] = 1;
					data[4, 3] = 1;
					data[3, 5] = 1;
					data[4, 6] = 1;
					break;
				case 'T':
					data[0, 0] = 1;
					data[1, 0] = 1;
					data[2, 0] = 1;
					data[3, 0] = 1;
					data[4, 0] = 1;
					data[2, 1] = 1;
					data[3, 1] = 3;
					data[2, 2] = 1;
					data[3, 2] = 3;
					data[2, 3] = 1;
					data[3, 3] = 3;
					data[2, 4] = 1;
					data[3, 4] = 3;
					data[2, 5] = 1;
					data[3, 5] = 3;
					data[2, 6] = 1;
					data[3, 6] = 2;
					break;
				case '$':
					data[2, 0] = 1;
					data[3, 0] = 3;
					data[1, 1] = 1;
					data[2, 1] = 1;
					data[3, 1] = 1;
					data[4, 1] = 1;
					data[0, 2] = 1;
					data[2, 2] = 1;
					data[3, 2] = 3;
					data[1, 3] = 1;
					data[2, 3] = 1;
					data[3, 3] = 1;
					data[2, 4] = 1;
					data[4, 4] = 1;
					data[0, 5] = 1;
					data[1, 5] = 1;
					data[2, 5] = 1;
					data[3, 5] = 1;
					data[2, 6] = 1;
					data[3, 6] = 2;
					break;
				case 'P':
					data[0, 0] = 1;
					data[1, 0] = 1;
					data[2, 0] = 1;
					data[3, 0] = 1;
					data[0, 1] = 1;
					data[4, 1] = 1;
					data[0, 2] = 1;
					data[4, 2] = 1;
					data[0, 3] = 1;
					data[1, 3] = 1;
					data[2, 3] = 1;
					data[3, 3] = 1;
					data[0, 4] = 1;
					data[1, 4] = 3;
					data[0, 5] = 1;
					data[1, 5] = 3;
					data[0, 6] = 1;
					data[1, 6] = 2;
					break;
				case 'K':
					data[0, 0] = 1;
					data[4, 0] = 1;
					data[0, 1] = 1;
					data[3, 1] = 1;
					data[0, 2] = 1;
					data[2, 2] = 1;
					data[3, 2] = 3;
					data[0, 3] = 1;
					data[1, 3] = 1;
					data[2, 3] = 3;
					data[0, 4] = 1;
					data[2, 4] = 1;
					data[3, 4] = 3;
					data[0, 5] = 1;
					data[3, 5] = 1;
					data[0, 6] = 1;
					data[4, 6] = 1;
					break;
				case ':':
					data[0, 0] = 3;
					data[1, 1] = 1;
					data[2, 1] = 1;
					data[3, 1] = 3;
					data[1, 2] = 1;
					data[2, 2] = 1;
					data[3, 2] = 3;

					data[1, 4] = 1;
					data[2, 4] = 1;
					data[4, 4] = 3;
					data[1, 5] = 1;
					data[2, 5] = 1;
					data[3, 5] = 2;
					break;
				case 'O':
					data[1, 0] = 1;
					data[2, 0] = 1;
					data[3, 0] = 1;
					data[0, 1] = 1;
					data[4, 1] = 1;
					data[0, 2] = 1;
					data[4, 2] = 1;
					data[0, 3] = 1;
					data[4, 3] = 1;
					data[0, 4] = 1;
					data[4, 4] = 1;
					data[0, 5] = 1;
					data[4, 5] = 1;
					data[1, 6] = 1;
					data[2, 6] = 1;
					data[3, 6] = 1;
					data[4, 6] = 2;
					break;
				case 'n':
					data[0, 3] = 1;
					data[0, 4] = 1;
					data[0, 5] = 1;
					data[0, 6] = 1;
					data[2, 3] = 1;
					data[3, 3] = 1;

					data[4, 4] = 1;
					data[4, 5] = 1;
					data[4, 6] = 1;
					data[1, 4] = 1;
					break;
				case 'N':
					data[0, 0] = 1;
					data[4, 0] = 1;
					data[0, 1] = 1;
					data[4, 1] = 1;
					data[0, 2] = 1;
					data[1, 2] = 1;

					data[4, 2] = 1;
					data[0, 3] = 1;
					data[2, 3] = 1;
					data[4, 3] = 1;
					data[0, 4] = 1;
					data[3, 4] = 1;
					data[4, 4] = 1;
					data[0, 5] = 1;
					data[4, 5] = 1;
					data[0, 6] = 1;
					data[4, 6] = 1;
					break;
				case '1':
					data[2, 0] = 1;
					data[3, 0] = 3;
					data[1, 1] = 1;
					data[2, 1] = 1;
					data[3, 1] = 3;
					data[2, 2] = 1;
					data[3, 2] = 3;
					data[2, 3] = 1;
					data[3, 3] = 3;
					data[2, 4] = 1;
					data[3, 4] = 3;
					data[2, 5] = 1;
					data[3, 5] = 3;

					data[1, 6] = 1;
					data[2, 6] = 1;
					data[3, 6] = 1;
					data[4, 6] = 2;
					break;
				case 'b':
					data[0, 0] = 1;
					data[0, 1] = 1;
					data[0, 2] = 1;
					data[0, 3] = 1;
					data[0, 4] = 1;
					data[0, 5] = 1;
					data[0, 6] = 1;
					data[4, 4] = 1;
					data[4, 5] = 1;
					data[3, 6] = 1;
					data[2, 6] = 1;
					data[1, 6] = 1;
					data[2, 3] = 1;
					data[1, 3] = 1;
					data[3, 3] = 1;
					break;
				case 'Y':
					data[0, 0] = 1;
					data[4, 0] = 1;
					data[0, 1] = 1;
					data[4, 1] = 1;
					data[1, 2] = 1;
					data[3, 2] = 1;
					data[2, 3] = 1;
					data[3, 3] = 3;
					data[2, 4] = 1;
					data[3, 4] = 3;
					data[2, 5] = 1;
					data[3, 5] = 3;
					data[2, 6] = 1;
					data[3, 6] = 2;
					break;
				case 'R':
					data[0, 0] = 1;
					data[1, 0] = 1;
					data[2, 0] = 1;
					data[3, 0] = 1;
					data[0, 1] = 1;
					data[4, 1] = 1;
					data[0, 2] = 1;
					data[4, 2] = 1;
					data[0, 3] = 1;
					data[1, 3] = 1;
					data[2, 3] = 1;
					data[3, 3] = 1;
					data[0, 4] = 1;
					data[2, 4] = 1;
					data[3, 4] = 3;
					data[0, 5] = 1;
					data[3, 5] = 1;
					data[0, 6] = 1;
					data[4, 6] = 1;
					break;
				case '+':
					data[0, 0] = 3;
					data[2, 1] = 1;
					data[3, 1] = 3;
					data[2, 2] = 1;
					data[3, 2] = 3;
					data[0, 3] = 1;
					data[1, 3] = 1;
					data[2, 3] = 1;
					data[3, 3] = 1;
					data[4, 3] = 1;
					data[2, 4] = 1;
					data[3, 4] = 3;
					data[2, 5] = 1;
					data[3, 5] = 2;
					break;
				case 'S':
					data[1, 0] = 1;
					data[2, 0] = 1;
					data[3, 0] = 1;
					data[4, 0] = 1;
					data[0, 1] = 1;
					data[1, 1] = 3;
					data[0, 2] = 1;
					data[1, 2] = 3;
					data[1, 3] = 1;
					data[2, 3] = 1;
					data[3, 3] = 1;
					data[4, 4] = 1;
					data[4, 5] = 1;
					data[0, 6] = 1;
					data[1, 6] = 1;
					data[2, 6] = 1;
					data[3, 6] = 1;
					data[4, 6] = 2;
					break;
				case '<':
					data[3, 0] = 1;
					data[2, 1] = 1;
					data[3, 1] = 3;
					data[1, 2] = 1;
					data[2, 2] = 3;
					data[0, 3] = 1;
					data[1, 3] = 3;
					data[1, 4] = 1;
					data[2, 4] = 3;
					data[2, 5] = 1;
					data[3, 5] = 3;
					data[3, 6] = 1;
					data[4, 6] = 2;
					break;
				case 'G':
					data[1, 0] = 1;
					data[2, 0] = 1;
					data[3, 0] = 1;
					data[0, 1] = 1;
					data[4, 1] = 1;
					data[0, 2] = 1;
					data[1, 2] = 3;
					data[0, 3] = 1;
					data[2, 3] = 1;
					data[3, 3] = 1;
					data[4, 3] = 1;
					data[0, 4] = 1;
					data[4, 4] = 1;
					data[0, 5] = 1;
					data[4, 5] = 1;
					data[1, 6] = 1;
					data[2, 6] = 1;
					data[3, 6] = 1;
					data[4, 6] = 1;
					break;
				case 'A':
					data[1, 0] = 1;
					data[2, 0] = 1;
					data[3, 0] = 1;
					data[0, 1] = 1;
					data[4, 1] = 1;
					data[0, 2] = 1;
					data[4, 2] = 1;
					data[0, 3] = 1;
					data[4, 3] = 1;
					data[0, 4] = 1;
					data[1, 4] = 1;
					data[2, 4] = 1;
					data[3, 4] = 1;
					data[4, 4] = 1;
					data[0, 5] = 1;
					data[4, 5] = 1;
					data[0, 6] = 1;
					data[4, 6] = 1;
					break;
				case 'M':
					data[0, 0] = 1;
					data[4, 0] = 1;
					data[0, 1] = 1;
					data[1, 1] = 1;
					data[3, 1] = 1;
					data[4, 1] = 1;
					data[0, 2] = 1;
					data[2, 2] = 1;
					data[4, 2] = 1;
					data[0, 3] = 1;
					data[2, 3] = 1;
					data[4, 3] = 1;
					data[0, 4] = 1;
					data[4, 4] = 1;
					data[0, 5] = 1;
					data[4, 5] = 1;
					data[0, 6] = 1;
					data[4, 6] = 1;
					break;
				case 'h':
					data[0, 0] = 1;
					data[0, 1] = 1;
					data[0, 2] = 1;
					data[0, 4] = 1;
					data[0, 5] = 1;
					data[0, 6] = 1;
					data[2, 3] = 1;
					data[3, 3] = 1;
					data[4, 4] = 1;
					data[4, 5] = 1;
					data[4, 6] = 1;
					data[0, 3] = 1;
					data[1, 3] = 1;
					break;
				case '[':
					data[1, 0] = 1;
					data[2, 0] = 1;
					data[3, 0] = 1;
					data[1, 1] = 1;
					data[2, 1] = 3;
					data[1, 2] = 1;
					data[2, 2] = 3;
					data[1, 3] = 1;
					data[2, 3] = 3;
					data[1, 4] = 1;
					data[2, 4] = 3;
					data[1, 5] = 1;
					data[2, 5] = 3;
					data[1, 6] = 1;
					data[2, 6] = 1;
					data[3, 6] = 1;
					data[4, 6] = 2;
					break;
				case 'd':
					data[4, 0] = 1;
					data[4, 1] = 1;
					data[4, 2] = 1;
					data[4, 3] = 1;
					data[4, 4] = 1;
					data[4, 5] = 1;
					data[4, 6] = 1;
					data[3, 3] = 1;
					data[2, 3] = 1;
					data[1, 3] = 1;
					data[0, 4] = 1;
					data[0, 5] = 1;
					data[1, 6] = 1;
					data[2, 6] = 1;
					data[3, 6] = 1;
					break;
				case 'I':
					data[1, 0] = 1;
					data[2, 0] = 1;
					data[3, 0] = 1;
					data[2, 1] = 1;
					data[3, 1] = 3;
					data[2, 2] = 1;
					data[3, 2] = 3;
					data[2, 3] = 1;
					data[3, 3] = 3;
					data[2, 4] = 1;
					data[3, 4] = 3;
					data[2, 5] = 1;
					data[3, 5] = 3;
					data[1, 6] = 1;
					data[2, 6] = 1;
					data[3, 6] = 1;
					data[4, 6] = 2;
					break;
				case '@':
					data[1, 0] = 1;
					data[2, 0] = 1;
					data[3, 0] = 1;
					data[0, 1] = 1;
					data[4, 1] = 1;
					data[4, 2] = 1;
					data[1, 3] = 1;
					data[2, 3] = 1;
					data[4, 3] = 1;
					data[0, 4] = 1;
					data[2, 4] = 1;
					data[4, 4] = 1;
					data[0, 5] = 1;
					data[2, 5] = 1;
					data[4, 5] = 1;
					data[1, 6] = 1;
					data[2, 6] = 1;
					data[3, 6] = 1;
					data[4, 6] = 2;
					break;
				case 'o':
					data[1, 3] = 1;
					data[2, 3] = 1;
					data[3, 3] = 1;
					data[0, 4] = 1;
					data[0, 5] = 1;
					data[1, 6] = 1;
					data[2, 6] = 1;
					data[3, 6] = 1;
					data[4, 5] = 1;
					data[4, 4] = 1;
					break;
				case '"':
					data[1, 0] = 1;
					data[3, 0] = 1;
					data[1, 1] = 1;
					data[3, 1] = 1;
					data[1, 2] = 1;
					data[3, 2] = 1;
					data[4, 2] = 2;
					break;
				case '=':
					data[0, 0] = 3;
					data[0, 1] = 3;
					data[0, 2] = 1;
					data[1, 2] = 1;
					data[2, 2] = 1;
					data[3, 2] = 1;
					data[4, 2] = 1;
					data[0, 3] = 3;
					data[0, 4] = 1;
					data[1, 4] = 1;
					data[2, 4] = 1;
					data[3, 4] = 1;
					data[4, 4] = 1;
					data[0, 5] = 2;
					break;
				case '\'':
					data[2, 0] = 1;
					data[3, 0] = 3;
					data[2, 1] = 1;
					data[3, 1] = 3;
					data[2, 2] = 1;
					data[3, 2] = 2;
					break;
				case '>':
					data[1, 0] = 1;
					data[2, 0] = 3;
					data[2, 1] = 1;
					data[3, 1] = 3;
					data[3, 2] = 1;
					data[4, 3] = 1;
					data[3, 4] = 1;
					data[2, 5] = 1;
					data[3, 5] = 3;
					data[1, 6] = 1;
					data[2, 6] = 2;
					break;
				case 'J':
					data[2, 0] = 1;
					data[3, 0] = 1;
					data[4, 0] = 1;
					data[3, 1] = 1;
					data[3, 2] = 1;
					data[3, 3] = 1;
					data[3, 4] = 1;
					data[0, 5] = 1;
					data[3, 5] = 1;
					data[1, 6] = 1;
					data[2, 6] = 1;
					data[3, 6] = 2;
					break;
				case '!':
					data[2, 0] = 1;
					data[3, 0] = 3;
					data[2, 1] = 1;
					data[3, 1] = 3;
					data[2, 2] = 1;
					data[3, 2] = 3;
					data[2, 3] = 1;
					data[3, 3] = 3;
					data[2, 6] = 1;
					data[3, 6] = 2;
					break;
				case 't':
					data[2, 0] = 1;
					data[2, 1] = 1;
					data[2, 3] = 1;
					data[2, 4] = 1;
					data[2, 5] = 1;
					data[2, 2] = 1;
					data[3, 2] = 1;
					data[4, 2] = 1;
					data[1, 2] = 1;
					data[0, 2] = 1;
					data[3, 6] = 1;
					data[4, 6] = 1;
					break;
				case '5':
					data[0, 0] = 1;
					data[1, 0] = 1;
					data[2, 0] = 1;
					data[3, 0] = 1;
					data[4, 0] = 1;
					data[0, 1] = 1;
					data[1, 1] = 3;
					data[0, 2] = 1;
					data[1, 2] = 1;
					data[2, 2] = 1;
					data[3, 2] = 1;
					data[4, 3] = 1;
					data[4, 4] = 1;
					data[0, 5] = 1;
					data[4, 5] = 1;
					data[1, 6] = 1;
					data[2, 6] = 1;
					data[3, 6] = 1;
					data[4, 6] = 2;
					break;
				case 'f':
					data[4, 0] = 1;
					data[3, 0] = 1;
					data[2, 0] = 1;
					data[1, 1] = 1;
					data[1, 2] = 1;
					data[1, 3] = 1;
					data[1, 4] = 1;
					data[1, 5] = 1;
					data[1, 6] = 1;
					data[0, 3] = 1;
					data[2, 3] = 1;
					data[3, 3] = 1;
					break;
				case '-':
					data[0, 0] = 3;
					data[0, 1] = 3;
					data[0, 2] = 3;
					data[0, 3] = 3;
					data[0, 4] = 1;
					data[1, 4] = 1;
					data[2, 4] = 1;
					data[3, 4] = 1;
					data[4, 4] = 1;
					break;
				case '8':
					data[1, 0] = 1;
					data[2, 0] = 1;
					data[3, 0] = 1;
					data[0, 1] = 1;
					data[4, 1] = 1;
					data[0, 2] = 1;
					data[4, 2] = 1;
					data[1, 3] = 1;
					data[2, 3] = 1;
					data[3, 3] = 1;
					data[0, 4] = 1;
					data[4, 4] = 1;
					data[0, 5] = 1;
					data[4, 5] = 1;
					data[1, 6] = 1;
					data[2, 6] = 1;
					data[3, 6] = 1;
					data[4, 6] = 2;
					break;
				case 'x':
					data[0, 6] = 1;
					data[4, 6] = 1;
					data[2, 4] = 1;
					data[1, 5] = 1;
					data[3, 5] = 1;
					data[1, 3] = 1;
					data[0, 2] = 1;
					data[3, 3] = 1;
					data[4, 2] = 1;
					break;
				case 'V':
					data[0, 0] = 1;
					data[4, 0] = 1;
					data[0, 1] = 1;
					data[4, 1] = 1;
					data[0, 2] = 1;
					data[4, 2] = 1;
					data[0, 3] = 1;
					data[4, 3] = 1;
					data[0, 4] = 1;
					data[4, 4] = 1;
					data[1, 5] = 1;
					data[3, 5] = 1;
					data[2, 6] = 1;
					data[3, 6] = 2;
					break;
				case 'X':
					data[0, 0] = 1;
					data[4, 0] = 1;
					data[0, 1] = 1;
					data[4, 1] = 1;
					data[1, 2] = 1;
					data[3, 2] = 1;
					data[2, 3] = 1;
					data[3, 3] = 3;
					data[1, 4] = 1;
					data[3, 4] = 1;
					data[0, 5] = 1;
					data[4, 5] = 1;
					data[0, 6] = 1;
					data[4, 6] = 1;
					break;
				case '6':
					data[2, 0] = 1;
					data[3, 0] = 1;
					data[1, 1] = 1;
					data[2, 1] = 3;
					data[0, 2] = 1;
					data[1, 2] = 3;
					data[0, 3] = 1;
					data[1, 3] = 1;
					data[2, 3] = 1;
					data[3, 3] = 1;
					data[0, 4] = 1;
					data[4, 4] = 1;
					data[0, 5] = 1;
					data[4, 5] = 1;
					data[1, 6] = 1;
					data[2, 6] = 1;
					data[3, 6] = 1;
					data[4, 6] = 2;
					break;
				case 'z':
					data[1, 6] = 1;
					data[2, 6] = 1;
					data[3, 6] = 1;
					data[0, 2] = 1;
					data[1, 2] = 1;
					data[2, 2] = 1;
					data[3, 2] = 1;
					data[3, 3] = 1;
					data[2, 4] = 1;
					data[1, 5] = 1;
					data[4, 6] = 1;
					data[0, 6] = 1;
					data[4, 2] = 1;
					break;
				case 'W':
					data[0, 0] = 1;
					data[4, 0] = 1;
					data[0, 1] = 1;
					data[4, 1] = 1;
					data[0, 2] = 1;
					data[4, 2] = 1;
					data[0, 3] = 1;
					data[2, 3] = 1;
					data[4, 3] = 1;
					data[0, 4] = 1;
					data[2, 4] = 1;
					data[4, 4] = 1;
					data[0, 5] = 1;
					data[2, 5] = 1;
					data[4, 5] = 1;
					data[1, 6] = 1;
					data[3, 6] = 1;
					data[4, 6] = 2;
					break;
				case '#':
					data[1, 0] = 1;
					data[3, 0] = 1;
					data[1, 1] = 1;
					data[3, 1] = 1;
					data[0, 2] = 1;
					data[1, 2] = 1;
					data[2, 2] = 1;
					data[3, 2] = 1;
					data[4, 2] = 1;
					data[1, 3] = 1;
					data[3, 3] = 1;

					data[0, 4] = 1;
					data[1, 4] = 1;
					data[2, 4] = 1;
					data[3, 4] = 1;
					data[4, 4] = 1;
					data[1, 5] = 1;
					data[3, 5] = 1;
					data[1, 6] = 1;
					data[3, 6] = 1;
					data[4, 6] = 2;
					break;
				case '|':
					data[2, 0] = 1;
					data[3, 0] = 3;
					data[2, 1] = 1;
					data[3, 1] = 3;
					data[2, 2] = 1;
					data[3, 2] = 3;
					data[0, 3] = 3;
					data[2, 4] = 1;
					data[3, 4] = 3;
					data[2, 5] = 1;
					data[3, 5] = 3;
					data[2, 6] = 1;
					data[3, 6] = 2;
					break;
				case '0':
					data[1, 0] = 1;
					data[2, 0] = 1;
					data[3, 0] = 1;
					data[0, 1] = 1;
					data[4, 1] = 1;
					data[0, 2] = 1;
					data[3, 2] = 1;
					data[4, 2] = 1;
					data[0, 3] = 1;
					data[2, 3] = 1;
					data[4, 3] = 1;
					data[0, 4] = 1;
					data[1, 4] = 1;
					data[4, 4] = 1;
					data[0, 5] = 1;
					data[4, 5] = 1;
					data[1, 6] = 1;
					data[2, 6] = 1;
					data[3, 6] = 1;
					data[4, 6] = 2;
					break;
				case 'l':
					data[2, 0] = 1;
					data[2, 1] = 1;
					data[2, 2] = 1;
					data[2, 3] = 1;
					data[2, 4] = 1;
					data[2, 5] = 1;
					data[2, 6] = 1;
					break;
				case 'D':
					data[0, 0] = 1;
					data[1, 0] = 1;
					data[2, 0] = 1;
					data[3, 0] = 3;
					data[0, 1] = 1;
					data[3, 1] = 1;
					data[0, 2] = 1;
					data[4, 2] = 1;
					data[0, 3] = 1;
					data[4, 3] = 1;
					data[0, 4] = 1;
					data[4, 4] = 1;
					data[0, 5] = 1;
					data[3, 5] = 1;
					data[0, 6] = 1;
					data[1, 6] = 1;
					data[2, 6] = 1;
					data[3, 6] = 2;
					break;
				case 'E':
					data[0, 0] = 1;
					data[1, 0] = 1;
					data[2, 0] = 1;
					data[3, 0] = 1;
					data[4, 0] = 1;
					data[0, 1] = 1;
					data[1, 1] = 3;
					data[0, 2] = 1;
					data[1, 2] = 3;
					data[0, 3] = 1;
					data[1, 3] = 1;
					data[2, 3] = 1;
					data[3, 3] = 1;
					data[0, 4] = 1;
					data[0, 5] = 1;
					data[1, 5] = 3;
					data[0, 6] = 1;
					data[1, 6] = 1;
					data[2, 6] = 1;
					data[3, 6] = 1;
					data[4, 6] = 1;
					break;
				case 'a':
					data[1, 3] = 1;
					data[0, 4] = 1;
					data[0, 5] = 1;
					data[1, 6] = 1;
					data[2, 6] = 1;
					data[2, 3] = 1;
					data[3, 3] = 1;
					data[3, 5] = 1;
					data[4, 4] = 1;
					data[4, 5] = 1;
					data[4, 6] = 1;
					break;
				case 'F':
					data[0, 0] = 1;
					data[1, 0] = 1;
					data[2, 0] = 1;
					data[3, 0] = 1;
					data[4, 0] = 1;
					data[0, 1] = 1;
					data[1, 1] = 3;
					data[0, 2] = 1;
					data[1, 2] = 3;
					data[0, 3] = 1;
					data[1, 3] = 1;
					data[2, 3] = 1;
					data[3, 3] = 1;
					data[0, 4] = 1;
					data[1, 4] = 3;
					data[0, 5] = 1;
					data[1, 5] = 3;
					data[0, 6] = 1;
					data[1, 6] = 2;
					break;
				case 'v':
					data[0, 3] = 1;
					data[2, 6] = 1;
					data[4, 3] = 1;
					data[1, 5] = 1;
					data[3, 5] = 1;
					data[0, 4] = 1;
					data[4, 4] = 1;
					break;
				case '`':
					data[1, 0] = 1;
					data[2, 0] = 3;
					data[2, 1] = 1;
					data[3, 1] = 3;
					data[3, 2] = 1;
					data[4, 2] = 2;
					break;
				case ')':
					data[1, 0] = 1;
					data[2, 0] = 3;
					data[2, 1] = 1;
					data[3, 1] = 3;
					data[3, 2] = 1;
					data[3, 3] = 1;
					data[3, 4] = 1;
					data[2, 5] = 1;
					data[3, 5] = 3;
					data[1, 6] = 1;
					data[2, 6] = 2;
					break;
				case '*':
					data[2, 1] = 1;
					data[3, 1] = 3;
					data[0, 2] = 1;
					data[2, 2] = 1;
					data[4, 2] = 1;
					data[1, 3] = 1;
					data[2, 3] = 1;
					data[3, 3] = 1;
					data[0, 4] = 1;
					data[2, 4] = 1;
					data[4, 4] = 1;
					data[2, 5] = 1;
					data[3, 5] = 2;
					break;
				case 's':
					data[2, 2] = 1;
					data[1, 2] = 1;
					data[0, 3] = 1;
					data[1, 4] = 1;
					data[2, 4] = 1;
					data[2, 6] = 1;
					data[1, 6] = 1;
					data[3, 5] = 1;
					data[3, 2] = 1;
					data[0, 6] = 1;
					break;
				case '4':
					data[3, 0] = 1;
					data[2, 1] = 1;
					data[3, 1] = 1;
					data[1, 2] = 1;
					data[3, 2] = 1;
					data[0, 3] = 1;
					data[3, 3] = 1;
					data[0, 4] = 1;
					data[1, 4] = 1;
					data[2, 4] = 1;
					data[3, 4] = 1;
					data[4, 4] = 1;
					data[3, 5] = 1;
					data[3, 6] = 1;
					data[4, 6] = 2;
					break;
				case ';':
					data[0, 0] = 3;
					data[1, 1] = 1;
					data[2, 1] = 1;
					data[3, 1] = 3;
					data[1, 2] = 1;
					data[2, 2] = 1;
					data[3, 2] = 3;
					data[0, 3] = 3;
					data[1, 4] = 1;
					data[2, 4] = 1;
					data[3, 4] = 3;
					data[2, 5] = 1;
					data[3, 5] = 3;
					data[1, 6] = 1;
					data[2, 6] = 2;
					break;
				case 'B':
					data[0, 0] = 1;
					data[1, 0] = 1;
					data[2, 0] = 1;
					data[3, 0] = 1;
					data[0, 1] = 1;
					data[4, 1] = 1;
					data[0, 2] = 1;
					data[4, 2] = 1;
					data[0, 3] = 1;
					data[1, 3] = 1;
					data[2, 3] = 1;
					data[3, 3] = 1;
					data[0, 4] = 1;
					data[4, 4] = 1;
					data[0, 5] = 1;
					data[4, 5] = 1;
					data[0, 6] = 1;
					data[1, 6] = 1;
					data[2, 6] = 1;
					data[3, 6] = 1;
					data[4, 6] = 2;
					break;
				case 'c':
					data[0, 4] = 1;
					data[0, 5] = 1;
					data[1, 3] = 1;
					data[2, 3] = 1;
					data[3, 3] = 1;
					data[1, 6] = 1;
					data[2, 6] = 1;
					data[3, 6] = 1;
					break;
				case '^':
					data[2, 0] = 1;
					data[3, 0] = 3;
					data[1, 1] = 1;
					data[3, 1] = 1;
					data[0, 2] = 1;
					data[4, 2] = 1;
					data[0, 3] = 2;
					break;
				case '2':
					data[1, 0] = 1;
					data[2, 0] = 1;
					data[3, 0] = 1;
					data[0, 1] = 1;
					data[4, 1] = 1;
					data[4, 2] = 1;
					data[3, 3] = 1;
					data[2, 4] = 1;
					data[3, 4] = 3;
					data[1, 5] = 1;
					data[2, 5] = 3;
					data[0, 6] = 1;
					data[1, 6] = 1;
					data[2, 6] = 1;
					data[3, 6] = 1;
					data[4, 6] = 1;
					break;
				case 'y':
					data[3, 4] = 1;
					data[4, 3] = 1;
					data[4, 2] = 1;
					data[4, 4] = 1;
					data[4, 5] = 1;
					data[4, 6] = 1;
					data[3, 6] = 1;
					data[2, 4] = 1;
					data[2, 6] = 1;
					data[1, 6] = 1;
					data[0, 2] = 1;
					data[0, 3] = 1;
					data[1, 4] = 1;
					break;
				case 'U':
					data[0, 0] = 1;
					data[4, 0] = 1;
					data[0, 1] = 1;
					data[4, 1] = 1;
					data[0, 2] = 1;
					data[4, 2] = 1;
					data[0, 3] = 1;
					data[4, 3] = 1;
					data[0, 4] = 1;
					data[4, 4] = 1;
					data[0, 5] = 1;
					data[4, 5] = 1;
					data[1, 6] = 1;
					data[2, 6] = 1;
					data[3, 6] = 1;
					data[4, 6] = 2;
					break;
				case '3':
					data[0, 0] = 1;
					data[1, 0] = 1;
					data[2, 0] = 1;
					data[3, 0] = 1;
					data[4, 0] = 1;
					data[3, 1] = 1;
					data[2, 2] = 1;
					data[3, 2] = 3;
					data[3, 3] = 1;
					data[4, 4] = 1;
					data[0, 5] = 1;
					data[4, 5] = 1;
					data[1, 6] = 1;
					data[2, 6] = 1;
					data[3, 6] = 1;
					data[4, 6] = 2;
					break;
				case 'i':
					data[2, 3] = 1;
					data[2, 4] = 1;
					data[2, 5] = 1;
					data[2, 6] = 1;
					data[2, 1] = 1;
					break;
				case '{':
					data[2, 0] = 1;
					data[3, 0] = 1;
					data[1, 1] = 1;
					data[2, 1] = 3;
					data[1, 2] = 1;
					data[2, 2] = 3;
					data[0, 3] = 1;
					data[1, 3] = 3;
					data[1, 4] = 1;
					data[2, 4] = 3;
					data[1, 5] = 1;
					data[2, 5] = 3;
					data[2, 6] = 1;
					data[3, 6] = 1;
					data[4, 6] = 2;
					break;
				case '}':
					data[1, 0] = 1;
					data[2, 0] = 1;
					data[3, 0] = 3;
					data[3, 1] = 1;
					data[3, 2] = 1;
					data[4, 3] = 1;
					data[3, 4] = 1;
					data[3, 5] = 1;
					data[1, 6] = 1;
					data[2, 6] = 1;
					data[3, 6] = 2;
					break;
				case 'Q':
					data[1, 0] = 1;
					data[2, 0] = 1;
					data[3, 0] = 1;
					data[0, 1] = 1;
					data[4, 1] = 1;
					data[0, 2] = 1;
					data[4, 2] = 1;
					data[0, 3] = 1;
					data[4, 3] = 1;
					data[0, 4] = 1;
					data[2, 4] = 1;
					data[4, 4] = 1;
					data[0, 5] = 1;
					data[3, 5] = 1;
					data[1, 6] = 1;
					data[2, 6] = 1;
					data[4, 6] = 1;
					break;
				case '?':
					data[1, 0] = 1;
					data[2, 0] = 1;
					data[3, 0] = 1;
					data[0, 1] = 1;
					data[4, 1] = 1;
					data[4, 2] = 1;
					data[3, 3] = 1;
					data[2, 4] = 1;
					data[3, 4] = 3;
					data[0, 5] = 3;
					data[2, 6] = 1;
					data[3, 6] = 2;
					break;
				case '%':
					data[0, 0] = 1;
					data[1, 0] = 1;
					data[2, 0] = 3;
					data[0, 1] = 1;
					data[1, 1] = 1;
					data[4, 1] = 1;

					data[3, 2] = 1;
					data[2, 3] = 1;
					data[3, 3] = 3;
					data[1, 4] = 1;
					data[2, 4] = 3;
					data[0, 5] = 1;
					data[3, 5] = 1;
					data[4, 5] = 1;
					data[3, 6] = 1;
					data[4, 6] = 1;
					break;
				case ' ':
					break;
				case 'p':
					data[0, 6] = 1;
					data[0, 5] = 1;
					data[0, 4] = 1;
					data[0, 3] = 1;
					data[0, 2] = 1;
					data[1, 2] = 1;
					data[2, 2] = 1;
					data[3, 2] = 1;
					data[4, 3] = 1;
					data[1, 4] = 1;
					data[2, 4] = 1;
					data[3, 4] = 1;
					break;
				case 'r':
					data[0, 3] = 1;
					data[0, 4] = 1;
					data[0, 5] = 1;
					data[0, 6] = 1;
					data[1, 4] = 1;
					data[2, 3] = 1;
					data[3, 3] = 1;
					break;
				case '&':
					data[1, 0] = 1;
					data[2, 0] = 1;
					data[3, 0] = 3;
					data[0, 1] = 1;
					data[3, 1] = 1;
					data[0, 2] = 1;
					data[2, 2] = 1;

					data[3, 2] = 3;
					data[1, 3] = 1;
					data[2, 3] = 3;
					data[0, 4] = 1;
					data[2, 4] = 1;
					data[4, 4] = 1;
					data[0, 5] = 1;
					data[3, 5] = 1;
					data[1, 6] = 1;
					data[2, 6] = 1;
					data[4, 6] = 1;
					break;
				case 'Z':
					data[0, 0] = 1;
					data[1, 0] = 1;
					data[2, 0] = 1;
					data[3, 0] = 1;
					data[4, 0] = 1;
					data[4, 1] = 1;
					data[3, 2] = 1;
					data[2, 3] = 1;
					data[3, 3] = 3;
					data[1, 4] = 1;
					data[2, 4] = 3;
					data[0, 5] = 1;
					data[1, 5] = 3;
					data[0, 6] = 1;
					data[1, 6] = 1;
					data[2, 6] = 1;
					data[3, 6] = 1;
					data[4, 6] = 1;
					break;
				case 'q':
					data[0, 3] = 1;
					data[3, 6] = 1;
					data[4, 6] = 1;
					data[3, 5] = 1;
					data[3, 3] = 1;
					data[1, 4] = 1;
					data[2, 4] = 1;
					data[3, 4] = 1;
					data[1, 2] = 1;
					data[2, 2] = 1;
					data[3, 2] = 1;
					break;
				case '_':
					data[0, 0] = 3;
					data[0, 1] = 3;
					data[0, 2] = 3;
					data[0, 3] = 3;
					data[0, 4] = 3;
					data[0, 5] = 3;
					data[0, 6] = 1;
					data[1, 6] = 1;
					data[2, 6] = 1;
					data[3, 6] = 1;
					data[4, 6] = 1;
					break;
				case 'e':
					data[0, 4] = 1;
					data[0, 5] = 1;
					data[1, 6] = 1;
					data[2, 6] = 1;
					data[3, 6] = 1;
					data[1, 4] = 1;
					data[2, 4] = 1;
					data[3, 4] = 1;
					data[4, 3] = 1;
					data[3, 2] = 1;
					data[2, 2] = 1;
					data[1, 2] = 1;
					data[0, 3] = 1;
					data[4, 4] = 1;
					break;
				case 'C':
					data[1, 0] = 1;
					data[2, 0] = 1;
					data[3, 0] = 1;
					data[0, 1] = 1;
					data[4, 1] = 1;
					data[0, 2] = 1;
					data[1, 2] = 3;
					data[0, 3] = 1;
					data[1, 3] = 3;
					data[0, 4] = 1;
					data[1, 4] = 3;
					data[0, 5] = 1;
					data[4, 5] = 1;
					data[1, 6] = 1;
					data[2, 6] = 1;
					data[3, 6] = 1;
					data[4, 6] = 2;
					break;
			}

			for (int x = 0; x < 5; x++) {
				for (int y = 0; y < 7; y++)
					DrawDot(drawingContext, bounds, DimmedBrush, y, x, dotMatrixShapeType);
			}

			drawingContext.PushOpacity(LedOpacity);
			try {
				Boolean isComplete = false;
				for (int y = 0; y < 7; y++) {
					if (isComplete)
						break;

					for (int x = 0; x < 5; x++) {
						Int32 value = data[x, y];
						if (value == 1)
							DrawDot(drawingContext, bounds, Foreground, y, x, dotMatrixShapeType);
						else if (value == 3)
							break;
						else if (value == 2) {
							isComplete = true;
							break;
						}
					}
				}
			}
			finally {
				drawingContext.Pop();
			}
		}
	}
}
#endif
