/*
 * Builds a closed path for a gauge indicator: a clockwise large arc of radius Radius between two
 * angles picked by Placement, closed by a straight chord back to its start. CreateGeometry reads
 * Center, Radius and Placement afresh on each call.
 */
using System.Windows;
using System.Windows.Media;
using QuaneniaSoftware.Windows.Controls.Gauge;

internal class ArcIndicator : GeometryBase
{
    public ArcIndicator(Point centerPoint, double length) : this(centerPoint, length, AnchorPosition.Top) { }
    public ArcIndicator(Point centerPoint, double length, AnchorPosition placement) : base() { Center = centerPoint; Radius = length; Placement = placement; }

    public override Geometry CreateGeometry() {
        double degreesArcStart;
        double degreesArcEnd;
        // Each placement is the Top pair (160°, 20°) turned by a multiple of 90°. For example,
        // Left subtracts 90 to give 70° and 290°. The two ends are always 140° apart, so the large
        // arc spans 220°.
        switch (Placement) {
            case AnchorPosition.Left:
                degreesArcStart = 70.0;
                degreesArcEnd = 290.0;
                break;
            case AnchorPosition.Bottom:
                degreesArcStart = 340.0;
                degreesArcEnd = 200.0;
                break;
            case AnchorPosition.Right:
                degreesArcStart = 250.0;
                degreesArcEnd = 110.0;
                break;
            default:
                degreesArcStart = 160.0;
                degreesArcEnd = 20.0;
                break;
        }

        double radius = Radius;
        Size radiusSize = new Size(radius, radius);
        PathFigure figure = new PathFigure();
        figure.StartPoint = AlgorithmHelper.GetPointOnCircle(Center, radius, degreesArcStart);
        // Rotation 0, large-arc true and Clockwise make the arc take the long way between the two
        // points.
        figure.Segments.Add(new ArcSegment(AlgorithmHelper.GetPointOnCircle(Center, radius, degreesArcEnd), radiusSize, 0, true, SweepDirection.Clockwise, true));
        figure.Segments.Add(new LineSegment(figure.StartPoint, true));
        figure.IsClosed = true;
        PathGeometry geometry = new PathGeometry();
        geometry.Figures.Add(figure);
        return geometry;
    }

    public double Radius { get; set; }
    public Point Center { get; set; }
    public AnchorPosition Placement { get; set; }
}
