/*
 * Draws a straight map line as a two-point path. StartPoint and EndPoint are dependency
 * properties. A change to either redoes measure and render, and passes through
 * GeometryPropertyChanged to OnGeometryPropertyChanged. GenerateOutline adds the segment between
 * them to the inherited geometry geo. Clone copies a line for the caller to place.
 */
using System.Windows;
using System.Windows.Media;

namespace Velsatro.Map.Wpf
{
  /// <summary>
  /// A straight line from StartPoint to EndPoint, both relative to the line's own Left and Top.
  /// </summary>
  public class VelsatroMapLine : VelsatroMapObject
  {
    /// <summary>
    /// Both points default to (0,0), so a new line has zero length until its points are set.
    /// </summary>
    public static readonly DependencyProperty StartPointProperty = DependencyProperty
      .Register("StartPoint",
                typeof(Point),
                typeof(VelsatroMapLine),
                new FrameworkPropertyMetadata(
                  new Point(),
                  FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsRender,
                  new PropertyChangedCallback(GeometryPropertyChanged)));

    public static readonly DependencyProperty EndPointProperty = DependencyProperty
      .Register("EndPoint",
                typeof(Point),
                typeof(VelsatroMapLine),
                new FrameworkPropertyMetadata(
                  new Point(),
                  FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsRender,
                  new PropertyChangedCallback(GeometryPropertyChanged)));

    public Point StartPoint
    {
      get { return (Point)GetValue(StartPointProperty); }
      set { SetValue(StartPointProperty, value); }
    }

    public Point EndPoint
    {
      get { return (Point)GetValue(EndPointProperty); }
      set { SetValue(EndPointProperty, value); }
    }

    /// <summary>
    /// This is the callback of both point properties, both registered on this type, so o is a
    /// VelsatroMapLine here.
    /// </summary>
    private static void GeometryPropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
    {
      (o as VelsatroMapLine).OnGeometryPropertyChanged(e);
    }

    protected override void GenerateOutline()
    {
      // The base runs first, and the line figure is added to geo after whatever the base puts
      // there.
      base.GenerateOutline();
      // One open figure holding one stroked LineSegment: StartPoint (0,0) and EndPoint (40,10)
      // give a single stroke from the first point to the second.
      geo.Figures.Add(new PathFigure(StartPoint, new PathSegment[] { new LineSegment(EndPoint, true) }, false));
    }

    /// <summary>
    /// Copies the end points, the appearance, the size, IsOnMap and IsUnit. The copy's position is
    /// set by the caller.
    /// </summary>
    internal VelsatroMapLine Clone()
    {
      return new VelsatroMapLine
      {
        StartPoint = this.StartPoint,
        EndPoint = this.EndPoint,
        Rotation = this.Rotation,
        IsOnMap = this.IsOnMap,
        IsUnit = this.IsUnit,
        Background = this.Background,
        Border = this.Border,
        StrokeThickness = this.StrokeThickness,
        Height = this.Height,
        Width = this.Width
      };
    }
  }
}
