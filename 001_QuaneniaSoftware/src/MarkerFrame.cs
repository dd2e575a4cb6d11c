using QuaneniaSoftware.Windows.Controls.Gauge;
using System.Windows;

/// <summary>
/// Maps marker coordinates to a bounding rectangle. A marker is described lying along its axis:
/// "along" runs from the back of the marker (0) to its point (1), "across" from one side (0) to the
/// other (1). The point lies on the side of the rectangle named by the anchor.
/// </summary>
internal struct MarkerFrame
{
    private readonly Rect bounds;
    private readonly AnchorPosition anchor;

    public MarkerFrame(Rect bounds, AnchorPosition anchor)
    {
        this.bounds = bounds;
        this.anchor = anchor;
    }

    /// <summary>
    /// Gets the square inscribed in the circle of the given radius around the center, as the
    /// center-and-radius shapes use.
    /// </summary>
    public static Rect GetBounds(Point center, double radius)
    {
        Point topLeft = AlgorithmHelper.GetPointOnCircle(center, radius, 225);
        Point bottomRight = AlgorithmHelper.GetPointOnCircle(center, radius, 45);
        return new Rect(topLeft, bottomRight);
    }

    /// <summary>Gets the length of the rectangle along the marker's axis.</summary>
    public double Length
    {
        get { return (this.anchor == AnchorPosition.Left || this.anchor == AnchorPosition.Right) ? this.bounds.Width : this.bounds.Height; }
    }

    /// <summary>Gets the width of the rectangle across the marker's axis.</summary>
    public double Width
    {
        get { return (this.anchor == AnchorPosition.Left || this.anchor == AnchorPosition.Right) ? this.bounds.Height : this.bounds.Width; }
    }

    /// <summary>Maps a point given as fractions along and across the marker.</summary>
    public Point Map(double along, double across)
    {
        switch (this.anchor)
        {
            case AnchorPosition.Left:
                return new Point(this.bounds.Right - along * this.bounds.Width, this.bounds.Top + across * this.bounds.Height);
            case AnchorPosition.Top:
                return new Point(this.bounds.Left + across * this.bounds.Width, this.bounds.Bottom - along * this.bounds.Height);
            case AnchorPosition.Bottom:
                return new Point(this.bounds.Left + across * this.bounds.Width, this.bounds.Top + along * this.bounds.Height);
            default:
                return new Point(this.bounds.Left + along * this.bounds.Width, this.bounds.Top + across * this.bounds.Height);
        }
    }
}
