/*
 * Draws a translucent glass overlay on top of a circular gauge, shaped by the glass type fixed at
 * construction. OnRender resolves a center and radius from the element's actual size and the
 * shared CircularGaugeBase radius property. It then draws the shape for that type: a dark band or
 * ring at 75% opacity, with the enclosed area filled by a frozen radial tint at 30% opacity. For
 * every type except None, three white gradient gloss arcs follow at 30% opacity. The element opts
 * out of hit testing.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Gauge.Primitives
{
	/// <summary>
	/// Represents the glass effect for a circular gauge.
	/// </summary>
	internal class CircularGlassEffect : GaugeElement
	{
		/// <summary>
		/// Set only by the constructor; the default None makes OnRender draw nothing.
		/// </summary>
		private CircularGlassType glassType = CircularGlassType.None;
		
		/// <summary>
		/// Static constructor.
		/// </summary>
		static CircularGlassEffect()
		{
			// Overriding the metadata default to false means the overlay is not a hit-test target,
			// so pointer input reaches the elements beneath it.
			CircularGlassEffect.IsHitTestVisibleProperty.OverrideMetadata(typeof(CircularGlassEffect), new FrameworkPropertyMetadata(false));
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="CircularGlassEffect"/> class.
		/// </summary>
		/// <param name="glassType">A <see cref="CircularGlassType"/> value indicating the type of glass to apply.</param>
		internal CircularGlassEffect(CircularGlassType glassType)
			: base()
		{
			this.glassType = glassType;
		}

		/// <summary>
		/// Occurs when the render size of the component changes.
		/// </summary>
		/// <param name="drawingContext">The drawing context that is used to render the current tick.</param>
		protected override void OnRender(DrawingContext drawingContext)
		{
			if (drawingContext == null)
				throw new ArgumentNullException("drawingContext");

			// Returns before base.OnRender, so a None effect draws nothing at all.
			if (glassType == CircularGlassType.None)
				return;

			Geometry geometry = null;
			var center = new Point(this.ActualWidth / 2, this.ActualHeight / 2);
			// Radius is resolved against half the smaller side, so on a 200x100 element the
			// reference is 50 and a circle never exceeds the shorter dimension.
			var radius = this.Radius.GetPixels(Math.Min(this.ActualWidth / 2, this.ActualHeight / 2));

			// This tint is built once and shared by all four shapes below; freezing it makes it
			// unmodifiable during rendering.
			var ellipseBrushBack = new RadialGradientBrush();
			ellipseBrushBack.GradientOrigin = new Point(0.704, 0.2);
			ellipseBrushBack.GradientStops.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0.942));
			ellipseBrushBack.GradientStops.Add(new GradientStop(Color.FromArgb(255, 255, 248, 248), 0));
			ellipseBrushBack.Opacity = 0.3;

			if (ellipseBrushBack.CanFreeze) ellipseBrushBack.Freeze();

			// Negative so that Rect.Inflate shrinks rather than grows; with radius 100 this is -5,
			// turning a 200x200 box into 190x190.
			var inflate = -radius * 0.05;

			switch (glassType)
			{
				case CircularGlassType.Circular:
					var darkerBrush = new SolidColorBrush(Colors.Black);
					darkerBrush.Opacity = 0.75;
					if (darkerBrush.CanFreeze) darkerBrush.Freeze();

					// Create the back ring
					geometry = GeometryBase.GetGeometry(new DonutArc(center, radius, radius * 0.05, 0, 360));
					drawingContext.DrawGeometry(darkerBrush, null, geometry);

					// Create the front ellipse
					geometry = new EllipseGeometry(center, radius, radius);
					drawingContext.DrawGeometry(ellipseBrushBack, null, geometry);

					break;
				case CircularGlassType.CircularGear:
					var outerBounds = new Rect(center.X - radius, center.Y - radius, radius * 2, radius * 2);
					// Starts identical to outerBounds; because Rect is a struct, inflating this
					// copy leaves outerBounds unchanged.
					var innerBounds = new Rect(center.X - radius, center.Y - radius, radius * 2, radius * 2);
					innerBounds.Inflate(inflate, inflate);
					var gearBrush = new SolidColorBrush(Colors.Black);
					gearBrush.Opacity = 0.75;
					if (gearBrush.CanFreeze) gearBrush.Freeze();

					// Create the gear strip
					var gearShape = Geometry.Combine(GeometryBase.GetGeometry(new SegmentedRing(outerBounds, 5, 12)), GeometryBase.GetGeometry(new SegmentedRing(innerBounds, 5, 12)), GeometryCombineMode.Exclude, null);
					drawingContext.DrawGeometry(gearBrush, null, gearShape);
					// The inner ring is then filled with the shared tint, inside the dark band.
					geometry = GeometryBase.GetGeometry(new SegmentedRing(innerBounds, 5, 12));
					drawingContext.DrawGeometry(ellipseBrushBack, null, geometry);

					break;
				case CircularGlassType.Fan:
					// With radius 130, outerRadius is 10 and middleRadius is 130 - 6 = 124.
					var outerRadius = radius / 13;
					var middleRadius = radius - outerRadius * 0.6;
					var darkBrush = new SolidColorBrush(Colors.Black);
					darkBrush.Opacity = 0.75;
					if (darkBrush.CanFreeze) darkBrush.Freeze();

					// Create the middle strip
					var stripShape = Geometry.Combine(GeometryBase.GetGeometry(new ArcMarker(center, middleRadius)), GeometryBase.GetGeometry(new ArcMarker(center, middleRadius * 0.95)), GeometryCombineMode.Exclude, null);
					drawingContext.DrawGeometry(darkBrush, null, stripShape);
					geometry = GeometryBase.GetGeometry(new ArcMarker(center, middleRadius));
					drawingContext.DrawGeometry(ellipseBrushBack, null, geometry);

					break;
				case CircularGlassType.Semicircular:
					var semiBrush = new SolidColorBrush(Colors.Black);
					semiBrush.Opacity = 0.75;
					if (semiBrush.CanFreeze) semiBrush.Freeze();

					// Same band-then-fill pattern as the other shapes, using the full radius and
					// 95% of it.
					var semiShape = Geometry.Combine(GeometryBase.GetGeometry(new ArcIndicator(center, radius)), GeometryBase.GetGeometry(new ArcIndicator(center, radius * 0.95)), GeometryCombineMode.Exclude, null);
					drawingContext.DrawGeometry(semiBrush, null, semiShape);
					geometry = GeometryBase.GetGeometry(new ArcIndicator(center, radius));
					drawingContext.DrawGeometry(ellipseBrushBack, null, geometry);

					break;
			}

			//gloss effect
			switch (glassType)
			{
				case CircularGlassType.Circular:
				case CircularGlassType.CircularGear:
				case CircularGlassType.Fan:
				case CircularGlassType.Semicircular:
					// The three gloss arcs are drawn in sequence, each with a lighter white
					// gradient and a thinner band than the one before. They sit at 82–90% of the
					// radius, so they stay inside the shapes drawn above.
					var glossBrush = QuaneniaSoftware.Windows.Media.LinearGradientBrushExtension.CreateBrush(ColorHelper.AdjustColor(Colors.White, 0f), ColorHelper.AdjustColor(Colors.White, 0.5f), QuaneniaSoftware.Windows.Media.LinearGradientType.UpMiddle);
					glossBrush.Opacity = 0.3;
					if (glossBrush.CanFreeze) glossBrush.Freeze();

					geometry = GeometryBase.GetGeometry(new RadialArcGeometry(center, radius * 0.9, radius * 0.82, radius * 0.9, radius * 0.85, 293, 15));
					drawingContext.DrawGeometry(glossBrush, null, geometry);

					var glossBrushLighter = QuaneniaSoftware.Windows.Media.LinearGradientBrushExtension.CreateBrush(ColorHelper.AdjustColor(Colors.White, 0.5f), ColorHelper.AdjustColor(Colors.White, 0.7f), QuaneniaSoftware.Windows.Media.LinearGradientType.LeftMiddle);
					glossBrushLighter.Opacity = 0.3;
					if (glossBrushLighter.CanFreeze) glossBrushLighter.Freeze();

					geometry = GeometryBase.GetGeometry(new RadialArcGeometry(center, radius * 0.9, radius * 0.85, radius * 0.9, radius * 0.85, 310, 5));
					drawingContext.DrawGeometry(glossBrushLighter, null, geometry);

					var glossBrushLightest = QuaneniaSoftware.Windows.Media.LinearGradientBrushExtension.CreateBrush(ColorHelper.AdjustColor(Colors.White, 0.7f), ColorHelper.AdjustColor(Colors.White, 0.9f), QuaneniaSoftware.Windows.Media.LinearGradientType.LeftMiddle);
					glossBrushLightest.Opacity = 0.3;
					if (glossBrushLightest.CanFreeze) glossBrushLightest.Freeze();

					geometry = GeometryBase.GetGeometry(new RadialArcGeometry(center, radius * 0.9, radius * 0.87, radius * 0.9, radius * 0.87, 318, 3));
					drawingContext.DrawGeometry(glossBrushLightest, null, geometry);

					break;
			}
			// Called after the overlay, so anything the base class draws lands on top of the
			// glass.
			base.OnRender(drawingContext);
		}
		
		/// <summary>
		/// Read-only here; the value is whatever CircularGaugeBase.RadiusProperty resolves to on
		/// this element, and OnRender depends on it for every shape.
		/// </summary>
		protected Unit Radius
		{
			get { return (Unit)GetValue(CircularGaugeBase.RadiusProperty); }
		}
	}
}
