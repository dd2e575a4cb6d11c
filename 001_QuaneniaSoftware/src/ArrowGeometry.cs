/*
 * Builds a closed seven-point arrow outline that points toward one of four sides of a box. The
 * box's opposite corners are two points on a circle. The constructor turns the center and radius
 * into Bounds and stores Direction. CreateGeometry reads both properties on every call, so setting
 * either one later changes the next geometry produced. In each direction the head spans the box's
 * full cross-width over the first 40% of its length, and the shaft is the middle half of that
 * width.
 */
using QuaneniaSoftware.Windows.Controls.Gauge;
using System;
using System.Windows;
using System.Windows.Media;

internal class ArrowGeometry : GeometryBase
{
    private Rect boundingBox;
    private AnchorPosition direction;

    public ArrowGeometry(Point center, double outerRadius, AnchorPosition direction) : base()
    {
        // The helper's points at angles 225 and 45 on the circle of outerRadius become opposite
        // corners of the box.
        Point topLeft = AlgorithmHelper.GetPointOnCircle(center, outerRadius, 225);
        Point bottomRight = AlgorithmHelper.GetPointOnCircle(center, outerRadius, 45);
        // Rect(Point, Point) builds the smallest rectangle containing both points, so it does not
        // matter which corner comes first.
        this.Bounds = new Rect(topLeft, bottomRight);
        this.Direction = direction;
    }

    public override Geometry CreateGeometry()
    {
        PathFigure pf = new PathFigure();
        Rect bounds = this.Bounds;
        // Each case lists the outline in order: tip, head corner, inner shoulder, shaft end, shaft
        // end, inner shoulder, other head corner, then back to the tip.
        switch (this.Direction)
        {
            // Example with bounds (0,0)-(100,100): tip (50,0), head corners (100,40) and (0,40),
            // shaft from x 25 to 75 running from y 40 down to 100.
            case AnchorPosition.Top:
                pf.StartPoint = new Point(bounds.Left + bounds.Width / 2, bounds.Top);
                pf.Segments.Add(new LineSegment(new Point(bounds.Right, bounds.Top + 0.4 * bounds.Height), true));
                pf.Segments.Add(new LineSegment(new Point(bounds.Right - (bounds.Width / 4), bounds.Top + 0.4 * bounds.Height), true));
                pf.Segments.Add(new LineSegment(new Point(bounds.Right - (bounds.Width / 4), bounds.Bottom), true));
                pf.Segments.Add(new LineSegment(new Point(bounds.Left + (bounds.Width / 4), bounds.Bottom), true));
                pf.Segments.Add(new LineSegment(new Point(bounds.Left + (bounds.Width / 4), bounds.Top + 0.4 * bounds.Height), true));
                pf.Segments.Add(new LineSegment(new Point(bounds.Left, bounds.Top + 0.4 * bounds.Height), true));
                pf.Segments.Add(new LineSegment(pf.StartPoint, true));
                break;
            // This is the Top case rotated: the tip is at the middle of the left edge, the head
            // reaches 40% of the width, and the shaft spans the middle half of the height out to
            // the right edge.
            case AnchorPosition.Left:
                pf.StartPoint = new Point(bounds.Left, bounds.Top + (bounds.Height / 2));
                pf.Segments.Add(new LineSegment(new Point(bounds.Left + 0.4 * bounds.Width, bounds.Top), true));
                pf.Segments.Add(new LineSegment(new Point(bounds.Left + 0.4 * bounds.Width, bounds.Top + (bounds.Height / 4)), true));
                pf.Segments.Add(new LineSegment(new Point(bounds.Right, bounds.Top + (bounds.Height / 4)), true));
                pf.Segments.Add(new LineSegment(new Point(bounds.Right, bounds.Bottom - (bounds.Height / 4)), true));
                pf.Segments.Add(new LineSegment(new Point(bounds.Left + 0.4 * bounds.Width, bounds.Bottom - (bounds.Height / 4)), true));
                pf.Segments.Add(new LineSegment(new Point(bounds.Left + 0.4 * bounds.Width, bounds.Bottom), true));
                pf.Segments.Add(new LineSegment(pf.StartPoint, true));
                break;
            // This mirrors the Left case: the tip is at the middle of the right edge, and the
            // shaft runs back to the left edge.
            case AnchorPosition.Right:
                pf.StartPoint = new Point(bounds.Right, bounds.Top + (bounds.Height / 2));
                pf.Segments.Add(new LineSegment(new Point(bounds.Right - 0.4 * bounds.Width, bounds.Top), true));
                pf.Segments.Add(new LineSegment(new Point(bounds.Right - 0.4 * bounds.Width, bounds.Top + (bounds.Height / 4)), true));
                pf.Segments.Add(new LineSegment(new Point(bounds.Left, bounds.Top + (bounds.Height / 4)), true));
                pf.Segments.Add(new LineSegment(new Point(bounds.Left, bounds.Bottom - (bounds.Height / 4)), true));
                pf.Segments.Add(new LineSegment(new Point(bounds.Right - 0.4 * bounds.Width, bounds.Bottom - (bounds.Height / 4)), true));
                pf.Segments.Add(new LineSegment(new Point(bounds.Right - 0.4 * bounds.Width, bounds.Bottom), true));
                pf.Segments.Add(new LineSegment(pf.StartPoint, true));
                break;
            // This mirrors the Top case vertically: the tip is at the bottom centre, the head
            // rises to 60% of the height, and the shaft reaches the top edge.
            case AnchorPosition.Bottom:
                pf.StartPoint = new Point(bounds.Left + bounds.Width / 2, bounds.Bottom);
                pf.Segments.Add(new LineSegment(new Point(bounds.Left, bounds.Bottom - 0.4 * bounds.Height), true));
                pf.Segments.Add(new LineSegment(new Point(bounds.Left + (bounds.Width / 4), bounds.Bottom - 0.4 * bounds.Height), true));
                pf.Segments.Add(new LineSegment(new Point(bounds.Left + (bounds.Width / 4), bounds.Top), true));
                pf.Segments.Add(new LineSegment(new Point(bounds.Right - (bounds.Width / 4), bounds.Top), true));
                pf.Segments.Add(new LineSegment(new Point(bounds.Right - (bounds.Width / 4), bounds.Bottom - 0.4 * bounds.Height), true));
                pf.Segments.Add(new LineSegment(new Point(bounds.Right, bounds.Bottom - 0.4 * bounds.Height), true));
                pf.Segments.Add(new LineSegment(pf.StartPoint, true));
                break;
            // Any other Direction value leaves the figure with only its default start point and no
            // segments, so the geometry outlines nothing.
            default:
                break;
        }
        // The figure is returned as a single-figure PathGeometry that is created fresh on each
        // call.
        pf.IsClosed = true;
        PathGeometry geo = new PathGeometry();
        geo.Figures.Add(pf);
        return geo;
    }

    /// <summary>
    /// Gets or sets the bounding <see cref="System.Windows.Rect" />.
    /// </summary>
    public Rect Bounds
    {
        get => boundingBox;
        set => boundingBox = value;
    }

    /// <summary>
    /// Gets or sets the direction in which the arrow points.
    /// </summary>
    public AnchorPosition Direction
    {
        get => direction;
        set => direction = value;
    }
}
