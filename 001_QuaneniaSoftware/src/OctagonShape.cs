/*
 * Draws an eight-sided shape by cutting each corner of Bounds at a third of its width and height,
 * traced from the left end of the top edge. The point-and-length constructor derives a square
 * Bounds around cornerPoint; the parameterless one leaves Bounds as default(Rect), all zero.
 */
using System;
using System.Windows;
using System.Windows.Media;
using QuaneniaSoftware.Windows.Controls.Gauge;

internal class OctagonShape : GeometryBase
{
    private System.Windows.Rect rectBounds;

    public OctagonShape() { }
    public OctagonShape(Point cornerPoint, double length) : base() {
        // The corners traced below sit at (w/2, w/6) from the centre, at an angle of atan(1/3),
        // about 18.43°, off the horizontal. The X of the point at that angle on a circle of radius
        // length is taken as half the side.
        Point vertex = AlgorithmHelper.GetPointOnCircle(new Point(0, 0), length, Math.Atan(1.0 / 3.0) * (180.0 / Math.PI));
        // vertex.X is used for both axes, so the box is a square centred on cornerPoint with side
        // 2·vertex.X.
        Bounds = new Rect(cornerPoint.X - vertex.X, cornerPoint.Y - vertex.X, vertex.X * 2.0, vertex.X * 2.0);
    }

    public override Geometry CreateGeometry() {
        PathGeometry markGeometry = new PathGeometry();
        Rect boundingRect = Bounds;
        PathFigure pathFigure = new PathFigure();
        // For example, Bounds (0, 0, 30, 30) gives (10,0), (20,0), (30,10), (30,20), (20,30),
        // (10,30), (0,20) and (0,10).
        pathFigure.StartPoint = new Point(boundingRect.Left + boundingRect.Width / 3.0, boundingRect.Top);
        pathFigure.Segments.Add(new LineSegment(new Point(boundingRect.Right - boundingRect.Width / 3.0, boundingRect.Top), true));
        pathFigure.Segments.Add(new LineSegment(new Point(boundingRect.Right, boundingRect.Top + boundingRect.Height / 3.0), true));
        pathFigure.Segments.Add(new LineSegment(new Point(boundingRect.Right, boundingRect.Bottom - boundingRect.Height / 3.0), true));
        pathFigure.Segments.Add(new LineSegment(new Point(boundingRect.Right - boundingRect.Width / 3.0, boundingRect.Bottom), true));
        pathFigure.Segments.Add(new LineSegment(new Point(boundingRect.Left + boundingRect.Width / 3.0, boundingRect.Bottom), true));
        pathFigure.Segments.Add(new LineSegment(new Point(boundingRect.Left, boundingRect.Bottom - boundingRect.Height / 3.0), true));
        pathFigure.Segments.Add(new LineSegment(new Point(boundingRect.Left, boundingRect.Top + boundingRect.Height / 3.0), true));
        pathFigure.Segments.Add(new LineSegment(pathFigure.StartPoint, true)); pathFigure.IsClosed = true;
        markGeometry.Figures.Add(pathFigure);
        return markGeometry;
    }

    public Rect Bounds { get { return rectBounds; } set { rectBounds = value; } }
}
