/*
 * Treats a set of map objects as one shape. The group's outline is the union of each child's
 * rotated outline, shifted by that child's group offset, plus a rectangle around them all. Changes
 * to width, height or Children rebuild that outline. Moving the group on its canvas shifts every
 * child's label by the same distance, so the labels follow the group.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Velsatro.Map.Wpf
{
  public class VelsatroMapGroup : VelsatroMapObject
  {
    public static readonly DependencyProperty ChildrenProperty = DependencyProperty
      .Register("Children", 
                typeof(List<VelsatroMapObject>), 
                typeof(VelsatroMapGroup),
                new PropertyMetadata(
                  new List<VelsatroMapObject>(),
                  new PropertyChangedCallback(GeometryPropertyChanged)));

    /// <summary>
    /// Gives each group its own list; the metadata default is one list instance shared by every
    /// group that never sets Children.
    /// </summary>
    public VelsatroMapGroup()
    {
      SetValue(ChildrenProperty, new List<VelsatroMapObject>());
    }

    public List<VelsatroMapObject> Children
    {
      get { return (List<VelsatroMapObject>)GetValue(ChildrenProperty); }
      set { SetValue(ChildrenProperty, value); }
    }

    /// <summary>
    /// Fires only when Children is assigned a new list; adding items to the current list does not
    /// call it.
    /// </summary>
    private static void GeometryPropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
    {
      (o as VelsatroMapGroup).OnGeometryPropertyChanged(e);
    }

    protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
    {
      base.OnPropertyChanged(e);
      if (e.Property == HeightProperty || e.Property == WidthProperty)
      {
        OnGeometryPropertyChanged(e);
      }
      else if (e.Property == Canvas.LeftProperty)
      {
        // Labels are separate canvas elements, so they are moved by the change: Left going from
        // 100 to 130 moves each label 30 to the right. An unset Left is NaN, which makes the delta
        // NaN and skips the move.
        double delta_x = (double)e.NewValue - (double)e.OldValue;
        if (!double.IsNaN(delta_x))
        foreach (VelsatroMapObject c in Children)
          Canvas.SetLeft(c.LinkedTextBlock, Canvas.GetLeft(c.LinkedTextBlock) + delta_x);
      }
      else if (e.Property == Canvas.TopProperty)
      {
        double delta_y = (double)e.NewValue - (double)e.OldValue;
        if (!double.IsNaN(delta_y))
        foreach (VelsatroMapObject c in Children)
          Canvas.SetTop(c.LinkedTextBlock, Canvas.GetTop(c.LinkedTextBlock) + delta_y);
      }
    }
    
    protected override void GenerateOutline()
    {
      base.GenerateOutline();
      if (Children.Count > 0)
      {
        foreach (VelsatroMapObject child in Children)
        {
          // Each child outline carries its rotation; wrapping it with a translation by the child's
          // offsets places it in the group's coordinates.
          PathGeometry child_geo = child.GetOutline();
          // Add group offset
          TransformGroup tg = new TransformGroup();
          tg.Children.Add(child_geo.Transform as RotateTransform);
          tg.Children.Add(new TranslateTransform(child.GroupOffsetLeft, child.GroupOffsetTop));
          child_geo.Transform = tg;
          // Add this outline to group outline
          geo.AddGeometry(child_geo);
          // Set ZIndex above group
          Panel.SetZIndex(child.LinkedTextBlock, Panel.GetZIndex(this) + 1);
        }
        
        // Create a bounding box for group children
        RectangleGeometry bounds = new RectangleGeometry(geo.Bounds);
        geo.AddGeometry(bounds);
        geo.AddGeometry(bounds);
      }
    }
  }
}
