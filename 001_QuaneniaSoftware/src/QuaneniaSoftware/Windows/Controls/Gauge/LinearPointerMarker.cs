/*
 * Draws a gauge pointer as a marker shape on a horizontal or vertical scale bar. The static
 * constructor takes the geometry, image and marker-type properties from the circular pointer types
 * and sets pixel defaults for the pointer's size, and each of these properties causes a re-render
 * when it changes. OnRender places a marker rectangle along the bar at ValueExtent and sets it
 * beside or over the bar according to ScalePlacement. It then builds the chosen shape inside that
 * rectangle and draws it with the background brush, an optional border pen and an optional drop
 * shadow, or draws a custom image centred on the rectangle.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;


namespace QuaneniaSoftware.Windows.Controls.Gauge
{
    /// <summary>
    /// Represents a pointer in the form of a marker.
    /// </summary>
    [DesignTimeVisible(false)]
    public class LinearPointerMarker : Gauge.Primitives.LinearPointerBase
    {
        /// <summary>
        /// These three fields are assigned in the static constructor by AddOwner on the properties
        /// of CircularPointerNeedle and CircularPointerMarker, so this type shares those property
        /// identifiers rather than registering its own.
        /// </summary>
        public static readonly DependencyProperty GeometryProperty;
        public static readonly DependencyProperty ImageSourceProperty;
        public static readonly DependencyProperty MarkerTypeProperty;

        /// <summary>
        /// Initializes the <see cref="LinearPointerMarker"/> type.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static LinearPointerMarker()
        {
            GeometryProperty = CircularPointerNeedle.GeometryProperty.AddOwner(typeof(LinearPointerMarker));
            ImageSourceProperty = CircularPointerNeedle.ImageSourceProperty.AddOwner(typeof(LinearPointerMarker));
            // The new metadata makes Diamond the default shape for this type only, and
            // AffectsRender makes any change redraw the marker.
            MarkerTypeProperty = CircularPointerMarker.MarkerTypeProperty.AddOwner(typeof(LinearPointerMarker), new FrameworkPropertyMetadata(PointerMarkerType.Diamond, FrameworkPropertyMetadataOptions.AffectsRender));
            // In OnRender, ascent is the marker's size across the bar and extent its size along
            // the bar, so the defaults give a 10 pixel long, 20 pixel thick marker on a horizontal
            // gauge.
            Gauge.Primitives.PointerBase.PointerAscentProperty.OverrideMetadata(typeof(LinearPointerMarker), new FrameworkPropertyMetadata(Unit.Pixel(20), FrameworkPropertyMetadataOptions.AffectsRender));
            Gauge.Primitives.PointerBase.PointerExtentProperty.OverrideMetadata(typeof(LinearPointerMarker), new FrameworkPropertyMetadata(Unit.Pixel(10), FrameworkPropertyMetadataOptions.AffectsRender));
        }


        /// <summary>
        /// Gets or sets an explicit <see cref="Geometry"/> to use for drawing the pointer.
        /// </summary>
        public Geometry Geometry
        {
            // Read by OnRender only when MarkerType is CustomGeometry, and then moved and
            // stretched to fill the marker rectangle.
            get
            {
                return (Geometry)this.GetValue(GeometryProperty);
            }
            set
            {
                this.SetValue(GeometryProperty, value);
            }
        }


        /// <summary>
        /// Gets or sets an explicit <see cref="ImageSource"/> to use for drawing the pointer.
        /// </summary>
        public ImageSource ImageSource
        {
            // Read by OnRender only when MarkerType is CustomImage, and then drawn at its own
            // Width and Height, centred on the marker rectangle rather than scaled to it.
            get
            {
                return (ImageSource)this.GetValue(ImageSourceProperty);
            }
            set
            {
                this.SetValue(ImageSourceProperty, value);
            }
        }


        /// <summary>
        /// Gets or sets the marker shape.
        /// </summary>
        public PointerMarkerType MarkerType
        {
            // The value picks one case of the shape switch in OnRender, and an unmatched value
            // leaves both geometry and image null, so nothing is drawn.
            get
            {
                return (PointerMarkerType)this.GetValue(MarkerTypeProperty);
            }
            set
            {
                this.SetValue(MarkerTypeProperty, value);
            }
        }


        /// <summary>
        /// Renders the contents of the primitive.
        /// </summary>
        /// <param name="drawingContext">The drawing instructions for a specific element.  This context is provided by the layout system.</param>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
        protected override void OnRender(DrawingContext drawingContext)
        {
            // A null context raises ArgumentNullException, so base.OnRender is reached only after
            // the marker has been drawn.
            if (drawingContext != null)
            {
                // Determine offset
                double valueExtent = this.ValueExtent;
                // Every placement is measured from the centre of the control, so the scale bar is
                // treated as centred in both directions.
                Point centerPoint = new Point(this.ActualWidth / 2, this.ActualHeight / 2); ;

                // Determine geometries
                Rect markerRect = new Rect();
                // Right stays the anchor, and the coordinate across the bar stays 0, if
                // ScalePlacement matches none of the switch cases below.
                AnchorPosition anchorPosition = AnchorPosition.Right;

                // On a horizontal gauge the value runs from the left end of the bar to the right.
                if (this.Orientation == Orientation.Horizontal)
                {
                    // Determine scale bar offset
                    double scaleBarExtent = this.ScaleBarExtent;
                    double scaleBarAscent = this.ScaleBarAscent;

                    // Determine sizes
                    double pointerAscent = this.PointerAscent.GetPixels(this.ActualHeight);
                    double pointerExtent = this.PointerExtent.GetPixels(this.ActualWidth);
                    // The left end of the bar plus ValueExtent gives the marker's centre, and half
                    // the extent is taken off to reach its left edge; with width 200, bar extent
                    // 160, value extent 80 and pointer extent 10, X = 100 - 80 - 5 + 80 = 95, so
                    // the marker spans 95 to 105 around the bar's midpoint.
                    markerRect.X = centerPoint.X - scaleBarExtent / 2 - pointerExtent / 2 + valueExtent;
                    markerRect.Width = pointerExtent;
                    markerRect.Height = pointerAscent;

                    // Determine position
                    double scaleOffset = this.ScaleOffset.GetPixels(this.ActualHeight);
                    // Placement decides which side of the bar the marker sits on, and scaleOffset
                    // pushes it further away from the bar.
                    switch (this.ScalePlacement)
                    {
                        case ScalePlacement.Inside:
                            // Inside puts the marker below the bar, its top edge scaleOffset below
                            // the bar's lower edge, and Top is the anchor passed to the sword and
                            // triangle shapes.
                            markerRect.Y = centerPoint.Y + scaleBarAscent / 2 + scaleOffset;
                            anchorPosition = AnchorPosition.Top;
                            break;
                        case ScalePlacement.Outside:
                            // Outside puts the marker above the bar, its bottom edge scaleOffset
                            // above the bar's upper edge.
                            markerRect.Y = centerPoint.Y - scaleBarAscent / 2 - pointerAscent - scaleOffset;
                            anchorPosition = AnchorPosition.Bottom;
                            break;
                        case ScalePlacement.Overlay:
                            // Overlay centres the marker on the bar's centre line and then moves
                            // it up by scaleOffset.
                            markerRect.Y = centerPoint.Y - pointerAscent / 2 - scaleOffset;
                            anchorPosition = AnchorPosition.Top;
                            break;
                    }
                }
                else
                {
                    // Determine scale bar offset
                    double scaleBarExtent = this.ScaleBarExtent;
                    double scaleBarAscent = this.ScaleBarAscent;

                    // Determine sizes
                    double pointerAscent = this.PointerAscent.GetPixels(this.ActualWidth);
                    double pointerExtent = this.PointerExtent.GetPixels(this.ActualHeight);
                    // On a vertical gauge the value runs upward from the bottom end of the bar;
                    // with height 200, bar extent 160, value extent 40 and pointer extent 10, Y =
                    // 100 + 80 - 5 - 40 = 135, so the marker spans 135 to 145, centred 40 pixels
                    // above the bar's bottom at 180.
                    markerRect.Y = centerPoint.Y + scaleBarExtent / 2 - pointerExtent / 2 - valueExtent;
                    // Width and height swap roles here, so ascent becomes the horizontal size and
                    // extent the vertical size.
                    markerRect.Width = pointerAscent;
                    markerRect.Height = pointerExtent;

                    // Determine position
                    double scaleOffset = this.ScaleOffset.GetPixels(this.ActualWidth);
                    switch (this.ScalePlacement)
                    {
                        case ScalePlacement.Inside:
                            // Inside puts the marker to the left of the bar, its right edge
                            // scaleOffset from the bar's left edge.
                            markerRect.X = centerPoint.X - scaleBarAscent / 2 - pointerAscent - scaleOffset;
                            anchorPosition = AnchorPosition.Right;
                            break;
                        case ScalePlacement.Outside:
                            // Outside puts the marker to the right of the bar, its left edge
                            // scaleOffset from the bar's right edge.
                            markerRect.X = centerPoint.X + scaleBarAscent / 2 + scaleOffset;
                            anchorPosition = AnchorPosition.Left;
                            break;
                        case ScalePlacement.Overlay:
                            // Overlay centres the marker on the bar's centre line and moves it
                            // right by scaleOffset, whereas the horizontal overlay moves it up.
                            markerRect.X = centerPoint.X - pointerAscent / 2 + scaleOffset;
                            anchorPosition = AnchorPosition.Right;
                            break;
                    }
                }

                // This centre point is the target for centring custom geometry and custom images.
                Point markerCenter = new Point(markerRect.Left + markerRect.Width / 2, markerRect.Top + markerRect.Height / 2);

                // Determine brush/pen
                Pen borderPen = null;
                // A border is drawn only when there is a brush and a nonzero width; otherwise the
                // pen stays null and shapes are filled without an outline.
                if ((null != this.BorderBrush) && (0 != this.BorderWidth))
                {
                    borderPen = new Pen();
                    borderPen.Brush = this.BorderBrush;
                    borderPen.DashStyle = this.BorderDashStyle;
                    borderPen.Thickness = this.BorderWidth;
                }

                // Determine geometry
                Geometry geometry = null;
                ImageSource imageSource = null;
                // Only the CustomGeometry case sets this transform, so the other shapes are drawn
                // without pushing one.
                Transform imageTransform = null;

                switch (this.MarkerType)
                {
                    case PointerMarkerType.Circle:
                        {
                            // The circle uses the smaller side of the rectangle, sits on its left
                            // edge and is centred vertically; with a 10 by 20 rectangle it is 10
                            // across and starts 5 below the top.
                            double diameter = Math.Min(markerRect.Width, markerRect.Height);
                            geometry = new EllipseGeometry(new Rect(new Point(markerRect.Left, markerRect.Top + markerRect.Height / 2 - diameter / 2), new Size(diameter, diameter)));
                            break;
                        }

                    case PointerMarkerType.CustomGeometry:
                        geometry = this.Geometry;
                        if (null != geometry)
                        {
                            // The translation moves the centre of the geometry's bounds onto
                            // markerCenter, and the scale then stretches it about that point to
                            // the rectangle's size, possibly unevenly. With bounds (0,0,40,20) and
                            // a marker rectangle of (95,5,10,20), the offset is (80,5) and the
                            // scale is (0.25,1), giving bounds from 95 to 105 across.
                            Rect bounds = geometry.Bounds;
                            double offsetX = markerCenter.X - (bounds.Left + bounds.Width / 2);
                            double offsetY = markerCenter.Y - (bounds.Top + bounds.Height / 2);
                            double scaleX = markerRect.Width / bounds.Width;
                            double scaleY = markerRect.Height / bounds.Height;
                            TransformGroup transformGroup = new TransformGroup();
                            transformGroup.Children.Add(new TranslateTransform(offsetX, offsetY));
                            transformGroup.Children.Add(new ScaleTransform(scaleX, scaleY, markerCenter.X, markerCenter.Y));
                            imageTransform = transformGroup;
                        }
                        break;

                    case PointerMarkerType.CustomImage:
                        // Geometry stays null here, which sends the drawing step below into its
                        // image branch.
                        imageSource = this.ImageSource;
                        break;

                    case PointerMarkerType.Diamond:
                        // Diamond, sword and triangle outlines come from shape objects built over
                        // the marker rectangle.
                        geometry = GeometryBase.GetGeometry(new DiamondShape(markerRect));
                        break;

                    case PointerMarkerType.DoubleCircleBar:
                        {
                            // The end caps are squares of the smaller side; on a horizontal 10 by
                            // 20 rectangle, a 10 pixel circle sits at the top and a bar a third of
                            // that wide runs down from its base for the remaining 10 pixels.
                            double dimension = Math.Min(markerRect.Width, markerRect.Height);
                            GeometryGroup geometryGroup = new GeometryGroup();

                            if (this.Orientation == Orientation.Horizontal)
                            {
                                geometryGroup.Children.Add(new EllipseGeometry(new Rect(new Point(markerRect.Left, markerRect.Top), new Size(dimension, dimension))));
                                geometryGroup.Children.Add(new RectangleGeometry(new Rect(new Point(markerRect.Left + dimension / 3, markerRect.Top + dimension), new Size(dimension / 3, markerRect.Height - dimension))));
                                // The second circle starts at the rectangle's bottom edge, so the
                                // whole group reaches one dimension beyond the marker rectangle.
                                geometryGroup.Children.Add(new EllipseGeometry(new Rect(new Point(markerRect.Left, markerRect.Bottom), new Size(dimension, dimension))));
                            }
                            else if (this.Orientation == Orientation.Vertical)
                            {
                                // Vertically the pieces run left to right: a circle, a bar a third
                                // of the dimension tall, then a circle starting at the rectangle's
                                // right edge.
                                geometryGroup.Children.Add(new EllipseGeometry(new Rect(new Point(markerRect.Left, markerRect.Top), new Size(dimension, dimension))));
                                geometryGroup.Children.Add(new RectangleGeometry(new Rect(new Point(markerRect.Left + dimension, markerRect.Top + dimension / 3), new Size(markerRect.Width - dimension, dimension / 3))));
                                geometryGroup.Children.Add(new EllipseGeometry(new Rect(new Point(markerRect.Left + markerRect.Width, markerRect.Top), new Size(dimension, dimension))));
                            }

                            geometry = geometryGroup;
                            break;
                        }

                    case PointerMarkerType.DoubleRectangleBar:
                        {
                            double dimension = Math.Min(markerRect.Width, markerRect.Height);
                            GeometryGroup geometryGroup = new GeometryGroup();

                            if (this.Orientation == Orientation.Horizontal)
                            {
                                // The structure matches the circle variant, with square caps in
                                // place of circles.
                                geometryGroup.Children.Add(new RectangleGeometry(new Rect(new Point(markerRect.Left, markerRect.Top), new Size(dimension, dimension))));
                                geometryGroup.Children.Add(new RectangleGeometry(new Rect(new Point(markerRect.Left + dimension / 3, markerRect.Top + dimension), new Size(dimension / 3, markerRect.Height - dimension))));
                                geometryGroup.Children.Add(new RectangleGeometry(new Rect(new Point(markerRect.Left, markerRect.Bottom), new Size(dimension, dimension))));
                            }
                            else if (this.Orientation == Orientation.Vertical)
                            {
                                geometryGroup.Children.Add(new RectangleGeometry(new Rect(new Point(markerRect.Left, markerRect.Top), new Size(dimension, dimension))));
                                geometryGroup.Children.Add(new RectangleGeometry(new Rect(new Point(markerRect.Left + dimension, markerRect.Top + dimension / 3), new Size(markerRect.Width - dimension, dimension / 3))));
                                geometryGroup.Children.Add(new RectangleGeometry(new Rect(new Point(markerRect.Left + markerRect.Width, markerRect.Top), new Size(dimension, dimension))));
                            }

                            geometry = geometryGroup;
                            break;
                        }

                    case PointerMarkerType.DoubleTriangleBar:
                        {
                            double dimension = Math.Min(markerRect.Width, markerRect.Height);
                            GeometryGroup geometryGroup = new GeometryGroup();

                            if (this.Orientation == Orientation.Horizontal)
                            {
                                // The caps are blunt triangles given opposite anchors, Bottom for
                                // the upper one and Top for the lower one.
                                geometryGroup.Children.Add(GeometryBase.GetGeometry(new TriangleShape(new Rect(new Point(markerRect.Left, markerRect.Top), new Size(dimension, dimension)), MarkerFill.Blunt, AnchorPosition.Bottom)));
                                geometryGroup.Children.Add(new RectangleGeometry(new Rect(new Point(markerRect.Left + dimension / 3, markerRect.Top + dimension), new Size(dimension / 3, markerRect.Height - dimension))));
                                geometryGroup.Children.Add(GeometryBase.GetGeometry(new TriangleShape(new Rect(new Point(markerRect.Left, markerRect.Bottom), new Size(dimension, dimension)), MarkerFill.Blunt, AnchorPosition.Top)));
                            }
                            else if (this.Orientation == Orientation.Vertical)
                            {
                                // Vertically the left cap gets Right as its anchor and the right
                                // cap gets Left.
                                geometryGroup.Children.Add(GeometryBase.GetGeometry(new TriangleShape(new Rect(new Point(markerRect.Left, markerRect.Top), new Size(dimension, dimension)), MarkerFill.Blunt, AnchorPosition.Right)));
                                geometryGroup.Children.Add(new RectangleGeometry(new Rect(new Point(markerRect.Left + dimension, markerRect.Top + dimension / 3), new Size(markerRect.Width - dimension, dimension / 3))));
                                geometryGroup.Children.Add(GeometryBase.GetGeometry(new TriangleShape(new Rect(new Point(markerRect.Left + markerRect.Width, markerRect.Top), new Size(dimension, dimension)), MarkerFill.Blunt, AnchorPosition.Left)));
                            }

                            geometry = geometryGroup;
                            break;
                        }

                    case PointerMarkerType.Ellipse:
                        // Ellipse fills the whole rectangle, unlike Circle, which keeps both sides
                        // equal.
                        geometry = new EllipseGeometry(markerRect);
                        break;

                    case PointerMarkerType.Rectangle:
                        geometry = new RectangleGeometry(markerRect);
                        break;

                    case PointerMarkerType.RoundedRectangle:
                        // Corners are rounded with a fixed 3 pixel radius, whatever the marker's
                        // size.
                        geometry = new RectangleGeometry(markerRect, 3, 3);
                        break;

                    case PointerMarkerType.SwordBlunt:
                        // The sword and triangle shapes take the anchor chosen by ScalePlacement
                        // above, which names the edge that faces the bar.
                        geometry = GeometryBase.GetGeometry(new SwordShape(markerRect, MarkerFill.Blunt, anchorPosition));
                        break;

                    case PointerMarkerType.SwordSharp:
                        geometry = GeometryBase.GetGeometry(new SwordShape(markerRect, MarkerFill.Sharp, anchorPosition));
                        break;

                    case PointerMarkerType.TriangleBlunt:
                        geometry = GeometryBase.GetGeometry(new TriangleShape(markerRect, MarkerFill.Blunt, anchorPosition));
                        break;

                    case PointerMarkerType.TriangleSharp:
                        geometry = GeometryBase.GetGeometry(new TriangleShape(markerRect, MarkerFill.Sharp, anchorPosition));
                        break;
                }

                // Apply transform
                if (null != imageTransform)
                    drawingContext.PushTransform(imageTransform);

                // The finally block pops the transform pushed just above, keeping the context's
                // push and pop calls balanced even if drawing throws.
                try
                {
                    if (null != geometry)
                    {
                        // The shadow is drawn first, offset by 2 pixels each way, so the marker
                        // then covers it.
                        if (this.HasDropShadow)
                            ShadowHelper.DrawShadow(drawingContext, geometry, 2, 2);
                        // Geometry takes priority, and the image branch runs only when no geometry
                        // was built.
                        drawingContext.DrawGeometry(this.Background, borderPen, geometry);
                    }
                    else if (null != imageSource)
                    {
                        // The image keeps its own size and is centred on the marker's centre
                        // point.
                        drawingContext.DrawImage(imageSource, new Rect(markerCenter.X - imageSource.Width / 2, markerCenter.Y - imageSource.Height / 2, imageSource.Width, imageSource.Height));
                    }
                }
                finally
                {
                    // Pop runs only when a transform was pushed, matching the condition above.
                    if (null != imageTransform)
                        drawingContext.Pop();
                }
            }
            else
                throw new ArgumentNullException("drawingContext");

            // The base rendering runs after the marker, so anything it draws lands on top.
            base.OnRender(drawingContext);
        }
    }
}
