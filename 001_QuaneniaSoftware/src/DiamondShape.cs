/*
 * Draws a diamond whose four corners are the midpoints of the edges of Bounds, traced top, right,
 * bottom, left and closed back to the top.
 */
using System.Windows;
using System.Windows.Media;

internal class DiamondShape : GeometryBase
{
    private System.Windows.Rect rectBounds;

    /// <summary>
    /// With this constructor Bounds stays default(Rect), all zero, so the diamond collapses to a
    /// point until Bounds is set.
    /// </summary>
    public DiamondShape() { }
    public DiamondShape(Rect boundingRect) { Bounds = boundingRect; }

    public override Geometry CreateGeometry() {
        PathGeometry markGeometry = new PathGeometry();
        Rect boundingRect = Bounds;
        PathFigure pathFigure = new PathFigure();
        // For example, Bounds (0, 0, 20, 10) gives corners (10,0), (20,5), (10,10) and (0,5).
        pathFigure.StartPoint = new Point(boundingRect.Left + (boundingRect.Width / 2.0), boundingRect.Top);
        pathFigure.Segments.Add(new LineSegment(new Point(boundingRect.Right, boundingRect.Top + (boundingRect.Height / 2.0)), true));
        pathFigure.Segments.Add(new LineSegment(new Point(boundingRect.Left + (boundingRect.Width / 2.0), boundingRect.Bottom), true));
        pathFigure.Segments.Add(new LineSegment(new Point(boundingRect.Left, boundingRect.Top + (boundingRect.Height / 2.0)), true));
        pathFigure.Segments.Add(new LineSegment(pathFigure.StartPoint, true)); pathFigure.IsClosed = true;
        markGeometry.Figures.Add(pathFigure);
        return markGeometry;
    }

    public Rect Bounds {
        get { return rectBounds; }
        set { rectBounds = value; }
    }
}
