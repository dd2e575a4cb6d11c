/*
 * Builds a band of a ring between OuterRadius and OuterRadius minus Thickness, starting at
 * StartAngle and covering SweepAngle degrees. A sweep that normalizes to zero yields the whole
 * ring instead. The partial band is one closed path: outer arc forward, radial line in, inner arc
 * backward, radial line out.
 */
using System;
using System.Windows;
using System.Windows.Media;
using QuaneniaSoftware.Windows.Controls.Gauge;

internal class DonutArc : GeometryBase
{
    public DonutArc(Point centerPoint, double radiusOuter, double thickness, double startAngle, double sweepAngle) : base() { Center = centerPoint; OuterRadius = radiusOuter; Thickness = thickness; StartAngle = startAngle; SweepAngle = sweepAngle; }

    public override Geometry CreateGeometry() {
        double ringAngle = AlgorithmHelper.NormalizeAngle(SweepAngle);
        double radiusOuter = OuterRadius;
        // The inner radius is clamped at zero, so a Thickness larger than OuterRadius turns the
        // band into a pie slice. For example, outer 50 and thickness 10 give inner 40.
        double ringRadiusInner = Math.Max(radiusOuter - Thickness, 0.0);
        if (0.0 != ringAngle) {
            double ringAngleStart = AlgorithmHelper.NormalizeAngle(StartAngle);
            double ringAngleEnd = AlgorithmHelper.NormalizeAngle(ringAngleStart + ringAngle);
            Size sizeOuter = new Size(radiusOuter, radiusOuter);
            Size sizeInner = new Size(ringRadiusInner, ringRadiusInner);
            PathFigure pathFigure = new PathFigure();
            pathFigure.StartPoint = AlgorithmHelper.GetPointOnCircle(Center, radiusOuter, ringAngleStart);
            // Large-arc is set once the sweep reaches 180°, so a 270° sweep takes the long way
            // round. The inner arc runs Counterclockwise because it goes from the end angle back
            // to the start.
            pathFigure.Segments.Add(new ArcSegment(AlgorithmHelper.GetPointOnCircle(Center, radiusOuter, ringAngleEnd), sizeOuter, 0.0, (ringAngle >= 180.0), SweepDirection.Clockwise, true));
            pathFigure.Segments.Add(new LineSegment(AlgorithmHelper.GetPointOnCircle(Center, ringRadiusInner, ringAngleEnd), true));
            pathFigure.Segments.Add(new ArcSegment(AlgorithmHelper.GetPointOnCircle(Center, ringRadiusInner, ringAngleStart), sizeInner, 0.0, (ringAngle >= 180.0), SweepDirection.Counterclockwise, true));
            pathFigure.Segments.Add(new LineSegment(AlgorithmHelper.GetPointOnCircle(Center, radiusOuter, ringAngleStart), true));
            pathFigure.IsClosed = true;
            PathGeometry pathGeometry = new PathGeometry();
            pathGeometry.Figures.Add(pathFigure);
            return pathGeometry;
        } else {
            // A GeometryGroup's default FillRule is EvenOdd, so the two concentric ellipses fill
            // only the area between them and leave the centre hollow.
            GeometryGroup ringGeometry = new GeometryGroup();
            ringGeometry.Children.Add(new EllipseGeometry(Center, radiusOuter, radiusOuter));
            ringGeometry.Children.Add(new EllipseGeometry(Center, ringRadiusInner, ringRadiusInner));
            return ringGeometry;
        }
    }

    public Point Center { get; set; }
    public double OuterRadius { get; set; }
    public double Thickness { get; set; }
    public double StartAngle { get; set; }
    public double SweepAngle { get; set; }
}
