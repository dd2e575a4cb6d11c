/*
 * Builds a closed gauge marker from two concentric arcs: an outer half circle of radius Radius and
 * an inner arc at a quarter of that radius, joined by two short straight lines. Placement turns
 * the shape in 90° steps, and CreateGeometry rebuilds it from Center, Radius and Placement on each
 * call.
 */
using System.Windows;
using System.Windows.Media;
using QuaneniaSoftware.Windows.Controls.Gauge;

internal class ArcMarker : GeometryBase
{
    public ArcMarker(Point centerPoint, double radius) : this(centerPoint, radius, AnchorPosition.Top) { }
    public ArcMarker(Point centerPoint, double radius, AnchorPosition placement) { Center = centerPoint; Radius = radius; Placement = placement; }

    public override Geometry CreateGeometry() {
        double radiusOuter = Radius;
        // The inner arc uses a quarter of the outer radius, so Radius 40 gives an inner radius of
        // 10.
        double radiusInner = radiusOuter / 4.0;
        double degreesArcStart;
        double degreesArcEnd;
        double degreesInnerStart;
        double degreesInnerEnd;
        Size sizeOuter, sizeInner;

        // The outer ends are 180° apart and the inner ends sit 10° inside them, 160° apart. Every
        // placement is the Top set (180/0, 10/170) shifted by a multiple of 90°; for example,
        // Right adds 90 to give 270/90 and 100/260.
        switch (Placement) {
            case AnchorPosition.Left:
                degreesArcStart = 90.0; degreesArcEnd = 270.0;
                degreesInnerStart = 280.0; degreesInnerEnd = 80.0;
                break;
            case AnchorPosition.Right:
                degreesArcStart = 270.0; degreesArcEnd = 90.0;
                degreesInnerStart = 100.0; degreesInnerEnd = 260.0;
                break;
            case AnchorPosition.Bottom:
                degreesArcStart = 0.0; degreesArcEnd = 180.0;
                degreesInnerStart = 190.0; degreesInnerEnd = 350.0;
                break;
            default:
                degreesArcStart = 180.0; degreesArcEnd = 0.0;
                degreesInnerStart = 10.0; degreesInnerEnd = 170.0;
                break;
        }

        sizeOuter = new Size(radiusOuter, radiusOuter);
        sizeInner = new Size(radiusInner, radiusInner);
        PathFigure markFigure = new PathFigure();
        markFigure.StartPoint = AlgorithmHelper.GetPointOnCircle(Center, radiusOuter, degreesArcStart);
        markFigure.Segments.Add(new ArcSegment(AlgorithmHelper.GetPointOnCircle(Center, radiusOuter, degreesArcEnd), sizeOuter, 0, true, SweepDirection.Clockwise, true));
        // From the outer end, the path steps in to the inner circle, runs the small (isLargeArc
        // false) 160° inner arc, then steps back out to the start.
        markFigure.Segments.Add(new LineSegment(AlgorithmHelper.GetPointOnCircle(Center, radiusInner, degreesInnerStart), true));
        markFigure.Segments.Add(new ArcSegment(AlgorithmHelper.GetPointOnCircle(Center, radiusInner, degreesInnerEnd), sizeInner, 0, false, SweepDirection.Clockwise, true));
        markFigure.Segments.Add(new LineSegment(markFigure.StartPoint, true));
        markFigure.IsClosed = true;
        PathGeometry markGeometry = new PathGeometry();
        markGeometry.Figures.Add(markFigure);
        return markGeometry;
    }

    public Point Center { get; set; }
    public AnchorPosition Placement { get; set; }
    
    public double Radius { get; set; }
}
