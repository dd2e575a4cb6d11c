// Stand-in for the vendor's shared QuaneniaSoftware.Windows.Media.LinearGradientBrushExtension and LinearGradientType.
using System.Windows;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Media
{
	/// <summary>The direction of a two-colour linear gradient.</summary>
	public enum LinearGradientType
	{
		LeftToRight,
		TopToBottom,
		BottomToTop,
		TopLeftToBottomRight,
		BottomRightToTopLeft,
		BackwardDiagonal,
		Vertical,
		VerticalTop,
		VerticalBottom,
		LeftMiddle,
		UpMiddle
	}

	public static class LinearGradientBrushExtension
	{
		/// <summary>Creates a brush that runs from <paramref name="color1"/> to <paramref name="color2"/> in the given direction.</summary>
		public static LinearGradientBrush CreateBrush(Color color1, Color color2, LinearGradientType type)
		{
			LinearGradientBrush brush = new LinearGradientBrush();
			switch (type) {
				case LinearGradientType.LeftToRight:
					SetLine(brush, 0, 0.5, 1, 0.5);
					AddStops(brush, color1, 0, color2, 1);
					break;
				case LinearGradientType.TopToBottom:
				case LinearGradientType.Vertical:
					SetLine(brush, 0.5, 0, 0.5, 1);
					AddStops(brush, color1, 0, color2, 1);
					break;
				case LinearGradientType.BottomToTop:
					SetLine(brush, 0.5, 1, 0.5, 0);
					AddStops(brush, color1, 0, color2, 1);
					break;
				case LinearGradientType.TopLeftToBottomRight:
					SetLine(brush, 0, 0, 1, 1);
					AddStops(brush, color1, 0, color2, 1);
					break;
				case LinearGradientType.BottomRightToTopLeft:
					SetLine(brush, 1, 1, 0, 0);
					AddStops(brush, color1, 0, color2, 1);
					break;
				case LinearGradientType.BackwardDiagonal:
					SetLine(brush, 1, 0, 0, 1);
					AddStops(brush, color1, 0, color2, 1);
					break;
				case LinearGradientType.VerticalTop:
					// The change happens in the upper part; the lower part keeps the second colour.
					SetLine(brush, 0.5, 0, 0.5, 1);
					AddStops(brush, color1, 0, color2, 0.5);
					break;
				case LinearGradientType.VerticalBottom:
					// The upper part keeps the first colour; the change happens in the lower part.
					SetLine(brush, 0.5, 0, 0.5, 1);
					AddStops(brush, color1, 0.5, color2, 1);
					break;
				case LinearGradientType.LeftMiddle:
					// First colour at both sides, second colour in the middle.
					SetLine(brush, 0, 0.5, 1, 0.5);
					AddStops(brush, color1, 0, color2, 0.5);
					brush.GradientStops.Add(new GradientStop(color1, 1));
					break;
				case LinearGradientType.UpMiddle:
					// First colour at top and bottom, second colour in the middle.
					SetLine(brush, 0.5, 0, 0.5, 1);
					AddStops(brush, color1, 0, color2, 0.5);
					brush.GradientStops.Add(new GradientStop(color1, 1));
					break;
			}
			return brush;
		}

		/// <summary>Creates the gradient brush with the given opacity.</summary>
		public static LinearGradientBrush CreateBrush(Color color1, Color color2, LinearGradientType type, double opacity)
		{
			LinearGradientBrush brush = CreateBrush(color1, color2, type);
			brush.Opacity = opacity;
			return brush;
		}

		private static void SetLine(LinearGradientBrush brush, double x1, double y1, double x2, double y2)
		{
			brush.StartPoint = new Point(x1, y1);
			brush.EndPoint = new Point(x2, y2);
		}

		private static void AddStops(LinearGradientBrush brush, Color color1, double offset1, Color color2, double offset2)
		{
			brush.GradientStops.Add(new GradientStop(color1, offset1));
			brush.GradientStops.Add(new GradientStop(color2, offset2));
		}
	}
}
