/*
 * Base WPF shape for map items: it draws the PathGeometry held in geo, which subclasses rebuild in
 * GenerateOutline, and keeps a separate label element in step with its name, text, rotation and
 * z-order. Property changes go through one static callback that dispatches by property name to
 * brush, text, rotation and visibility updates. In design mode the mouse handlers run in a fixed
 * order: preview down records selection state and the click offset, down captures the mouse, move
 * drags the object and marks the page dirty, preview up settles selection, and up releases
 * capture.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Velsatro.Map.Wpf
{
  /// <summary>
  /// Shape whose outline is the PathGeometry in geo, rebuilt by subclasses. Its label is a separate
  /// VelsatroMapText element whose z-order is set next to the shape's.
  /// </summary>
  public class VelsatroMapObject : Shape
  {
    public static readonly RoutedEvent SelectedEvent = EventManager.RegisterRoutedEvent("Selected", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(VelsatroMapText));

    public static readonly DependencyProperty BackgroundProperty = DependencyProperty
      .Register("Background", 
                typeof(Brush), 
                typeof(VelsatroMapObject),
                new FrameworkPropertyMetadata(
                  Brushes.LightGray,
                  FrameworkPropertyMetadataOptions.AffectsRender,
                  new PropertyChangedCallback(VelsatroMapObjectPropertyChanged)));
    
    public static readonly DependencyProperty BorderProperty = DependencyProperty
      .Register("Border", 
                typeof(Brush), 
                typeof(VelsatroMapObject),
                new FrameworkPropertyMetadata(
                  Brushes.Black,
                  FrameworkPropertyMetadataOptions.AffectsRender,
                  new PropertyChangedCallback(VelsatroMapObjectPropertyChanged)));

    /// <summary>
    /// NaN until set; VelsatroMapGroup adds these offsets to the child's outline position. No case
    /// in the change callback handles them.
    /// </summary>
    public static readonly DependencyProperty GroupOffsetLeftProperty = DependencyProperty
      .Register("GroupOffsetLeft", 
                typeof(double), 
                typeof(VelsatroMapObject),
                new FrameworkPropertyMetadata(Double.NaN,
                  new PropertyChangedCallback(VelsatroMapObjectPropertyChanged)));
    
    public static readonly DependencyProperty GroupOffsetTopProperty = DependencyProperty
      .Register("GroupOffsetTop", 
                typeof(double), 
                typeof(VelsatroMapObject),
                new FrameworkPropertyMetadata(Double.NaN,
                  new PropertyChangedCallback(VelsatroMapObjectPropertyChanged)));
    
    public static readonly DependencyProperty HighlightProperty = DependencyProperty
      .Register("Highlight", 
                typeof(bool), typeof(VelsatroMapObject),
                new FrameworkPropertyMetadata(
                  false,
                  FrameworkPropertyMetadataOptions.AffectsRender,
                  new PropertyChangedCallback(VelsatroMapObjectPropertyChanged)));
    
    public static readonly DependencyProperty IsOnMapProperty = DependencyProperty
      .Register("IsOnMap", 
                typeof(bool), 
                typeof(VelsatroMapObject),
                new FrameworkPropertyMetadata(
                  false,
                  FrameworkPropertyMetadataOptions.AffectsMeasure 
                  | FrameworkPropertyMetadataOptions.AffectsArrange 
                  | FrameworkPropertyMetadataOptions.AffectsParentMeasure 
                  | FrameworkPropertyMetadataOptions.AffectsParentArrange 
                  | FrameworkPropertyMetadataOptions.AffectsRender,
                  new PropertyChangedCallback(VelsatroMapObjectPropertyChanged)));
    
    public static readonly DependencyProperty IsSelectedProperty = DependencyProperty
      .Register("IsSelected",
                typeof(bool), 
                typeof(VelsatroMapObject),
                new FrameworkPropertyMetadata(
                  false,
                  FrameworkPropertyMetadataOptions.AffectsRender,
                  new PropertyChangedCallback(VelsatroMapObjectPropertyChanged)));
    
    public static readonly DependencyProperty IsUnitProperty = DependencyProperty
      .Register("IsUnit", 
                typeof(bool), 
                typeof(VelsatroMapObject),
                new FrameworkPropertyMetadata(
                  false,
                  new PropertyChangedCallback(VelsatroMapObjectPropertyChanged)));
    
    /// <summary>
    /// The callback matches the registered name "ObjectText", not the field name, so renaming the
    /// registration stops label text updates.
    /// </summary>
    public static readonly DependencyProperty ObjTextProperty = DependencyProperty
      .Register("ObjectText", 
                typeof(string), 
                typeof(VelsatroMapObject),
                new FrameworkPropertyMetadata(
                  String.Empty,
                  FrameworkPropertyMetadataOptions.AffectsRender,
                  new PropertyChangedCallback(VelsatroMapObjectPropertyChanged)));

    public static readonly DependencyProperty RotationProperty = DependencyProperty
      .Register("Rotation",
                typeof(double), 
                typeof(VelsatroMapObject),
                new FrameworkPropertyMetadata(
                  0.0,
                  FrameworkPropertyMetadataOptions.AffectsMeasure 
                  | FrameworkPropertyMetadataOptions.AffectsArrange 
                  | FrameworkPropertyMetadataOptions.AffectsRender,
                  new PropertyChangedCallback(VelsatroMapObjectPropertyChanged)));
    
    public event RoutedEventHandler Selected
    {
      add { AddHandler(SelectedEvent, value); }
      remove { RemoveHandler(SelectedEvent, value); }
    }

    private void RaiseSelectedEvent()
    {
      RoutedEventArgs args = new RoutedEventArgs(VelsatroMapObject.SelectedEvent, this);
      RaiseEvent(args);
    }
    
    /// <summary>
    /// Outline drawn by the shape; GenerateOutline clears it and overrides add figures before
    /// DefiningGeometry returns it.
    /// </summary>
    protected PathGeometry geo = new PathGeometry();
    /// <summary>
    /// Applied as LayoutTransform in the constructor and reused by GetOutline, so one angle rotates
    /// both the drawn shape and the outlines taken from it.
    /// </summary>
    protected RotateTransform rot = new RotateTransform();
    /// <summary>
    /// Label exposed through LinkedTextBlock; its text, rotation, hit testing and z-order are
    /// driven from this class.
    /// </summary>
    protected VelsatroMapText txt = new VelsatroMapText();
    /// <summary>
    /// True when the current press already selected the object or a drag moved it; the button-up
    /// handler then leaves the selection alone instead of toggling it.
    /// </summary>
    protected bool _keepselected = false;
    /// <summary>
    /// Click point minus the object's top-left corner, in page coordinates, recorded on button down
    /// and subtracted while dragging.
    /// </summary>
    protected Nullable<Point> _mouseoffset = null;

    public VelsatroMapObject()
    {
      LayoutTransform = rot;
      ClipToBounds = false;
    }

    #region propertyaccessors
    public Brush Background
    {
      get { return (Brush)GetValue(BackgroundProperty); }
      set { SetValue(BackgroundProperty, value); }
    }
    
    public Brush Border
    {
      get { return (Brush)GetValue(BorderProperty); }
      set { SetValue(BorderProperty, value); }
    }
    
    public double GroupOffsetLeft
    {
      get { return (double)GetValue(GroupOffsetLeftProperty); }
      set { SetValue(GroupOffsetLeftProperty, value); }
    }
    
    public double GroupOffsetTop
    {
      get { return (double)GetValue(GroupOffsetTopProperty); }
      set { SetValue(GroupOffsetTopProperty, value); }
    }
    
    public bool Highlight
    {
      get { return (bool)GetValue(HighlightProperty); }
      set { SetValue(HighlightProperty, value); }
    }

    public bool IsOnMap
    {
      get { return (bool)GetValue(IsOnMapProperty); }
      set { SetValue(IsOnMapProperty, value); }
    }

    public bool IsSelected
    {
      get { return (bool)GetValue(IsSelectedProperty); }
      // SetCurrentValue changes the value without replacing a binding or style value set on the
      // property.
      set { SetCurrentValue(IsSelectedProperty, value); }
    }
    
    public bool IsUnit
    {
      get { return (bool)GetValue(IsUnitProperty); }
      set { SetCurrentValue(IsUnitProperty, value); }
    }
    
    public string ObjectText
    {
      get { return (string)GetValue(ObjTextProperty); }
      set { SetValue(ObjTextProperty, value); }
    }

    /// <summary>
    /// Setting 450 stores 90 and setting -370 stores -10; the C# remainder keeps the sign of the
    /// input.
    /// </summary>
    public double Rotation
    {
      get { return (double)GetValue(RotationProperty); }
      // Restrict rotation to the range (-360, +360)
      set { SetValue(RotationProperty, value % 360.0); }
    }
    #endregion

    /// <summary>
    /// Runs for every property registered with it and dispatches by property name; GroupOffsetLeft,
    /// GroupOffsetTop and IsUnit fall through with no action.
    /// </summary>
    private static void VelsatroMapObjectPropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs args)
    {
      if (o != null && o is VelsatroMapObject)
      {
        switch (args.Property.Name)
        {
          // Off means Hidden rather than Collapsed, so a hidden object keeps its layout space.
          case "IsOnMap":
            (o as VelsatroMapObject).Visibility = (bool)args.NewValue ? Visibility.Visible : Visibility.Hidden;
            break;
          // Selected is raised on every change, including deselection, before the brushes are
          // updated.
          case "IsSelected":
            (o as VelsatroMapObject).RaiseSelectedEvent();
            (o as VelsatroMapObject).SetBrushes(args);
            break;
          case "Highlight":
          case "Background":
          case "Border":
            (o as VelsatroMapObject).SetBrushes(args);
            break;
          case "ObjectText":
            (o as VelsatroMapObject).OnObjectTextChanged(args);
            break;
          case "Rotation":
            (o as VelsatroMapObject).OnRotationPropertyChanged(args);
            break;
        }
      }
    }

    /// <summary>
    /// Rebuilds geo through the virtual GenerateOutline, then requests a new measure so the shape's
    /// size follows the new outline.
    /// </summary>
    protected virtual void OnGeometryPropertyChanged(DependencyPropertyChangedEventArgs args)
    {
      GenerateOutline();
      InvalidateMeasure();
    }
    
    protected virtual void OnObjectTextChanged(DependencyPropertyChangedEventArgs args)
    {
      txt.Text = Convert.ToString(args.NewValue);
    }

    protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
    {
      base.OnPropertyChanged(e);

      switch (e.Property.Name)
      {
        case "Name":
          // The label records its object's Name, trimmed, and starts out ignoring clicks so they
          // reach the shape.
          txt.LinkedMapObject = e.NewValue.ToString().Trim();
          txt.IsHitTestVisible = false;
          break;
        default:
          // Moving the object on its canvas makes the owning page measure again, if the object
          // sits in one.
          if (e.Property == Canvas.LeftProperty || e.Property == Canvas.TopProperty)
          {
            if (GetMapPage(this) != null)
              GetMapPage(this).InvalidateMeasure();
          }
          break;
      }
    }

    protected virtual void OnRotationPropertyChanged(DependencyPropertyChangedEventArgs args)
    {
      // The pivot is the centre of the current ActualWidth and ActualHeight; before layout these
      // are 0, so the pivot is the top-left corner.
      rot.Angle = (double)(args.NewValue ?? 0.0);
      rot.CenterX = ActualWidth / 2.0;
      rot.CenterY = ActualHeight / 2.0;
      txt.Rotation = rot.Angle;
    }

    protected override Geometry DefiningGeometry
    {
      get
      {
        return geo;
      }
    }

    public VelsatroMapText LinkedTextBlock
    {
      get { return txt; }
    }

    /// <summary>
    /// Height is stored at ten times this value: ObjectHeight 4.5 sets Height to 45, and a Height
    /// of 45 reads back as 4.5.
    /// </summary>
    public double ObjectHeight
    { 
      get { return Height / 10.0; }
      set { Height = value * 10.0; }
    }

    public double ObjectWidth
    {
      get { return Width / 10.0; }
      set { Width = value * 10.0; }
    }

    /// <summary>
    /// Appends a checkable Reposition Text item, a separator and the two z-order items to the
    /// existing menu or to a new one; checking the first item lets the label take mouse input.
    /// </summary>
    internal virtual void AddDesignContextMenu()
    {
      if (ContextMenu == null)
        ContextMenu = new ContextMenu();
      MenuItem start = new MenuItem() { Header = "Reposition Text", IsCheckable = true };
      start.Checked += new RoutedEventHandler(Reposition_Checked);
      start.Unchecked += new RoutedEventHandler(Reposition_Unchecked);
      MenuItem bringToFront = new MenuItem() { Header = "Bring To Front" };
      MenuItem sendToBack = new MenuItem() { Header = "Send To Back" };
      bringToFront.Click += new RoutedEventHandler(Bring2Front_Clicked);
      sendToBack.Click += new RoutedEventHandler(Send2Back_Clicked);
      ContextMenu.Items.Add(start);
      ContextMenu.Items.Add(new Separator());
      ContextMenu.Items.Add(bringToFront);
      ContextMenu.Items.Add(sendToBack);
    }

    private void Reposition_Checked(object sender, RoutedEventArgs e)
    {
      txt.IsHitTestVisible = true;
    }
    
    private void Reposition_Unchecked(object sender, RoutedEventArgs e)
    {
      txt.IsHitTestVisible = false;
    }
    
    protected virtual void Bring2Front_Clicked(object sender, RoutedEventArgs e)
    {
      VelsatroMapPage mapPage = GetMapPage(this);
      if (mapPage != null)
      {
        // Puts the object above every child of the page and its label one above that: with
        // z-indexes 0, 3 and 5, the object gets 6 and the label 7.
        int maxz = -1;
        foreach (UIElement child in mapPage.Children)
          maxz = Math.Max(Panel.GetZIndex(child), maxz);
        Panel.SetZIndex(this, maxz + 1);
        Panel.SetZIndex(LinkedTextBlock, Panel.GetZIndex(this) + 1);
      }
    }
    
    protected virtual void Send2Back_Clicked(object sender, RoutedEventArgs e)
    {
      VelsatroMapPage mapPage = GetMapPage(this);
      if (mapPage != null)
      {
        // Starting at the child count and then taking the minimum finds the lowest z-index, capped
        // at that count. The object goes two below it and the label one below, so both sit under
        // every other child; with 0 and 2, the object gets -2 and the label -1.
        int minz = mapPage.Children.Count;
        foreach (UIElement child in mapPage.Children)
          minz = Math.Min(Panel.GetZIndex(child), minz);
        Panel.SetZIndex(this, minz - 2);
        Panel.SetZIndex(LinkedTextBlock, Panel.GetZIndex(this) + 1);
      }
    }

    /// <summary>
    /// Preview stage of a press. On an unselected object it selects and sets _keepselected, so the
    /// release will not undo it; on a selected one it clears the flag, so a release without
    /// dragging deselects.
    /// </summary>
    protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
    {
      if (Parent != null && Parent is Canvas)
      {
        VelsatroMapPage mapPage = GetMapPage(this);
        if (mapPage.Mode == MapMode.Design)
        {
          Point clicked = e.GetPosition(mapPage);
          Point xy = GetPosition();
          if (!IsSelected)
          {
            IsSelected = _keepselected = true;
          }
          else
          {
            _keepselected = false;
          }
          // Example: an object at (100, 50) clicked at (120, 65) gives an offset of (20, 15).
          _mouseoffset = new Point(clicked.X - xy.X, clicked.Y - xy.Y);
        }
      }
      base.OnPreviewMouseLeftButtonDown(e);
    }
    
    protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
    {
      if (Parent != null && Parent is Canvas)
      {
        VelsatroMapPage mapPage = GetMapPage(this);
        if (mapPage.Mode == MapMode.Design)
        {
          // Capturing keeps move and release events coming to this object even when the pointer
          // leaves it during a drag; marking the press handled stops it bubbling further.
          CaptureMouse();
          e.Handled = true;
        }
      }
      base.OnMouseLeftButtonDown(e);
    }
    
    protected override void OnMouseMove(MouseEventArgs e)
    {
      if (IsMouseCaptured)
      {
        VelsatroMapPage mapPage = GetMapPage(this);
        Point currentpos = e.GetPosition(mapPage);
        // Continuing the example, the pointer at (200, 100) places the object at (180, 85),
        // keeping the grab point under the cursor. A null offset subtracts nothing.
        currentpos.Offset(-(_mouseoffset ?? new Point()).X, -(_mouseoffset ?? new Point()).Y);
        SetPosition(currentpos);
        mapPage.IsDirty = true;
        e.Handled = true;
      }
      base.OnMouseMove(e);
    }

    protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
    {
      if (Parent != null && Parent is Canvas)
      {
        VelsatroMapPage mapPage = GetMapPage(this);
        if (mapPage.Mode == MapMode.Design)
        {
          // A press that selected the object, or a drag, leaves the selection as it is; only a
          // plain click on an already selected object toggles it off.
          if (_keepselected)
          {
            _keepselected = false;
          }
          else
          {
            IsSelected = !IsSelected;
          }
        }
      }
      base.OnPreviewMouseLeftButtonUp(e);
    }
    
    protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
    {
      // Releasing here ends the drag started by the capture on button down.
      ReleaseMouseCapture();
      e.Handled = true;
      base.OnMouseLeftButtonUp(e);
    }

    /// <summary>
    /// Returns an outlined copy of geo with rot as its transform; VelsatroMapGroup combines these
    /// child outlines.
    /// </summary>
    public virtual PathGeometry GetOutline()
    {
      PathGeometry outline = geo.GetOutlinedPathGeometry();
      outline.Transform = rot;
      return outline;
    }

    /// <summary>
    /// The base step only empties geo; overrides call it first and then add their figures.
    /// </summary>
    protected virtual void GenerateOutline()
    {
      geo.Figures.Clear();
    }

    protected void SetBrushes(DependencyPropertyChangedEventArgs args)
    {
      if (args.NewValue != null)
      {
        // Highlight wins over selection, and selection over the object's own Border and
        // Background. A null new value, such as a cleared brush, leaves Stroke and Fill unchanged.
        Stroke = Highlight ? Brushes.WhiteSmoke : IsSelected ? Brushes.Tomato : Border;
        Fill = Highlight ? new RadialGradientBrush(Colors.WhiteSmoke, Colors.DarkMagenta) : IsSelected ? new RadialGradientBrush(Colors.WhiteSmoke, Colors.Tomato) : Background;
      }
    }

    internal Point GetPosition()
    {
      return new Point(Canvas.GetLeft(this), Canvas.GetTop(this));
    }
    
    internal void SetPosition(Point xy)
    {
      // Any real change of position counts as a drag, so the next button-up keeps the selection.
      if (xy.X != Canvas.GetLeft(this) || xy.Y != Canvas.GetTop(this))
        _keepselected = true;
      Canvas.SetLeft(this, xy.X);
      Canvas.SetTop(this, xy.Y);
    }

    /// <summary>
    /// Design adds the context menu and Display removes it; both make the label ignore clicks,
    /// while None and Satellite change nothing.
    /// </summary>
    internal virtual void SetupForMapMode(MapMode mode)
    {
      switch (mode)
      {
        case MapMode.Design:
          AddDesignContextMenu();
          txt.IsHitTestVisible = false;
          break;
        case MapMode.Display:
          ContextMenu = null;
          txt.IsHitTestVisible = false;
          break;
        case MapMode.None:
        case MapMode.Satellite:
        default:
          break;
      }
    }

    // Traverse the visual tree to find the map page (if any) that owns the map object
    internal static VelsatroMapPage GetMapPage(FrameworkElement element)
    {
      // Follows Parent links upward and returns null when they end before any VelsatroMapPage.
      if (element.Parent != null)
      {
        if (element.Parent is VelsatroMapPage)
          return element.Parent as VelsatroMapPage;
        else
          return GetMapPage(element.Parent as FrameworkElement);
      }
      return null;
    }
  }
}
