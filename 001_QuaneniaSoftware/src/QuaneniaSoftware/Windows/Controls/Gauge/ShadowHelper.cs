/*
 * Paints a geometry as a shadow: offset by a translation, optionally through an extra transform,
 * and filled with a vertical gradient of adjusted black. The shorter overloads forward with angle
 * 0 and no transform, and the pushes are undone in a finally so the context's stack stays
 * balanced.
 */
using System.Windows;
using System.Windows.Media;
using QuaneniaSoftware.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Gauge {
	internal static class ShadowHelper {
		public static void DrawShadow(DrawingContext drawingContext, Geometry geometry, double intDistanceX, double intDistanceY) => DrawAngledShadow(drawingContext, geometry, intDistanceX, intDistanceY, 0);
		public static void DrawAngledShadow(DrawingContext drawingContext, Geometry geometry, double intDistanceX, double intDistanceY, double intAngle) => DrawTransformedShadow(drawingContext, geometry, intDistanceX, intDistanceY, intAngle, null);
		public static void DrawTransformedShadow(DrawingContext drawingContext, Geometry geometry, double intDistanceX, double intDistanceY, double intAngle, Transform topTransform) {
			// A nonzero angle rescales the offsets by the point returned for radius 1 at angle
			// plus 45, with its Y scaling the X offset and its X scaling the Y offset.
			if (0 != intAngle) {
				Point pointShadowVector = AlgorithmHelper.GetPointOnCircle(new System.Windows.Point(0, 0), 1, intAngle + 45);
				intDistanceX = pointShadowVector.Y * intDistanceX;
				intDistanceY = pointShadowVector.X * intDistanceY;
			}

			// Pushed first, the translation applies after topTransform, so the geometry is
			// transformed and then shifted.
			drawingContext.PushTransform(new TranslateTransform(intDistanceX, intDistanceY));

			if (topTransform != null)
				drawingContext.PushTransform(topTransform);

			try {
				Brush shadowBrush = LinearGradientBrushExtension.CreateBrush(ColorHelper.AdjustColor(Colors.Black, 2f, 150), ColorHelper.AdjustColor(Colors.Black, 3f, 150), LinearGradientType.Vertical);
				if (shadowBrush.CanFreeze)
					shadowBrush.Freeze();

				drawingContext.DrawGeometry(shadowBrush, null, geometry);
			} finally {
				if (topTransform != null)
					drawingContext.Pop();

				drawingContext.Pop();
			}
		}
	}
}
