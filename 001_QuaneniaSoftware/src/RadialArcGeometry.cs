using QuaneniaSoftware.Windows.Controls.Gauge;
using System.Windows;
using System.Windows.Media;

/// <summary>
/// Provides a mechanism for obtaining a <see cref="System.Windows.Media.Geometry" />
/// for a circular arc.
/// </summary>
internal class RadialArcGeometry : GeometryBase
{
    private Point center = new Point();
    private double endInnerRadius;
    private double endOuterRadius;
    private double innerRadius;
    private double outerRadius;
    private double startAngle;
    private double sweepAngle;

    /// <summary>
    /// Initializes a new instance of the <see cref="RadialArcGeometry" /> class.
    /// </summary>
    public RadialArcGeometry(Point center, double outerRadius, double innerRadius, double endOuterRadius, double endInnerRadius, double startAngle, double sweepAngle)
    {
        this.Center = center;
        this.OuterRadius = outerRadius;
        this.InnerRadius = innerRadius;
        this.EndOuterRadius = endOuterRadius;
        this.EndInnerRadius = endInnerRadius;
        this.StartAngle = startAngle;
        this.SweepAngle = sweepAngle;
    }

    /// <summary>
    /// Creates a <see cref="System.Windows.Media.Geometry" /> for the object.
    /// </summary>
    /// <returns>The <see cref="System.Windows.Media.Geometry" />.</returns>
    public override Geometry CreateGeometry()
    {
        double sweep = AlgorithmHelper.NormalizeAngle(this.SweepAngle);
        double outer = this.OuterRadius;
        double inner = this.InnerRadius;

        if (sweep == 0)
        {
            GeometryGroup geometrygrp = new GeometryGroup();
            geometrygrp.Children.Add(new EllipseGeometry(this.Center, outer, outer));
            geometrygrp.Children.Add(new EllipseGeometry(this.Center, inner, inner));
            return geometrygrp;
        }

        double endOuter = this.EndOuterRadius;
        double endInner = this.EndInnerRadius;
        double startAngleNormalized = AlgorithmHelper.NormalizeAngle(this.StartAngle);
        double finalAngle = AlgorithmHelper.NormalizeAngle(startAngleNormalized + sweep);
        PathFigure figure = new PathFigure();
        figure.StartPoint = AlgorithmHelper.GetPointOnCircle(this.Center, outer, startAngleNormalized);

        if (endOuter != outer)
        {
            // Outer edge tapers one degree at a time towards the end radius
            int steps = (int)sweep;
            double radiusStep = (endOuter - outer) / sweep;
            double radius = outer + radiusStep;
            for (int step = 1; step < steps - 1; step++)
            {
                figure.Segments.Add(new ArcSegment(AlgorithmHelper.GetPointOnCircle(this.Center, radius, startAngleNormalized + step), new Size(radius, radius), 0, false, SweepDirection.Clockwise, true));
                radius += radiusStep;
            }
            figure.Segments.Add(new ArcSegment(AlgorithmHelper.GetPointOnCircle(this.Center, endOuter, finalAngle), new Size(endOuter, endOuter), 0, false, SweepDirection.Clockwise, true));
        }
        else
        {
            figure.Segments.Add(new ArcSegment(AlgorithmHelper.GetPointOnCircle(this.Center, outer, finalAngle), new Size(outer, outer), 0, sweep >= 180, SweepDirection.Clockwise, true));
        }

        figure.Segments.Add(new LineSegment(AlgorithmHelper.GetPointOnCircle(this.Center, endInner, finalAngle), true));

        if (endInner != inner)
        {
            // Inner edge tapers one degree at a time back to the inner radius
            int steps = (int)sweep;
            double radiusStep = (inner - endInner) / sweep;
            double radius = endInner + radiusStep;
            for (int step = 1; step < steps - 1; step++)
            {
                figure.Segments.Add(new ArcSegment(AlgorithmHelper.GetPointOnCircle(this.Center, radius, finalAngle - step), new Size(radius, radius), 0, false, SweepDirection.Counterclockwise, true));
                radius += radiusStep;
            }
            figure.Segments.Add(new ArcSegment(AlgorithmHelper.GetPointOnCircle(this.Center, inner, startAngleNormalized), new Size(inner, inner), 0, false, SweepDirection.Counterclockwise, true));
        }
        else
        {
            figure.Segments.Add(new ArcSegment(AlgorithmHelper.GetPointOnCircle(this.Center, inner, startAngleNormalized), new Size(inner, inner), 0, sweep >= 180, SweepDirection.Counterclockwise, true));
        }

        figure.Segments.Add(new LineSegment(AlgorithmHelper.GetPointOnCircle(this.Center, outer, startAngleNormalized), true));
        figure.IsClosed = true;
        PathGeometry geo = new PathGeometry();
        geo.Figures.Add(figure);
        return geo;
    }

    /// <summary>
    /// Gets or sets the center of the arc.
    /// </summary>
    public Point Center
    {
        get => center;
        set => center = value;
    }

    /// <summary>
    /// Gets or sets the radius of the inner edge where the arc ends.
    /// </summary>
    public double EndInnerRadius
    {
        get => endInnerRadius;
        set => endInnerRadius = value;
    }

    /// <summary>
    /// Gets or sets the radius of the outer edge where the arc ends.
    /// </summary>
    public double EndOuterRadius
    {
        get => endOuterRadius;
        set => endOuterRadius = value;
    }

    /// <summary>
    /// Gets or sets the inner radius.
    /// </summary>
    public double InnerRadius
    {
        get => innerRadius;
        set => innerRadius = value;
    }

    /// <summary>
    /// Gets or sets the outer radius.
    /// </summary>
    public double OuterRadius
    {
        get => outerRadius;
        set => outerRadius = value;
    }

    /// <summary>
    /// Gets or sets the angle at which the arc starts.
    /// </summary>
    public double StartAngle
    {
        get => startAngle;
        set => startAngle = value;
    }

    /// <summary>
    /// Gets or sets the angle of the sweep of the arc.
    /// </summary>
    public double SweepAngle
    {
        get => sweepAngle;
        set => sweepAngle = value;
    }
}
