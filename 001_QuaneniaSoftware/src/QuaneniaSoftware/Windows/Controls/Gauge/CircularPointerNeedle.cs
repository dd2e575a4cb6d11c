/*
 * Draws a gauge needle for a circular pointer. It rotates the drawing context about the element's
 * center by the sum of ValueAngle and StartAngle, then draws one shape, chosen by NeedleType,
 * pointing along the positive X axis. Needle thickness and length come from PointerAscent and
 * PointerExtent, resolved to pixels against Radius; this class overrides their defaults to 10 and
 * 100 percent. Built-in shapes are plain geometries or unions with a pivot circle, a custom
 * geometry is scaled into the same box, and a custom image is centered at its natural size. Every
 * push on the drawing context is matched by a pop in a finally block, and base rendering runs
 * last, outside the rotation.
 */
using QuaneniaSoftware.Windows.Media;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
namespace QuaneniaSoftware.Windows.Controls.Gauge {
	/// <summary>
	/// Represents a needle for a <see cref="CircularPointer"/>.
	/// </summary>
	[DesignTimeVisible(false)]
	public class CircularPointerNeedle : Primitives.CircularPointerBase {

		/// <summary>
		/// Identifies the <see cref="Geometry"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty GeometryProperty = DependencyProperty.Register(Module.ConvertLookupKey("ùÊúíú—·™¶é¿»æ´»Íà–Ä–§˛√À˙«Ó‰ıÚÈ„∏µ∑Ï’Á˜¯ˇ∑≤∏˘˜Ù˘Ÿ·˙˙ÔÓÎÃÜÇÉÍ∏‡Ìƒ˙ÈÖÎÖÀÔòÈÔÓßÌııÍÚı", 2), typeof(Geometry), typeof(CircularPointerNeedle), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>
		/// Identifies the <see cref="ImageSource"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ImageSourceProperty = DependencyProperty.Register(Module.ConvertLookupKey("ùÊúíú—·™¶é¿»æ´»Íà–Ä–§˛√À˙«Ó‰ıÚÈ„∏µ∑Ï’Á˜¯˜¡µ˘˙—ˆ˚‹˙Ù˙ÛÚÙˆÏı˛òÈÔÓ¨¯ˆıÍÚı", 2), typeof(ImageSource), typeof(CircularPointerNeedle), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>
		/// Identifies the <see cref="NeedleType"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty NeedleTypeProperty = DependencyProperty.Register(Module.ConvertLookupKey("ùÊúíú—·™¶é¿»æ´»Íà–Ä–§˛√À˙«Ó‰ıÚÈ„∏µ∑Ï’Á˜¯˜¡µ˘˙—ˆ˚‹˙ÔÓıå¸Ëˆ˜˙Î‰ˆÈÎÈ˝„˙ÓÎÌ˜", 2), typeof(PointerNeedleType), typeof(CircularPointerNeedle), new FrameworkPropertyMetadata(PointerNeedleType.Rectangle, FrameworkPropertyMetadataOptions.AffectsRender));
		
		/// <summary>
		/// Initializes the <see cref="CircularPointerNeedle"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static CircularPointerNeedle() {
			// These overrides change the defaults only for this needle type, so other pointers
			// derived from PointerBase keep their own defaults. A needle is thin by default, at a
			// tenth of the radius across.
			Primitives.PointerBase.PointerAscentProperty.OverrideMetadata(typeof(CircularPointerNeedle), new FrameworkPropertyMetadata(Unit.Percentage(10), FrameworkPropertyMetadataOptions.AffectsRender));
			// By default the needle reaches the full radius. AffectsRender is kept here so that
			// changing either unit redraws the needle without a manual invalidation.
			Primitives.PointerBase.PointerExtentProperty.OverrideMetadata(typeof(CircularPointerNeedle), new FrameworkPropertyMetadata(Unit.Percentage(100), FrameworkPropertyMetadataOptions.AffectsRender));
		}
		
		/// <summary>
		/// Gets or sets the geometry of the needle.
		/// </summary>
		/// <value>
		/// The geometry of the needle.
		/// </value>
		/// <remarks>
		/// The geometry is only used when the <see cref="NeedleType"/> is <see cref="PointerNeedleType.CustomGeometry"/>.
		/// </remarks>
		public Geometry Geometry {
			// The value lives in the dependency property system. Because the metadata is
			// registered with AffectsRender, setting a new geometry triggers OnRender, but
			// mutating the same Geometry instance in place does not change the property value.
			get { return (Geometry)GetValue(GeometryProperty); }
			set { SetValue(GeometryProperty, value); }
		}

		/// <summary>
		/// Gets or sets the image source used when the <see cref="NeedleType"/> of the pointer is <see cref="PointerNeedleType.CustomImage"/>.
		/// </summary>
		/// <value>
		/// The image source used when the <see cref="NeedleType"/> of the pointer is <see cref="PointerNeedleType.CustomImage"/>.
		/// The default is <c>null</c>.
		/// </value>
		public ImageSource ImageSource {
			// The image is drawn at its own Width and Height, not scaled to PointerAscent or
			// PointerExtent, so callers must size the source to fit the gauge.
			get { return (ImageSource)GetValue(ImageSourceProperty); }
			set { SetValue(ImageSourceProperty, value); }
		}

		/// <summary>
		/// Gets or sets the type of needle to display for a <see cref="CircularPointer"/>.
		/// </summary>
		/// <value>
		/// The <see cref="PointerNeedleType"/> of needle to display for a <see cref="CircularPointer"/>.
		/// The default is <see cref="PointerNeedleType.Rectangle"/>.
		/// </value>
		public PointerNeedleType NeedleType {
			// OnRender switches on this value with no default branch, so a value that matches none
			// of its cases draws no needle at all, only whatever base.OnRender adds.
			get { return (PointerNeedleType)GetValue(NeedleTypeProperty); }
			set { SetValue(NeedleTypeProperty, value); }
		}

		/// <summary>
		/// Renders the contents of a <see cref="FrameworkElement"/> into a specified <see cref="DrawingContext"/> object.
		/// </summary>
		/// <param name="drawingContext">The <see cref="DrawingContext"/> object to draw.</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		protected override void OnRender(System.Windows.Media.DrawingContext drawingContext) {
			// The context is checked before any transform is pushed, so a null argument fails
			// before any push needs a matching pop.
			if (drawingContext == null) throw new ArgumentNullException("drawingContext");
			
			// Both angles are in degrees because RotateTransform takes degrees. Every shape below
			// is laid out pointing right, to positive X, from the center, and this single rotation
			// turns it to the value's position. For example, StartAngle 135 plus ValueAngle 90
			// draws a needle at 225 degrees.
			double angle = this.ValueAngle + this.StartAngle;
			Point center = new Point(this.ActualWidth / 2, this.ActualHeight / 2);
			// The rotation is pushed once for all cases, and the finally block below pops it even
			// if a draw call throws, which keeps the context's push and pop stack balanced.
			drawingContext.PushTransform(new RotateTransform(angle, center.X, center.Y));
			try {
				// The pen stays null when there is no border brush or the width is zero.
				// DrawGeometry then draws no outline, so no stroke is drawn with a zero-thickness
				// pen.
				Pen borderPen = null;
				if ((this.BorderBrush != null) && (this.BorderWidth != 0)) {
					borderPen = new Pen();
					borderPen.Brush = this.BorderBrush;
					borderPen.DashStyle = this.BorderDashStyle;
					borderPen.Thickness = this.BorderWidth;
				}

				// Ascent is the needle's thickness across the axis, and extent is its length along
				// it. Both are resolved against Radius, so the needle scales with the gauge. For
				// example, if they resolve to 10 and 80 pixels with the center at (100,100), the
				// plain shapes occupy the box (100, 95, 80, 10).
				double ascent = this.PointerAscent.GetPixels(this.Radius);
				double extent = this.PointerExtent.GetPixels(this.Radius);
				
				// The same value is passed for both numeric shadow arguments in every case below.
				double dropShadowBlurRadius = 2;
				
				switch (this.NeedleType) {
					case PointerNeedleType.Rectangle:
						// The box starts at the pivot and is vertically centered on the axis, so
						// the needle rotates about its base end.
						Geometry rectGeometry = new System.Windows.Media.RectangleGeometry(new Rect(center.X, center.Y - (ascent / 2), extent, ascent));
						// The shadow is drawn before the fill, so the needle paints over it.
						if (this.HasDropShadow) ShadowHelper.DrawAngledShadow(drawingContext, rectGeometry, dropShadowBlurRadius, dropShadowBlurRadius, angle);
						drawingContext.DrawGeometry(this.Background, borderPen, rectGeometry);
						break;
					case PointerNeedleType.RoundedRectangle:
						// This is the same box as the plain rectangle, with corner radii of 3 in
						// both directions.
						Geometry roundedRectGeometry = new System.Windows.Media.RectangleGeometry(new Rect(center.X, center.Y - (ascent / 2), extent, ascent), 3, 3);
						if (this.HasDropShadow) ShadowHelper.DrawAngledShadow(drawingContext, roundedRectGeometry, dropShadowBlurRadius, dropShadowBlurRadius, angle);
						drawingContext.DrawGeometry(this.Background, borderPen, roundedRectGeometry);
						break;
					case PointerNeedleType.Teardrop:
						// AnchorPosition.Left is used with the same box as the rectangle, so this
						// shape is anchored at the pivot like the other non-pivot shapes.
						Geometry teardropGeometry = GeometryBase.GetGeometry(new TeardropGeometry(new Rect(center.X, center.Y - (ascent / 2), extent, ascent), AnchorPosition.Left));
						if (this.HasDropShadow) ShadowHelper.DrawAngledShadow(drawingContext, teardropGeometry, dropShadowBlurRadius, dropShadowBlurRadius, angle);
						drawingContext.DrawGeometry(this.Background, borderPen, teardropGeometry);
						break;
					case PointerNeedleType.TriangleBlunt:
						Geometry bluntTriangleGeometry = GeometryBase.GetGeometry(new TriangleShape(new Rect(center.X, center.Y - (ascent / 2), extent, ascent), MarkerFill.Blunt, AnchorPosition.Left));
						if (this.HasDropShadow) ShadowHelper.DrawAngledShadow(drawingContext, bluntTriangleGeometry, dropShadowBlurRadius, dropShadowBlurRadius, angle);
						drawingContext.DrawGeometry(this.Background, borderPen, bluntTriangleGeometry);
						break;
					case PointerNeedleType.TriangleSharp:
						Geometry sharpTriangleGeometry = GeometryBase.GetGeometry(new TriangleShape(new Rect(center.X, center.Y - (ascent / 2), extent, ascent), MarkerFill.Sharp, AnchorPosition.Left));
						if (this.HasDropShadow) ShadowHelper.DrawAngledShadow(drawingContext, sharpTriangleGeometry, dropShadowBlurRadius, dropShadowBlurRadius, angle);
						drawingContext.DrawGeometry(this.Background, borderPen, sharpTriangleGeometry);
						break;
					case PointerNeedleType.SwordBlunt:
						Geometry bluntSwordGeometry = GeometryBase.GetGeometry(new SwordShape(new Rect(center.X, center.Y - (ascent / 2), extent, ascent), MarkerFill.Blunt, AnchorPosition.Left));
						if (this.HasDropShadow) ShadowHelper.DrawAngledShadow(drawingContext, bluntSwordGeometry, dropShadowBlurRadius, dropShadowBlurRadius, angle);
						drawingContext.DrawGeometry(this.Background, borderPen, bluntSwordGeometry);
						break;
					case PointerNeedleType.SwordSharp:
						Geometry sharpSwordGeometry = GeometryBase.GetGeometry(new SwordShape(new Rect(center.X, center.Y - (ascent / 2), extent, ascent), MarkerFill.Sharp, AnchorPosition.Left));
						if (this.HasDropShadow) ShadowHelper.DrawAngledShadow(drawingContext, sharpSwordGeometry, dropShadowBlurRadius, dropShadowBlurRadius, angle);
						drawingContext.DrawGeometry(this.Background, borderPen, sharpSwordGeometry);
						break;
					case PointerNeedleType.PivotRectangle:
						// The pivot variants union the needle with a circle, so a single outline
						// and fill cover both. Drawn separately, they would show the border where
						// the two overlap.
						System.Windows.Media.CombinedGeometry pivotRectangleGeometry = new System.Windows.Media.CombinedGeometry();
						pivotRectangleGeometry.GeometryCombineMode = System.Windows.Media.GeometryCombineMode.Union;
						// The needle box is moved back by a fifth of its length, so part of it
						// extends behind the pivot. With an extent of 80, it runs from 16 pixels
						// left of the center to 64 pixels right of it.
						pivotRectangleGeometry.Geometry1 = new System.Windows.Media.RectangleGeometry(new Rect(center.X - (extent * 0.2), center.Y - (ascent / 2), extent, ascent));
						// The pivot circle has radius ascent, which is twice the needle's
						// half-thickness, so it is wider than the needle. With an ascent of 10, it
						// spans 20 pixels centered on the pivot.
						pivotRectangleGeometry.Geometry2 = new System.Windows.Media.EllipseGeometry(new Rect(center.X - ascent, center.Y - ascent, ascent * 2, ascent * 2));
						if (this.HasDropShadow) ShadowHelper.DrawAngledShadow(drawingContext, pivotRectangleGeometry, dropShadowBlurRadius, dropShadowBlurRadius, angle);
						drawingContext.DrawGeometry(this.Background, borderPen, pivotRectangleGeometry);
						break;
					case PointerNeedleType.PivotRoundedRectangle:
						System.Windows.Media.CombinedGeometry pivotRoundedRectangleGeometry = new System.Windows.Media.CombinedGeometry();
						pivotRoundedRectangleGeometry.GeometryCombineMode = System.Windows.Media.GeometryCombineMode.Union;
						// This matches PivotRectangle except that the rectangle has corner radii
						// of 3.
						pivotRoundedRectangleGeometry.Geometry1 = new System.Windows.Media.RectangleGeometry(new Rect(center.X - (extent * 0.2), center.Y - (ascent / 2), extent, ascent), 3, 3);
						pivotRoundedRectangleGeometry.Geometry2 = new System.Windows.Media.EllipseGeometry(new Rect(center.X - ascent, center.Y - ascent, ascent * 2, ascent * 2));
						if (this.HasDropShadow) ShadowHelper.DrawAngledShadow(drawingContext, pivotRoundedRectangleGeometry, dropShadowBlurRadius, dropShadowBlurRadius, angle);
						drawingContext.DrawGeometry(this.Background, borderPen, pivotRoundedRectangleGeometry);
						break;
					case PointerNeedleType.PivotTeardrop:
						System.Windows.Media.CombinedGeometry pivotTeardropGeometry = new System.Windows.Media.CombinedGeometry();
						pivotTeardropGeometry.GeometryCombineMode = System.Windows.Media.GeometryCombineMode.Union;
						// The teardrop uses the same shifted box as the other pivot shapes before
						// being unioned with the circle.
						pivotTeardropGeometry.Geometry1 = GeometryBase.GetGeometry(new TeardropGeometry(new Rect(center.X - (extent * 0.2), center.Y - (ascent / 2), extent, ascent), AnchorPosition.Left));
						pivotTeardropGeometry.Geometry2 = new System.Windows.Media.EllipseGeometry(new Rect(center.X - ascent, center.Y - ascent, ascent * 2, ascent * 2));
						if (this.HasDropShadow) ShadowHelper.DrawAngledShadow(drawingContext, pivotTeardropGeometry, dropShadowBlurRadius, dropShadowBlurRadius, angle);
						drawingContext.DrawGeometry(this.Background, borderPen, pivotTeardropGeometry);
						break;
					case PointerNeedleType.PivotTriangleBlunt:
						System.Windows.Media.CombinedGeometry pivotTriangleGeometry = new System.Windows.Media.CombinedGeometry();
						pivotTriangleGeometry.GeometryCombineMode = System.Windows.Media.GeometryCombineMode.Union;
						// The blunt and sharp triangle pivot cases differ only in the MarkerFill
						// value passed to TriangleShape.
						pivotTriangleGeometry.Geometry1 = GeometryBase.GetGeometry(new TriangleShape(new Rect(center.X - (extent * 0.2), center.Y - (ascent / 2), extent, ascent), MarkerFill.Blunt, AnchorPosition.Left));
						pivotTriangleGeometry.Geometry2 = new System.Windows.Media.EllipseGeometry(new Rect(center.X - ascent, center.Y - ascent, ascent * 2, ascent * 2));
						if (this.HasDropShadow) ShadowHelper.DrawAngledShadow(drawingContext, pivotTriangleGeometry, dropShadowBlurRadius, dropShadowBlurRadius, angle);
						drawingContext.DrawGeometry(this.Background, borderPen, pivotTriangleGeometry);
						break;
					case PointerNeedleType.PivotTriangleSharp:
						System.Windows.Media.CombinedGeometry pivotSharpTriangleGeometry = new System.Windows.Media.CombinedGeometry();
						pivotSharpTriangleGeometry.GeometryCombineMode = System.Windows.Media.GeometryCombineMode.Union;
						pivotSharpTriangleGeometry.Geometry1 = GeometryBase.GetGeometry(new TriangleShape(new Rect(center.X - (extent * 0.2), center.Y - (ascent / 2), extent, ascent), MarkerFill.Sharp, AnchorPosition.Left));
						pivotSharpTriangleGeometry.Geometry2 = new System.Windows.Media.EllipseGeometry(new Rect(center.X - ascent, center.Y - ascent, ascent * 2, ascent * 2));
						if (this.HasDropShadow) ShadowHelper.DrawAngledShadow(drawingContext, pivotSharpTriangleGeometry, dropShadowBlurRadius, dropShadowBlurRadius, angle);
						drawingContext.DrawGeometry(this.Background, borderPen, pivotSharpTriangleGeometry);
						break;
					case PointerNeedleType.PivotSwordBlunt:
						System.Windows.Media.CombinedGeometry pivotSwordBluntGeometry = new System.Windows.Media.CombinedGeometry();
						pivotSwordBluntGeometry.GeometryCombineMode = System.Windows.Media.GeometryCombineMode.Union;
						// The blunt and sharp sword pivot cases differ only in the MarkerFill
						// value passed to SwordShape.
						pivotSwordBluntGeometry.Geometry1 = GeometryBase.GetGeometry(new SwordShape(new Rect(center.X - (extent * 0.2), center.Y - (ascent / 2), extent, ascent), MarkerFill.Blunt, AnchorPosition.Left));
						pivotSwordBluntGeometry.Geometry2 = new System.Windows.Media.EllipseGeometry(new Rect(center.X - ascent, center.Y - ascent, ascent * 2, ascent * 2));
						if (this.HasDropShadow) ShadowHelper.DrawAngledShadow(drawingContext, pivotSwordBluntGeometry, dropShadowBlurRadius, dropShadowBlurRadius, angle);
						drawingContext.DrawGeometry(this.Background, borderPen, pivotSwordBluntGeometry);
						break;
					case PointerNeedleType.PivotSwordSharp:
						System.Windows.Media.CombinedGeometry pivotSwordSharpGeometry = new System.Windows.Media.CombinedGeometry();
						pivotSwordSharpGeometry.GeometryCombineMode = System.Windows.Media.GeometryCombineMode.Union;
						pivotSwordSharpGeometry.Geometry1 = GeometryBase.GetGeometry(new SwordShape(new Rect(center.X - (extent * 0.2), center.Y - (ascent / 2), extent, ascent), MarkerFill.Sharp, AnchorPosition.Left));
						pivotSwordSharpGeometry.Geometry2 = new System.Windows.Media.EllipseGeometry(new Rect(center.X - ascent, center.Y - ascent, ascent * 2, ascent * 2));
						if (this.HasDropShadow) ShadowHelper.DrawAngledShadow(drawingContext, pivotSwordSharpGeometry, dropShadowBlurRadius, dropShadowBlurRadius, angle);
						drawingContext.DrawGeometry(this.Background, borderPen, pivotSwordSharpGeometry);
						break;
					case PointerNeedleType.Knob:
						// The knob ignores ascent for its outer shape. Its square bounds are
						// centered on the pivot with side 2 × extent, so the ring's outer size
						// follows the extent rather than the needle thickness.
						Geometry knobGeometry = GeometryBase.GetGeometry(new SegmentedRing(new Rect(center.X - extent, center.Y - extent, extent * 2, extent * 2), 3, 20));
						if (this.HasDropShadow) ShadowHelper.DrawAngledShadow(drawingContext, knobGeometry, dropShadowBlurRadius, dropShadowBlurRadius, angle);
						drawingContext.DrawGeometry(this.Background, borderPen, knobGeometry);
						// The variable is reused for the indicator dot, a circle of diameter
						// ascent on the needle axis. Its right edge sits 10 pixels inside the
						// ring's outer edge. With an extent of 80 and an ascent of 10, it spans
						// from center.X + 60 to center.X + 70. Because of the rotation, the dot
						// marks the current value.
						knobGeometry = new System.Windows.Media.EllipseGeometry(new Rect(center.X + extent - ascent - 10, center.Y - (ascent / 2), ascent, ascent));
						Brush knobBrush = LinearGradientBrushExtension.CreateBrush(ColorHelper.AdjustColor(System.Windows.Media.Colors.Black, 2.0f, 0x44), ColorHelper.AdjustColor(System.Windows.Media.Colors.Black, 3.0f, 0x33), (LinearGradientType)5);
						// A frozen brush can no longer be modified, so WPF does not need to track
						// changes to it while rendering.
						if (knobBrush.CanFreeze) knobBrush.Freeze();
						// The dot has no pen and no shadow, so only its gradient fill is drawn.
						drawingContext.DrawGeometry(knobBrush, null, knobGeometry);
						break;
					case PointerNeedleType.CustomImage:
						// With no image source set, this case draws nothing. It never draws a
						// shadow or border either way.
						if (this.ImageSource != null) {
							// The image is centered on the pivot rather than starting at it, so
							// the image itself must place its tip away from its center. It still
							// turns with the pushed rotation.
							ImageDrawing imageDrawing = new ImageDrawing(this.ImageSource, new System.Windows.Rect(center.X - (this.ImageSource.Width / 2), center.Y - (this.ImageSource.Height / 2), this.ImageSource.Width, this.ImageSource.Height));
							drawingContext.DrawDrawing(imageDrawing);
						}
						break;
					case PointerNeedleType.CustomGeometry:
						Geometry customGeometry = this.Geometry;
						// A null Geometry draws nothing, as does a NeedleType of CustomGeometry
						// with no geometry assigned.
						if (customGeometry != null) {
							// Calculate the transform needed to map the value from the bounds of the geometry to the bounds of the pointer
							Rect customGeometryBounds = customGeometry.Bounds;
							// These offsets move the center of the geometry's bounds onto the
							// pivot.
							double xOffset = center.X - (customGeometryBounds.Left + (customGeometryBounds.Width / 2));
							double yOffset = center.Y - (customGeometryBounds.Top + (customGeometryBounds.Height / 2));
							// The scales stretch the bounds to exactly extent wide and ascent
							// tall. Unlike the built-in shapes, the result is centered on the
							// pivot instead of starting at it.
							double scaleX = extent / customGeometryBounds.Width;
							double scaleY = ascent / customGeometryBounds.Height;
							// The children apply in order: first the translate, then the scale
							// about the pivot. Scaling about the pivot keeps the already-centered
							// shape centered. For example, with bounds (0,0,20,10), the center at
							// (100,100), an extent of 80 and an ascent of 10, the translate moves
							// the bounds to (90,95,20,10), and a scale of 4 by 1 gives
							// (60,95,80,10).
							TransformGroup combinedTransform = new TransformGroup();
							combinedTransform.Children.Add(new TranslateTransform(xOffset, yOffset));
							combinedTransform.Children.Add(new ScaleTransform(scaleX, scaleY, center.X, center.Y));
							
							// This is pushed inside the rotation, so the custom geometry is first
							// fitted to the needle box and then rotated with it. The geometry
							// itself is never modified.
							drawingContext.PushTransform(combinedTransform);
							try {
								if (this.HasDropShadow) ShadowHelper.DrawAngledShadow(drawingContext, customGeometry, dropShadowBlurRadius, dropShadowBlurRadius, angle);
								drawingContext.DrawGeometry(this.Background, borderPen, customGeometry);
							}
							finally {
								// This inner pop removes only the fitting transform, and it must
								// run before the outer pop so the rotation is still the top entry
								// when that pop happens.
								drawingContext.Pop();
							}
						}
						break;
				}
			}
			finally {
				// This pop removes the rotation on every path through the switch, including cases
				// that drew nothing.
				drawingContext.Pop();
			}

			// Base rendering runs after the rotation is popped, so whatever it draws is in the
			// element's unrotated coordinates.
			base.OnRender(drawingContext);
		}
	}
}
