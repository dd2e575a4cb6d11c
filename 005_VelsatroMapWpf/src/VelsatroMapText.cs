using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Velsatro.Map.Wpf
{
  /// <summary>
  /// Text on the map: either free text, or the label of a map object named by LinkedMapObject. A
  /// label sits at its object's Left and Top plus OffsetLeft and OffsetTop.
  /// </summary>
  public class VelsatroMapText : TextBlock
  {
    public static readonly DependencyProperty IsSelectedProperty = DependencyProperty
      .Register("IsSelected",
                typeof(bool),
                typeof(VelsatroMapText),
                new FrameworkPropertyMetadata(
                  false,
                  new PropertyChangedCallback(VelsatroMapTextPropertyChanged)));

    /// <summary>
    /// Rotation is applied as a RenderTransform about the text's centre, so it does not change the
    /// text's layout box.
    /// </summary>
    public static readonly DependencyProperty RotationProperty = DependencyProperty
      .Register("Rotation",
                typeof(double),
                typeof(VelsatroMapText),
                new FrameworkPropertyMetadata(
                  0.0,
                  new PropertyChangedCallback(VelsatroMapTextPropertyChanged)));

    /// <summary>
    /// The same routed event as VelsatroMapObject.Selected, which is registered with this class as
    /// owner; registering "Selected" here again would throw.
    /// </summary>
    public event RoutedEventHandler Selected
    {
      add { AddHandler(VelsatroMapObject.SelectedEvent, value); }
      remove { RemoveHandler(VelsatroMapObject.SelectedEvent, value); }
    }

    private string _linkedmapobject = string.Empty;
    private Point _mouseoffset;

    public VelsatroMapText()
    {
      RenderTransformOrigin = new Point(0.5, 0.5);
    }

    public bool IsSelected
    {
      get { return (bool)GetValue(IsSelectedProperty); }
      set { SetCurrentValue(IsSelectedProperty, value); }
    }

    /// <summary>
    /// Name of the map object this text labels; empty for free text.
    /// </summary>
    public string LinkedMapObject
    {
      get { return _linkedmapobject; }
      set { _linkedmapobject = value; }
    }

    public double OffsetLeft { get; set; }

    public double OffsetTop { get; set; }

    public double Rotation
    {
      get { return (double)GetValue(RotationProperty); }
      set { SetValue(RotationProperty, value); }
    }

    /// <summary>
    /// Selected is raised on every change, including deselection.
    /// </summary>
    private static void VelsatroMapTextPropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs args)
    {
      VelsatroMapText txt = o as VelsatroMapText;
      switch (args.Property.Name)
      {
        case "IsSelected":
          txt.RaiseEvent(new RoutedEventArgs(VelsatroMapObject.SelectedEvent, txt));
          break;
        case "Rotation":
          txt.RenderTransform = new RotateTransform((double)args.NewValue);
          break;
      }
    }

    /// <summary>
    /// Copies the text, its look and its offsets, but not its name, position or link, so a copy is
    /// free text.
    /// </summary>
    internal VelsatroMapText Clone()
    {
      return new VelsatroMapText
      {
        Text = this.Text,
        Rotation = this.Rotation,
        Background = this.Background,
        Foreground = this.Foreground,
        FontFamily = this.FontFamily,
        FontSize = this.FontSize,
        FontStyle = this.FontStyle,
        FontWeight = this.FontWeight,
        OffsetLeft = this.OffsetLeft,
        OffsetTop = this.OffsetTop
      };
    }

    /// <summary>
    /// Free text takes the mouse in Design mode, to be selected and moved, and lets clicks pass in
    /// Display mode. The other modes change nothing.
    /// </summary>
    internal void SetupForMapMode(MapMode mode)
    {
      switch (mode)
      {
        case MapMode.Design:
          IsHitTestVisible = true;
          break;
        case MapMode.Display:
          IsHitTestVisible = false;
          break;
      }
    }

    internal void UpdateOffsetValues(double offsetLeft, double offsetTop)
    {
      OffsetLeft = offsetLeft;
      OffsetTop = offsetTop;
    }

    /// <summary>
    /// Each coordinate is NaN while Canvas.Left or Canvas.Top is unset.
    /// </summary>
    internal Point GetPosition()
    {
      return new Point(Canvas.GetLeft(this), Canvas.GetTop(this));
    }

    /// <summary>
    /// In design mode a press selects the text and starts a drag; the grip offset is kept as for
    /// map objects.
    /// </summary>
    protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
    {
      VelsatroMapPage mapPage = VelsatroMapObject.GetMapPage(this);
      if (mapPage != null && mapPage.Mode == MapMode.Design)
      {
        Point clicked = e.GetPosition(mapPage);
        Point xy = GetPosition();
        IsSelected = true;
        _mouseoffset = new Point(clicked.X - xy.X, clicked.Y - xy.Y);
        CaptureMouse();
        e.Handled = true;
      }
      base.OnMouseLeftButtonDown(e);
    }

    /// <summary>
    /// A drag moves the text and its offsets by the same amount, so a label keeps its new place
    /// next to its object.
    /// </summary>
    protected override void OnMouseMove(MouseEventArgs e)
    {
      if (IsMouseCaptured)
      {
        VelsatroMapPage mapPage = VelsatroMapObject.GetMapPage(this);
        Point currentpos = e.GetPosition(mapPage);
        currentpos.Offset(-_mouseoffset.X, -_mouseoffset.Y);
        Point xy = GetPosition();
        UpdateOffsetValues(OffsetLeft + currentpos.X - xy.X, OffsetTop + currentpos.Y - xy.Y);
        Canvas.SetLeft(this, currentpos.X);
        Canvas.SetTop(this, currentpos.Y);
        mapPage.IsDirty = true;
        e.Handled = true;
      }
      base.OnMouseMove(e);
    }

    protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
    {
      if (IsMouseCaptured)
      {
        ReleaseMouseCapture();
        e.Handled = true;
      }
      base.OnMouseLeftButtonUp(e);
    }
  }
}
