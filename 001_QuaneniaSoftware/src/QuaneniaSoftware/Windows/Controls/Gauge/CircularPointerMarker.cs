/*
 * Draws a marker-style pointer on a circular gauge by rotating the drawing context to the
 * pointer's angle and drawing a shape laid out along the unrotated horizontal radius to the right
 * of the control center. The static constructor shares the Geometry and ImageSource properties
 * with CircularPointerNeedle, registers MarkerType with a Diamond default, and overrides the
 * ascent and extent defaults to 10 and 20 pixels. Every property uses AffectsRender, so changing
 * any of them triggers OnRender again. OnRender first places a pointer rectangle according to
 * ScalePlacement and ScaleOffset, then builds a geometry or picks an image from MarkerType. Each
 * pushed transform is popped in a finally block, which keeps the context's push and pop calls
 * balanced even if drawing throws.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Media;
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Gauge {

    /// <summary>
    /// Represents a base class for <see cref="CircularPointer"/>s that resemble a marker.
    /// </summary>
    [System.ComponentModel.DesignTimeVisibleAttribute(false)]
    public class CircularPointerMarker : CircularPointerBase {

        /// <summary>
        /// Identifies the <see cref="Geometry"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty GeometryProperty;

        /// <summary>
        /// Identifies the <see cref="ImageSource"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ImageSourceProperty;

        /// <summary>
        /// Identifies the <see cref="MarkerType"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty MarkerTypeProperty;

        /// <summary>
        /// Initializes the <see cref="CircularPointerMarker"/> class.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline", Justification = "Requires other static values.")]
        static CircularPointerMarker() {
            // GeometryProperty
            GeometryProperty = CircularPointerNeedle.GeometryProperty.AddOwner(
                typeof(CircularPointerMarker),
                new FrameworkPropertyMetadata(
                    null,
                    FrameworkPropertyMetadataOptions.AffectsRender
                )
            );

            // ImageSourceProperty
            ImageSourceProperty = CircularPointerNeedle.ImageSourceProperty.AddOwner(
                typeof(CircularPointerMarker),
                new FrameworkPropertyMetadata(
                    null,
                    FrameworkPropertyMetadataOptions.AffectsRender
                )
            );

            // MarkerTypeProperty
            MarkerTypeProperty = DependencyProperty.Register(
                nameof(MarkerType),
                typeof(PointerMarkerType),
				typeof(CircularPointerMarker),
                new FrameworkPropertyMetadata(
                    PointerMarkerType.Diamond,
                    FrameworkPropertyMetadataOptions.AffectsRender
                )
            );

            // PointerAscentProperty
            PointerBase.PointerAscentProperty.OverrideMetadata(
                typeof(CircularPointerMarker),
                new FrameworkPropertyMetadata(
                    Unit.Pixel(10),
                    FrameworkPropertyMetadataOptions.AffectsRender
                )
            );

            // PointerExtentProperty
            PointerBase.PointerExtentProperty.OverrideMetadata(
                typeof(CircularPointerMarker),
                new FrameworkPropertyMetadata(
                    Unit.Pixel(20),
                    FrameworkPropertyMetadataOptions.AffectsRender
                )
            );
        }

        /// <summary>
        /// Gets or sets the geometry of the marker.
        /// </summary>
		/// <value>The geometry of the marker.</value>
		public Geometry Geometry {
            // Read by OnRender only when MarkerType is CustomGeometry; a null value means nothing
            // is drawn for the pointer.
            get {
                return (Geometry)this.GetValue(GeometryProperty);
            }
            set {
                this.SetValue(GeometryProperty, value);
            }
        }

		/// <summary>
		/// Gets or sets the image source of the marker.
		/// </summary>
		/// <value>The image source of the marker.</value>
		public ImageSource ImageSource {
			// Used only when MarkerType is CustomImage; the image is drawn at its own Width and
			// Height, centered in the pointer rectangle, and is not scaled to the ascent or
			// extent.
			get {
				return (ImageSource)this.GetValue(ImageSourceProperty);
			}
			set {
				this.SetValue(ImageSourceProperty, value);
			}
		}

        /// <summary>
        ///	Gets or sets the type of the marker.
		/// </summary>
		/// <value>The type of the marker.</value>
        public PointerMarkerType MarkerType {
            // Defaults to Diamond; a value matching no case in OnRender leaves both geometry and
            // image null, so only the base rendering runs.
            get {
				return (PointerMarkerType)this.GetValue(MarkerTypeProperty);
			}
			set {
				this.SetValue(MarkerTypeProperty, value);
			}
		}

		/// <summary>
		/// When overridden in a derived class, participates in rendering operations that are directed by the layout system.
		/// </summary>
		/// <param name="drawingContext">The drawing instructions for a specific element. This context is provided to the layout system.</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Allowing.")]
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Allowing.")]
		protected override void OnRender(DrawingContext drawingContext) {
			if (drawingContext == null) throw new ArgumentNullException(nameof(drawingContext));

			// Calculate rotation
			Double angle = this.ValueAngle + this.StartAngle;
			// The control center is the rotation pivot and the origin from which Radius and the
			// scale distances are measured.
			Point center = new Point(this.ActualWidth / 2, this.ActualHeight / 2);

			// Rotation is pushed before any shape is built, so every shape below is laid out as if
			// the pointer pointed along positive X, then turned by start angle plus value angle
			// (in WPF degrees, clockwise).
			drawingContext.PushTransform(new RotateTransform(angle, center.X, center.Y));

			// Pairs with the final Pop, so the rotation is removed even if building or drawing a
			// shape throws.
			try {
				// Create pen
				Pen geometryPen = null;
				// Without a brush or with zero width the pen stays null, and DrawGeometry then
				// fills the shape with no outline.
				if ((this.BorderBrush != null) && (this.BorderWidth != 0)) {
					geometryPen = new Pen();
					geometryPen.Brush = this.BorderBrush;
					geometryPen.DashStyle = this.BorderDashStyle;
					geometryPen.Thickness = this.BorderWidth;
				}

				// Calculate extent
				Double extent = this.PointerAscent.GetPixels(this.Radius);
				// Ascent becomes the marker's thickness across the radial line and extent its
				// length along it; both are resolved against Radius.
				Double length = this.PointerExtent.GetPixels(this.Radius);

				// Calculate shape of the pointer
				Rect pointerRectangle = Rect.Empty;
				// Stays Right unless placement is Outside; triangle and sword shapes receive it as
				// their anchor.
				AnchorPosition currentHorizontalAlignment = AnchorPosition.Right;
				// The offset is subtracted for Inside (moving the marker toward the center) but
				// added for Outside and Overlay (moving it outward).
				Double offset = this.ScaleOffset.GetPixels(this.Radius);

				// The scale bar occupies Radius minus ScaleBarExtent up to Radius; with center.X
				// 100, Radius 90, bar 10, length 20 and offset 0, Inside spans 160 to 180, Outside
				// 190 to 210, and Overlay 175 to 195, centered on the bar's middle at 185.
				switch (this.ScalePlacement) {
					case ScalePlacement.Inside:
						pointerRectangle = new Rect(
							center.X + this.Radius - this.ScaleBarExtent - length - offset,
							center.Y - (extent / 2),
							length,
							extent
						);
						break;
					case ScalePlacement.Outside:
						pointerRectangle = new Rect(
							center.X + this.Radius + offset,
							center.Y - (extent / 2),
							length,
							extent
						);
						currentHorizontalAlignment = AnchorPosition.Left;
						break;
					case ScalePlacement.Overlay:
						pointerRectangle = new Rect(
							center.X + this.Radius - (this.ScaleBarExtent / 2) - (length / 2) + offset,
							center.Y - (extent / 2),
							length,
							extent
						);
						break;
				}

				// Geometric pointer
				Geometry markerGeometry = null;
				// Center of the pointer rectangle, used to position custom geometry and images.
				Point geometricCenter = new Point(
					pointerRectangle.Left + (pointerRectangle.Width / 2),
					pointerRectangle.Top + (pointerRectangle.Height / 2)
				);
				ImageSource imageSource = null;
				Transform geometricTransform = null;

				PointerMarkerType markerType = this.MarkerType;
				switch (markerType) {
					case PointerMarkerType.Circle:
						// The diameter is the shorter side, so a 20 by 10 rectangle gets a
						// 10-pixel circle centered in it.
						Double circleSize = Math.Min(pointerRectangle.Width, pointerRectangle.Height);
						markerGeometry = new EllipseGeometry(
							new Rect(
								pointerRectangle.Left + (pointerRectangle.Width / 2) - (circleSize / 2),
								pointerRectangle.Top + (pointerRectangle.Height / 2) - (circleSize / 2),
								circleSize,
								circleSize
							)
						);
						break;
					case PointerMarkerType.CustomGeometry:
						markerGeometry = this.Geometry;
						// The custom geometry itself is left unchanged; fitting is done with a
						// transform pushed around the draw.
						if (markerGeometry != null) {
							// Center and scale the custom geometry to fit the pointer bounds
							Rect geometryBounds = markerGeometry.Bounds;
							// Children apply in order: first the bounds center is moved onto
							// geometricCenter, then it is scaled about that point to length by
							// extent. For example, bounds 0,0,4,2 with center 170,100 translate by
							// 168,99, then scale by 5 and 5 for a 20 by 10 rectangle.
							TransformGroup customTransform = new TransformGroup();
							customTransform.Children.Add(
								new TranslateTransform(
									geometricCenter.X - (geometryBounds.Left + (geometryBounds.Width / 2)),
									geometricCenter.Y - (geometryBounds.Top + (geometryBounds.Height / 2))
								)
							);
							customTransform.Children.Add(
								new ScaleTransform(
									length / geometryBounds.Width,
									extent / geometryBounds.Height,
									geometricCenter.X,
									geometricCenter.Y
								)
							);
							geometricTransform = customTransform;
						}
						break;
					case PointerMarkerType.CustomImage:
						// No geometry is set here, so the drawing step takes the image branch.
						imageSource = this.ImageSource;
						break;
					case PointerMarkerType.Diamond:
						markerGeometry = GeometryBase.GetGeometry(new DiamondShape(pointerRectangle));
						break;
					case PointerMarkerType.Ellipse:
						markerGeometry = new EllipseGeometry(pointerRectangle);
						break;
					case PointerMarkerType.Rectangle:
						markerGeometry = new RectangleGeometry(pointerRectangle);
						break;
					case PointerMarkerType.RoundedRectangle:
						// The corner radius is a fixed 3 pixels whatever the marker size.
						markerGeometry = new RectangleGeometry(pointerRectangle, 3.0, 3.0);
						break;
					case PointerMarkerType.TriangleSharp:
						// The placement-derived alignment is passed to the triangle and sword
						// shapes.
						markerGeometry = GeometryBase.GetGeometry(new TriangleShape(pointerRectangle, MarkerFill.Sharp, currentHorizontalAlignment));
						break;
					case PointerMarkerType.TriangleBlunt:
						markerGeometry = GeometryBase.GetGeometry(new TriangleShape(pointerRectangle, MarkerFill.Blunt, currentHorizontalAlignment));
						break;
					case PointerMarkerType.SwordBlunt:
						markerGeometry = GeometryBase.GetGeometry(new SwordShape(pointerRectangle, MarkerFill.Blunt, currentHorizontalAlignment));
						break;
					case PointerMarkerType.SwordSharp:
						markerGeometry = GeometryBase.GetGeometry(new SwordShape(pointerRectangle, MarkerFill.Sharp, currentHorizontalAlignment));
						break;
					case PointerMarkerType.DoubleCircleBar:
						// With side s as the shorter side, two circles of diameter s are centered
						// on the rectangle's left and right edges, so they reach s/2 past each
						// end. A bar s/3 tall joins their inner edges; for a 20 by 10 rectangle at
						// 160, the circles are centered at 160 and 180 and the bar runs from 165
						// to 175.
						Double dubCircleSize = Math.Min(pointerRectangle.Width, pointerRectangle.Height);
						GeometryGroup circleBarGroup = new GeometryGroup();
						circleBarGroup.Children.Add(
							new EllipseGeometry(
								new Rect(
									new Point(
										pointerRectangle.Left - (dubCircleSize / 2),
										pointerRectangle.Top + (pointerRectangle.Height / 2) - (dubCircleSize / 2)
									),
									new Size(dubCircleSize, dubCircleSize)
								)
							)
						);
						circleBarGroup.Children.Add(
							new RectangleGeometry(
								new Rect(
									new Point(
										pointerRectangle.Left + (dubCircleSize / 2),
										pointerRectangle.Top + (pointerRectangle.Height / 2) - (dubCircleSize / 6)
									),
									new Size(
										pointerRectangle.Width - dubCircleSize,
										dubCircleSize / 3
									)
								)
							)
						);
						circleBarGroup.Children.Add(
							new EllipseGeometry(
								new Rect(
									new Point(
										pointerRectangle.Left + pointerRectangle.Width - (dubCircleSize / 2),
										pointerRectangle.Top + (pointerRectangle.Height / 2) - (dubCircleSize / 2)
									),
									new Size(dubCircleSize, dubCircleSize)
								)
							)
						);
						markerGeometry = circleBarGroup;
						break;
					case PointerMarkerType.DoubleRectangleBar:
						// Same layout as DoubleCircleBar, with squares of side s in place of the
						// circles.
						Double dubRectSize = Math.Min(pointerRectangle.Width, pointerRectangle.Height);
						GeometryGroup rectBarGroup = new GeometryGroup();
						rectBarGroup.Children.Add(
							new RectangleGeometry(
								new Rect(
									new Point(
										pointerRectangle.Left - (dubRectSize / 2),
										pointerRectangle.Top + (pointerRectangle.Height / 2) - (dubRectSize / 2)
									),
									new Size(dubRectSize, dubRectSize)
								)
							)
						);
						rectBarGroup.Children.Add(
							new RectangleGeometry(
								new Rect(
									new Point(
										pointerRectangle.Left + (dubRectSize / 2),
										pointerRectangle.Top + (pointerRectangle.Height / 2) - (dubRectSize / 6)
									),
									new Size(
										pointerRectangle.Width - dubRectSize,
										dubRectSize / 3
									)
								)
							)
						);
						rectBarGroup.Children.Add(
							new RectangleGeometry(
								new Rect(
									new Point(
										pointerRectangle.Left + pointerRectangle.Width - (dubRectSize / 2),
										pointerRectangle.Top + (pointerRectangle.Height / 2) - (dubRectSize / 2)
									),
									new Size(dubRectSize, dubRectSize)
								)
							)
						);
						markerGeometry = rectBarGroup;
						break;
					case PointerMarkerType.DoubleTriangleBar:
						// Same layout again, with triangles whose anchors are fixed at Right for
						// the left end and Left for the right end, whatever the scale placement.
						Double dubTriSize = Math.Min(pointerRectangle.Width, pointerRectangle.Height);
						GeometryGroup triBarGroup = new GeometryGroup();
						triBarGroup.Children.Add(
							GeometryBase.GetGeometry(
                                new TriangleShape(
									new Rect(
										new Point(
											pointerRectangle.Left - (dubTriSize / 2),
											pointerRectangle.Top + (pointerRectangle.Height / 2) - (dubTriSize / 2)
										),
										new Size(dubTriSize, dubTriSize)
									),
									MarkerFill.Blunt,
									AnchorPosition.Right
								)
							)
						);
						triBarGroup.Children.Add(
							new RectangleGeometry(
								new Rect(
									new Point(
										pointerRectangle.Left + (dubTriSize / 2),
										pointerRectangle.Top + (pointerRectangle.Height / 2) - (dubTriSize / 6)
									),
									new Size(
										pointerRectangle.Width - dubTriSize,
										dubTriSize / 3
									)
								)
							)
						);
						triBarGroup.Children.Add(
							GeometryBase.GetGeometry(
								new TriangleShape(
									new Rect(
										new Point(
											pointerRectangle.Left + pointerRectangle.Width - (dubTriSize / 2),
											pointerRectangle.Top + (pointerRectangle.Height / 2) - (dubTriSize / 2)
										),
										new Size(dubTriSize, dubTriSize)
									),
									MarkerFill.Blunt,
									AnchorPosition.Left
								)
							)
						);
						markerGeometry = triBarGroup;
						break;
				}

				if (geometricTransform != null) {
					// Pushed inside the rotation, so the custom geometry is fitted in unrotated
					// space first and then rotated with the rest of the marker.
					drawingContext.PushTransform(geometricTransform);
				}

				try {
					// Draw geometric pointer
					if (markerGeometry != null) {
						// Apply drop shadow
						if (this.HasDropShadow) {
							// The shadow is drawn before the fill so it lies underneath the
							// marker, offset by 2 and 2, with the rotation angle passed to the
							// helper.
							ShadowHelper.DrawAngledShadow(drawingContext, markerGeometry, 2, 2, angle);
						}

						// Background fills the shape; the pen may be null.
						drawingContext.DrawGeometry(this.Background, geometryPen, markerGeometry);
					}
					// Draw image pointer
					else {
						if (imageSource != null) {
							// The image rectangle is centered on geometricCenter at the image's
							// natural size.
							ImageDrawing imageDrawing = new ImageDrawing(
								imageSource,
								new Rect(
									geometricCenter.X - (imageSource.Width / 2),
									geometricCenter.Y - (imageSource.Height / 2),
									imageSource.Width,
									imageSource.Height
								)
							);
							drawingContext.DrawDrawing(imageDrawing);
						}
					}
				}
				finally {
					// Pops the custom transform before the outer finally pops the rotation,
					// reversing the push order.
					if (geometricTransform != null) {
						drawingContext.Pop();
					}
				}
			}
			finally {
				// Removes the rotation pushed before the outer try.
				drawingContext.Pop();
			}
			
			// Complete rendering
			base.OnRender(drawingContext);
		}

	}
}
