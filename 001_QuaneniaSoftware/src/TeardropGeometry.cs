using QuaneniaSoftware.Windows.Controls.Gauge;
using System;
using System.Windows;
using System.Windows.Media;

/// <summary>
/// Teardrop marker: a round end at the back of Bounds that narrows to a point on the side named by
/// Anchor.
/// </summary>
internal class TeardropGeometry : GeometryBase
{
    private Rect rectBounds;
    private AnchorPosition anchor;

    public TeardropGeometry(Rect bounds, AnchorPosition anchor) { Bounds = bounds; Anchor = anchor; }
    public TeardropGeometry(Point center, double radius, AnchorPosition anchor) : this(MarkerFrame.GetBounds(center, radius), anchor) { }

    public override Geometry CreateGeometry()
    {
        MarkerFrame frame = new MarkerFrame(Bounds, Anchor);
        double length = frame.Length;
        double width = frame.Width;
        if (length <= 0 || width <= 0)
            return Geometry.Empty;

        // The round end is as wide as the marker, or as long when the marker is short
        double radius = Math.Min(width, length) / 2;
        double along = radius / length;
        double across = radius / width;
        Point bulbCenter = frame.Map(along, 0.5);

        PathFigure pathFigure = new PathFigure();
        pathFigure.StartPoint = frame.Map(along, 0.5 - across);
        pathFigure.Segments.Add(new LineSegment(frame.Map(1, 0.5), true));
        pathFigure.Segments.Add(new LineSegment(frame.Map(along, 0.5 + across), true));
        pathFigure.IsClosed = true;
        PathGeometry point = new PathGeometry();
        point.Figures.Add(pathFigure);

        return new CombinedGeometry(GeometryCombineMode.Union, new EllipseGeometry(bulbCenter, radius, radius), point);
    }

    public Rect Bounds { get { return rectBounds; } set { rectBounds = value; } }
    public AnchorPosition Anchor { get { return anchor; } set { anchor = value; } }
}
