/*
 * Builds a toothed ring inside Bounds as a single closed path. The path alternates between the
 * outer circle and a circle Thickness smaller, so an even number of equal segments become raised
 * teeth and gaps. A Count of zero returns a plain ellipse filling Bounds.
 */
using System;
using System.Windows;
using System.Windows.Media;
using QuaneniaSoftware.Windows.Controls.Gauge;

internal class SegmentedRing : GeometryBase
{
    public SegmentedRing(Rect boundingRect, double thickness, int count) : base() { Bounds = boundingRect; Thickness = thickness; Count = count; }

    public override Geometry CreateGeometry() {
        Rect boundingRect = Bounds;
        int segmentCount = Count;
        if (0 == segmentCount)
            return new EllipseGeometry(boundingRect);
        // The loop consumes segments in pairs, so an odd Count is raised by one; for example, 3
        // becomes 4.
        if (segmentCount % 2 != 0)
            segmentCount++;

        // The radius comes from the shorter side, so in a non-square Bounds the ring stays a
        // circle centred in it.
        double radiusOuter = Math.Min(boundingRect.Width, boundingRect.Height) / 2.0;
        double radiusInner = radiusOuter - Thickness;
        Size sizeOuter = new Size(radiusOuter, radiusOuter);
        Size sizeInner = new Size(radiusInner, radiusInner);
        Point centerPoint = new Point(boundingRect.Left + boundingRect.Width / 2.0, boundingRect.Top + boundingRect.Height / 2.0);
        double degreesSegment = 360.0 / segmentCount;
        // Starting half a segment before 270° centres the first tooth on 270°.
        double degreesCurrent = 270.0 - degreesSegment / 2.0;
        PathFigure pathFigure = new PathFigure();
        pathFigure.StartPoint = AlgorithmHelper.GetPointOnCircle(centerPoint, radiusOuter, degreesCurrent);
        // Each pass draws a tooth along the outer circle, steps in, follows the inner circle
        // across the next segment and steps out. For example, Count 4 gives 90° segments from
        // 225°: teeth at 225–315 and 45–135, ending back at 225.
        for (int index = 0; index < segmentCount; index += 2) {
            degreesCurrent = AlgorithmHelper.NormalizeAngle(degreesCurrent + degreesSegment);
            // Large-arc is set only when a segment reaches 180°, which happens when there are two
            // segments.
            pathFigure.Segments.Add(new ArcSegment(AlgorithmHelper.GetPointOnCircle(centerPoint, radiusOuter, degreesCurrent), sizeOuter, 0.0, (degreesSegment >= 180.0), SweepDirection.Clockwise, true));
            pathFigure.Segments.Add(new LineSegment(AlgorithmHelper.GetPointOnCircle(centerPoint, radiusInner, degreesCurrent), true));
            degreesCurrent = AlgorithmHelper.NormalizeAngle(degreesCurrent + degreesSegment);
            pathFigure.Segments.Add(new ArcSegment(AlgorithmHelper.GetPointOnCircle(centerPoint, radiusInner, degreesCurrent), sizeInner, 0.0, (degreesSegment >= 180.0), SweepDirection.Clockwise, true));
            pathFigure.Segments.Add(new LineSegment(AlgorithmHelper.GetPointOnCircle(centerPoint, radiusOuter, degreesCurrent), true));
        }
        pathFigure.IsClosed = true;
        PathGeometry pathGeometry = new PathGeometry();
        pathGeometry.Figures.Add(pathFigure);
        return pathGeometry;
    }

    public double Thickness { get; set; }
    public int Count { get; set; }
    public Rect Bounds { get; set; }
}
