/*
 * Builds the sword outline as one closed polygon in the unit coordinates of a MarkerFrame made
 * from Bounds and Anchor, so the same outline serves every anchor side. The center-and-radius
 * constructor derives Bounds through MarkerFrame.GetBounds. CreateGeometry reads the properties
 * when it is called, so setting Bounds, Fill or Anchor afterwards affects only later geometries,
 * not one already returned.
 */
using QuaneniaSoftware.Windows.Controls.Gauge;
using System.Windows;
using System.Windows.Media;

/// <summary>
/// Sword marker: a bar whose last part narrows to a point on the side of Bounds named by Anchor; a
/// blunt sword has its point cut off.
/// </summary>
internal class SwordShape : GeometryBase
{
    private Rect rectBounds;
    private MarkerFill fill;
    private AnchorPosition anchor;

    public SwordShape(Rect bounds, MarkerFill fill, AnchorPosition anchor) { Bounds = bounds; Fill = fill; Anchor = anchor; }
    public SwordShape(Point center, double radius, MarkerFill fill, AnchorPosition anchor) : this(MarkerFrame.GetBounds(center, radius), fill, anchor) { }

    public override Geometry CreateGeometry()
    {
        MarkerFrame frame = new MarkerFrame(Bounds, Anchor);
        PathFigure pathFigure = new PathFigure();
        pathFigure.StartPoint = frame.Map(0, 0);
        // The straight body runs from 0 to 0.7 along the frame, so the last 30 percent of the
        // length is the tapered point.
        pathFigure.Segments.Add(new LineSegment(frame.Map(0.7, 0), true));
        // Blunt swaps the single tip at (1, 0.5) for a flat end from 0.3 to 0.7 across, 40 percent
        // of the width; any other Fill draws the sharp tip.
        if (Fill == MarkerFill.Blunt)
        {
            pathFigure.Segments.Add(new LineSegment(frame.Map(1, 0.3), true));
            pathFigure.Segments.Add(new LineSegment(frame.Map(1, 0.7), true));
        }
        else
            pathFigure.Segments.Add(new LineSegment(frame.Map(1, 0.5), true));
        pathFigure.Segments.Add(new LineSegment(frame.Map(0.7, 1), true));
        pathFigure.Segments.Add(new LineSegment(frame.Map(0, 1), true));
        // Closing draws the back edge from (0, 1) to the start at (0, 0).
        pathFigure.IsClosed = true;
        PathGeometry geometry = new PathGeometry();
        geometry.Figures.Add(pathFigure);
        return geometry;
    }

    public Rect Bounds { get { return rectBounds; } set { rectBounds = value; } }
    public MarkerFill Fill { get { return fill; } set { fill = value; } }
    public AnchorPosition Anchor { get { return anchor; } set { anchor = value; } }
}
