/*
 * Builds the triangle as one closed path in the unit coordinates of a MarkerFrame made from Bounds
 * and Anchor, its base on the frame's back edge from (0, 0) to (0, 1). The center-and-radius
 * constructor derives Bounds through MarkerFrame.GetBounds. Each CreateGeometry call builds a new
 * PathGeometry from the current property values.
 */
using QuaneniaSoftware.Windows.Controls.Gauge;
using System.Windows;
using System.Windows.Media;

/// <summary>
/// Triangle marker whose point lies on the side of Bounds named by Anchor; a blunt triangle has its
/// point cut off.
/// </summary>
internal class TriangleShape : GeometryBase
{
    private Rect rectBounds;
    private MarkerFill fill;
    private AnchorPosition anchor;

    public TriangleShape(Rect bounds, MarkerFill fill, AnchorPosition anchor) { Bounds = bounds; Fill = fill; Anchor = anchor; }
    public TriangleShape(Point center, double radius, MarkerFill fill, AnchorPosition anchor) : this(MarkerFrame.GetBounds(center, radius), fill, anchor) { }

    public override Geometry CreateGeometry()
    {
        MarkerFrame frame = new MarkerFrame(Bounds, Anchor);
        PathFigure pathFigure = new PathFigure();
        pathFigure.StartPoint = frame.Map(0, 0);
        // Blunt replaces the tip at (1, 0.5) with a flat end from 0.35 to 0.65 across, 30 percent
        // of the width; any other Fill draws the sharp tip.
        if (Fill == MarkerFill.Blunt)
        {
            pathFigure.Segments.Add(new LineSegment(frame.Map(1, 0.35), true));
            pathFigure.Segments.Add(new LineSegment(frame.Map(1, 0.65), true));
        }
        else
            pathFigure.Segments.Add(new LineSegment(frame.Map(1, 0.5), true));
        pathFigure.Segments.Add(new LineSegment(frame.Map(0, 1), true));
        // Closing draws the base back to (0, 0).
        pathFigure.IsClosed = true;
        PathGeometry geometry = new PathGeometry();
        geometry.Figures.Add(pathFigure);
        return geometry;
    }

    public Rect Bounds { get { return rectBounds; } set { rectBounds = value; } }
    public MarkerFill Fill { get { return fill; } set { fill = value; } }
    public AnchorPosition Anchor { get { return anchor; } set { anchor = value; } }
}
