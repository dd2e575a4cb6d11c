/*
 * Builds a box whose corners are shaped by CornerWidth and CornerHeight. When IsRounded is true it
 * traces its own path with four corner arcs; otherwise it returns a RectangleGeometry with those
 * radii. Bounds comes either straight from a Rect or, in the second constructor, from a circle.
 */
using System.Windows;
using System.Windows.Media;
using QuaneniaSoftware.Windows.Controls.Gauge;

internal class RoundedBox : GeometryBase
{
    public RoundedBox(Rect boundingRect, double radiusX, double radiusY, bool round) : base() { Bounds = boundingRect; CornerWidth = radiusX; CornerHeight = radiusY; IsRounded = round; }
    public RoundedBox(Point centerPoint, double radius, double radiusX, double radiusY, bool round) : base() {
        // The points at 225° and 45° are opposite ends of a diameter, and Rect(Point, Point) spans
        // the box between them in whichever order they fall. For radius 10 this gives a square of
        // side about 14.14 (10·√2) inscribed in that circle.
        Point topLeft = AlgorithmHelper.GetPointOnCircle(centerPoint, radius, 225.0);
        Point bottomRight = AlgorithmHelper.GetPointOnCircle(centerPoint, radius, 45.0);
        Bounds = new Rect(topLeft, bottomRight);
        CornerWidth = radiusX; CornerHeight = radiusY; IsRounded = round;
    }

    public override Geometry CreateGeometry() {
        if (IsRounded) {
            double radiusX = this.CornerWidth;
            double radiusY = this.CornerHeight;
            System.Windows.Rect boundingRect = this.Bounds;
            // One Size serves all four arcs, so every corner gets the same radiusX by radiusY.
            System.Windows.Size sizeScaled = new System.Windows.Size(radiusX, radiusY);
            PathFigure figure = new PathFigure();
            figure.StartPoint = new Point(boundingRect.Left + radiusX, boundingRect.Top);
            figure.Segments.Add(new LineSegment(new Point(boundingRect.Right - radiusX, boundingRect.Top), true));
            // Each corner arc sweeps Counterclockwise. On WPF's downward y-axis this bows the
            // corner in toward the box's corner point, unlike the outward corners that
            // RectangleGeometry draws in the other branch.
            figure.Segments.Add(new ArcSegment(new Point(boundingRect.Right, boundingRect.Top + radiusY), sizeScaled, 0.0, false, SweepDirection.Counterclockwise, true));
            figure.Segments.Add(new LineSegment(new Point(boundingRect.Right, boundingRect.Bottom - radiusY), true));
            figure.Segments.Add(new ArcSegment(new Point(boundingRect.Right - radiusX, boundingRect.Bottom), sizeScaled, 0.0, false, SweepDirection.Counterclockwise, true));
            figure.Segments.Add(new LineSegment(new Point(boundingRect.Left + radiusX, boundingRect.Bottom), true));
            figure.Segments.Add(new ArcSegment(new Point(boundingRect.Left, boundingRect.Bottom - radiusY), sizeScaled, 0.0, false, SweepDirection.Counterclockwise, true));
            figure.Segments.Add(new LineSegment(new Point(boundingRect.Left, boundingRect.Top + radiusY), true));
            figure.Segments.Add(new ArcSegment(new Point(boundingRect.Left + radiusX, boundingRect.Top), sizeScaled, 0.0, false, SweepDirection.Counterclockwise, true));
            figure.IsClosed = true;
            PathGeometry geometry = new PathGeometry();
            geometry.Figures.Add(figure);
            return geometry;
        } else {
            // The same CornerWidth and CornerHeight become the RectangleGeometry radii, so zero
            // values give square corners.
            return new RectangleGeometry(Bounds, CornerWidth, CornerHeight);
        }
    }

    public bool IsRounded { get; set; }
    public Rect Bounds { get; set; }
    public double CornerWidth { get; set; }
    public double CornerHeight { get; set; }
}
