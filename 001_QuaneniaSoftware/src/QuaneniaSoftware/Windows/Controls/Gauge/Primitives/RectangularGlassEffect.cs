/*
 * Paints a glass overlay over the element's whole ActualWidth by ActualHeight area. The render
 * type is fixed at construction and picks a shape. That shape gets a translucent black fill and
 * then a vertical black-white-black gradient sheen, and two thin diagonal highlight stripes are
 * drawn across the top-right corner. The only state is the render type, so every render rebuilds
 * its brushes and geometry from the current size. The None type draws nothing, not even the
 * stripes.
 */
using QuaneniaSoftware.Windows.Media;
using System;
using System.Windows;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Gauge.Primitives;

internal class RectangularGlassEffect : GaugeElement
{
    static RectangularGlassEffect()
    {
        // Defaulting IsHitTestVisible to false for this type lets mouse input pass through the
        // overlay to the elements beneath it.
        UIElement.IsHitTestVisibleProperty.OverrideMetadata(typeof(RectangularGlassEffect), new FrameworkPropertyMetadata(false));
    }

    /// <summary>
    /// The render type is set once by the constructor and is read on every OnRender.
    /// </summary>
    private RectangularGlassType _renderType = RectangularGlassType.None;
    internal RectangularGlassEffect(RectangularGlassType renderType)
    {
        _renderType = renderType;
    }

    /// <summary>
    /// Renders the contents of a <see cref="T:System.Windows.Media.DrawingContext" />.
    /// </summary>
    /// <param name="drawingContext">The <see cref="System.Windows.Media.DrawingContext" /> to use for rendering.</param>
    protected override void OnRender(DrawingContext drawingContext)
    {
        if (drawingContext == null) throw new ArgumentNullException("drawingContext");

        // Returning here also skips base.OnRender.
        if (_renderType == RectangularGlassType.None)
            return;

        Geometry geometry = null;
        Rect bounds = new Rect(new Point(), new Size(ActualWidth, ActualHeight));
        // The corner size scales with the shorter side but never drops below 2. Example: 200x50
        // gives max(50 * 0.2, 2) = 10, so the rounded cases use a radius of 4. A 5x5 element is
        // clamped to 2, giving a radius of 0.8.
        double glassHeight = System.Math.Max(System.Math.Min(ActualWidth, ActualHeight) * 0.2, 2);
        // This gradient runs top to bottom: black at 0, brightening to white at 0.284, then fading
        // back to black at 1. The whole brush is at 30% opacity.
        LinearGradientBrush gradientBrush = new LinearGradientBrush();
        gradientBrush.StartPoint = new Point(0.5, 0);
        gradientBrush.EndPoint = new Point(0.5, 1);
        gradientBrush.GradientStops.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 1));
        gradientBrush.GradientStops.Add(new GradientStop(Color.FromArgb(255, 255, 255, 255), 0.284));
        gradientBrush.GradientStops.Add(new GradientStop(Color.FromArgb(255, 0, 0, 0), 0));
        gradientBrush.Opacity = 0.3;
        // The brush is frozen because it is not changed after this point and is shared by
        // whichever case draws.
        gradientBrush.Freeze();
        Rect bounds2 = new Rect(new Point(), new Size(ActualWidth, ActualHeight));
        double glassRadius;
        double roundSidesRadius;
        SolidColorBrush solidColorBrush;
        switch (_renderType)
        {
            case RectangularGlassType.ClippedRectangle:
                glassRadius = glassHeight * 0.4;
                solidColorBrush = new SolidColorBrush(Colors.Black);
                solidColorBrush.Opacity = 0.75;
                solidColorBrush.Freeze();
                // In this case the shape comes from RoundedBox objects and is turned into a
                // geometry through GeometryBase.GetGeometry.
                geometry = Geometry.Combine(GeometryBase.GetGeometry(new RoundedBox(bounds, glassRadius, glassRadius, true)), GeometryBase.GetGeometry(new RoundedBox(bounds2, glassRadius, glassRadius, true)), GeometryCombineMode.Exclude, null);
                drawingContext.DrawGeometry(solidColorBrush, null, geometry);

                geometry = GeometryBase.GetGeometry(new RoundedBox(bounds, glassRadius, glassRadius, true));
                drawingContext.DrawGeometry(gradientBrush, null, geometry);
                break;

            case RectangularGlassType.Rectangle:
                solidColorBrush = new SolidColorBrush(Colors.Black);
                solidColorBrush.Opacity = 0.75;
                solidColorBrush.Freeze();
                // This case uses sharp corners.
                geometry = Geometry.Combine(new RectangleGeometry(bounds), new RectangleGeometry(bounds2), GeometryCombineMode.Exclude, null);
                drawingContext.DrawGeometry(solidColorBrush, null, geometry);

                geometry = new RectangleGeometry(bounds);
                drawingContext.DrawGeometry(gradientBrush, null, geometry);
                break;

            case RectangularGlassType.RoundedRectangle:
                glassRadius = glassHeight * 0.4;
                solidColorBrush = new SolidColorBrush(Colors.Black);
                solidColorBrush.Opacity = 0.75;
                solidColorBrush.Freeze();
                // In this case both corner radii equal the scaled glass radius.
                geometry = Geometry.Combine(new RectangleGeometry(bounds, glassRadius, glassRadius), new RectangleGeometry(bounds2, glassRadius, glassRadius), GeometryCombineMode.Exclude, null);
                drawingContext.DrawGeometry(solidColorBrush, null, geometry);
                
                geometry = new RectangleGeometry(bounds, glassRadius, glassRadius);
                drawingContext.DrawGeometry(gradientBrush, null, geometry);
                break;

            case RectangularGlassType.RoundedSideRectangle:
                // Half the shorter side turns the short ends into full semicircles. Example:
                // 200x50 gives a radius of 25.
                roundSidesRadius = System.Math.Min(bounds.Height, bounds.Width) / 2;
                solidColorBrush = new SolidColorBrush(Colors.Black);
                solidColorBrush.Opacity = 0.75;
                solidColorBrush.Freeze();
                geometry = Geometry.Combine(new RectangleGeometry(bounds, roundSidesRadius, roundSidesRadius), new RectangleGeometry(bounds2, roundSidesRadius, roundSidesRadius), GeometryCombineMode.Exclude, null);
                drawingContext.DrawGeometry(solidColorBrush, null, geometry);
                geometry = new RectangleGeometry(bounds, roundSidesRadius, roundSidesRadius);
                drawingContext.DrawGeometry(gradientBrush, null, geometry);
                break;
            // Unknown render types draw no shape but still fall through to the stripes.
            default:
                break;
        }

        // Position of the two diagonal highlight stripes in the top-right corner
        double stripePosition = 0.25;
        // The rounded-side shape places its stripes farther from the corner.
        if (_renderType == RectangularGlassType.RoundedSideRectangle)
            stripePosition = 0.4;

        double stripeWidth;
        double stripeX;
        double stripeY;
        // Both branches set the stripe's horizontal and vertical offsets from the top-right corner
        // to stripePosition times the shorter side, so the stripe lies at 45 degrees. The stripe
        // thickness is 1.25% of the longer side.
        if (bounds.Height > bounds.Width)
        {
            stripeX = bounds.Right - bounds.Width * stripePosition;
            stripeY = bounds.Top + bounds.Height * stripePosition * bounds.Width / bounds.Height;
            stripeWidth = bounds.Height * 0.0125;
        }
        else
        {
            // Example for 200x50 with stripePosition 0.25: stripeX = 200 - 12.5 = 187.5, stripeY =
            // 12.5, stripeWidth = 2.5, stripeGap = 5, stripeTop = 5 and stripeRight = 195.
            stripeX = bounds.Right - bounds.Width * stripePosition * bounds.Height / bounds.Width;
            stripeY = bounds.Top + bounds.Height * stripePosition;
            stripeWidth = bounds.Width * 0.0125;
        }

        // The gap is twice the stripe thickness. It insets both stripes from the top and right
        // edges and separates the two stripes.
        double stripeGap = 2 * stripeWidth;
        double stripeTop = bounds.Top + stripeGap;
        double stripeRight = bounds.Right - stripeGap;

        // The first stripe is a four-sided band. It runs from the top edge inset to the right edge
        // inset and is stripeWidth thick on each end.
        PathFigure firstStripe = new PathFigure();
        firstStripe.StartPoint = new Point(stripeX, stripeTop);
        firstStripe.Segments.Add(new LineSegment(new Point(stripeRight, stripeY), true));
        firstStripe.Segments.Add(new LineSegment(new Point(stripeRight, stripeY + stripeWidth), true));
        firstStripe.Segments.Add(new LineSegment(new Point(stripeX - stripeWidth, stripeTop), true));
        firstStripe.Segments.Add(new LineSegment(firstStripe.StartPoint, true));
        firstStripe.IsClosed = true;

        // The second stripe is the same band moved stripeGap farther from the corner on both ends.
        PathFigure secondStripe = new PathFigure();
        secondStripe.StartPoint = new Point(stripeX - stripeGap, stripeTop);
        secondStripe.Segments.Add(new LineSegment(new Point(stripeRight, stripeY + stripeGap), true));
        secondStripe.Segments.Add(new LineSegment(new Point(stripeRight, stripeY + stripeGap + stripeWidth), true));
        secondStripe.Segments.Add(new LineSegment(new Point(stripeX - stripeGap - stripeWidth, stripeTop), true));
        secondStripe.Segments.Add(new LineSegment(secondStripe.StartPoint, true));
        secondStripe.IsClosed = true;

        Brush highlightBrush = LinearGradientBrushExtension.CreateBrush(ColorHelper.AdjustColor(Colors.White, 0f), ColorHelper.AdjustColor(Colors.White, 0.5f), LinearGradientType.BackwardDiagonal);
        highlightBrush.Opacity = 0.5;
        // Freeze throws on a brush that cannot be frozen, and this brush comes from a helper, so
        // CanFreeze is checked first.
        if (highlightBrush.CanFreeze)
            highlightBrush.Freeze();

        PathGeometry firstStripeGeometry = new PathGeometry();
        firstStripeGeometry.Figures.Add(firstStripe);
        // Both stripes are drawn with the same highlight brush, after the glass shape so that they
        // appear on top of it.
        drawingContext.DrawGeometry(highlightBrush, null, firstStripeGeometry);

        PathGeometry secondStripeGeometry = new PathGeometry();
        secondStripeGeometry.Figures.Add(secondStripe);
        drawingContext.DrawGeometry(highlightBrush, null, secondStripeGeometry);

        base.OnRender(drawingContext);
    }
}
