/*
 * Draws the cap that sits over a gauge needle's pivot as a circle, a gear, an image or a custom
 * geometry centred in the element, turned with the pointer's angle only when CanRotate is set.
 * OnRender pushes a rotation about the element centre, builds an optional border pen, and sizes a
 * square from PointerExtent measured against Radius. It then switches on CapType to pick the shape
 * and fill before popping the rotation and calling the base renderer. When the background is a
 * solid colour and the effect is enabled, each built-in shape is drawn twice: an outer shape with
 * the border, then a shrunken inner shape with a second brush and no border.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Media;
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Media;
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Gauge
{
    /// <summary>
    /// Represents a pointer cap used to enhance the presentation of a needle.
    /// </summary>
    [DesignTimeVisible(false)]
    public class CircularPointerCap : CircularPointerBase
	{
		/// <summary>Identifies the <see cref="CanRotate"/> dependency property.</summary>
        public static readonly DependencyProperty CanRotateProperty = DependencyProperty.Register("CanRotate", typeof(bool), typeof(CircularPointerCap), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender));
		
		/// <summary>Identifies the <see cref="CapType"/> dependency property.</summary>
		public static readonly DependencyProperty CapTypeProperty = DependencyProperty.Register("CapType", typeof(PointerCapType), typeof(CircularPointerCap), new FrameworkPropertyMetadata(PointerCapType.CircleConcave, FrameworkPropertyMetadataOptions.AffectsRender));
		
		/// <summary>Identifies the <see cref="Geometry"/> dependency property.</summary>
		public static readonly DependencyProperty GeometryProperty = CircularPointerNeedle.GeometryProperty.AddOwner(typeof(CircularPointerCap));
		
		/// <summary>Identifies the <see cref="ImageSource"/> dependency property.</summary>
		public static readonly DependencyProperty ImageSourceProperty = CircularPointerNeedle.ImageSourceProperty.AddOwner(typeof(CircularPointerCap));
		
		/// <summary>Identifies the <see cref="IsBackgroundEffectEnabled"/> dependency property.</summary>
		public static readonly DependencyProperty IsBackgroundEffectEnabledProperty = GaugeBase.IsBackgroundEffectEnabledProperty.AddOwner(typeof(CircularPointerCap), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.AffectsRender));
		
		/// <summary>
		/// Initializes static members of the <see cref="CircularPointerCap"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static CircularPointerCap() {
			// Overrides only this type's PointerExtent default to a fixed 20-pixel unit; OnRender
			// turns the unit into pixels with Radius as the reference.
			PointerExtentProperty.OverrideMetadata(typeof(CircularPointerCap), new FrameworkPropertyMetadata(Unit.Pixel(20), FrameworkPropertyMetadataOptions.AffectsRender));
		}

		/// <summary>
		/// Gets or sets whether the cap can rotate.
		/// </summary>
		/// <value>
		/// A Boolean indicating whether the cap can rotate; otherwise, <see langword="false"/>.  The default is <see langword="false"/>.
		/// </value>
		public bool CanRotate {
			get { return (bool)this.GetValue(CanRotateProperty); }
			set { this.SetValue(CanRotateProperty, value); }
		}
		
		/// <summary>
		/// Gets or sets the type of cap that should be rendered.
		/// </summary>
		/// <value>A <see cref="PointerCapType"/> value indicating the style of the cap.  The default is <see cref="PointerCapType.CircleConcave"/>.</value>
		public PointerCapType CapType {
			get { return (PointerCapType)this.GetValue(CapTypeProperty); }
			set { this.SetValue(CapTypeProperty, value); }
		}
		
		/// <summary>
		/// Gets or sets the geometry that should be rendered for the pointer body.
		/// </summary>
		/// <value>A <see cref="Geometry"/> that should be rendered for the pointer body.  The default is <see langword="null"/>.</value>
		public Geometry Geometry {
			// Read only by the CustomGeometry case, which rescales it to fit the cap square, so
			// its own coordinates and size do not matter.
			get { return (Geometry)this.GetValue(GeometryProperty); }
			set { this.SetValue(GeometryProperty, value); }
		}

		/// <summary>
		/// Gets or sets the image source that should be rendered for the pointer body.
		/// </summary>
		/// <value>The image source to be rendered; otherwise, <see langword="null"/>.  The default is <see langword="null"/>.</value>
		public ImageSource ImageSource {
			// Read only by the CustomImage case, which draws it at its own Width and Height rather
			// than at PointerExtent.
			get { return (ImageSource)this.GetValue(ImageSourceProperty); }
			set { this.SetValue(ImageSourceProperty, value); }
		}
		
		/// <summary>
		/// Gets or sets whether the <see cref="GaugeBase"/>'s background effect should be rendered.
		/// </summary>
		/// <value>
		/// A Boolean indicating whether the background effect should be rendered; otherwise, <see langword="false"/>.  The default is <see langword="true"/>.
		/// </value>
		public bool IsBackgroundEffectEnabled {
			// Has an effect only when Background is a SolidColorBrush; any other brush is drawn
			// flat whatever this value is.
			get { return (bool)this.GetValue(IsBackgroundEffectEnabledProperty); }
			set { this.SetValue(IsBackgroundEffectEnabledProperty, value); }
		}
		
		/// <summary>
		/// Creates an automation peer for this element.
		/// </summary>
		/// <returns>The <see cref="AutomationPeer"/> for this element.</returns>
		protected override AutomationPeer OnCreateAutomationPeer() {
			// Returning null means no automation peer is created, so the cap does not appear in
			// the UI Automation tree.
			return null;
		}
		
		/// <summary>
		/// Renders the control.
		/// </summary>
		/// <param name="drawingContext">An instance of <see cref="DrawingContext"/> used to render the control.</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		protected override void OnRender(DrawingContext drawingContext) {
			// The check runs before PushTransform, so an exception here leaves no unbalanced push
			// behind.
			if (drawingContext == null) throw new ArgumentNullException(nameof(drawingContext));
			
			// The angle is in degrees, as RotateTransform expects; for example StartAngle 135 and
			// ValueAngle 90 give 225. The same angle is passed to every shadow call, so with
			// CanRotate false the shadow is also computed for 0.
			double value = 0;
			if (this.CanRotate)
				value = this.ValueAngle + this.StartAngle;
			else {
				value = 0;
			}
			
			// Despite its name this holds the element centre, not a size: a 100 by 60 element
			// gives (50, 30).
			Point actualSize = new Point(this.ActualWidth / 2, this.ActualHeight / 2);
			// This push is balanced by the Pop in the outer finally, so every shape below,
			// including the CustomGeometry case's own transform, is drawn inside the rotation.
			drawingContext.PushTransform(new RotateTransform(value, actualSize.X, actualSize.Y));
			
			try {
				// The pen stays null when there is no BorderBrush or BorderWidth is exactly zero,
				// and a null pen makes DrawGeometry draw no outline.
				Pen pen = null;
				if (this.BorderBrush != null) {
					if (0d != this.BorderWidth) {
						pen = new Pen();
						pen.Brush = this.BorderBrush;
						pen.DashStyle = this.BorderDashStyle;
						pen.Thickness = this.BorderWidth;
					}
				}
			
				// Only a SolidColorBrush background yields a base colour for the gradients; with a
				// gradient, image or null background the flag stays false and the cases fill with
				// Background itself, which draws no fill when it is null.
				bool isBackgroundEffectEnabled = false;
				Color mainColor = Colors.Transparent;
				SolidColorBrush mainColorBrush = this.Background as SolidColorBrush;
				if (mainColorBrush != null) {
					isBackgroundEffectEnabled = this.IsBackgroundEffectEnabled;
					mainColor = mainColorBrush.Color;
				}
			
				// The square is always centred on the element centre, whatever the element's
				// aspect ratio: an extent of 20 pixels and centre (50, 30) give pixelRadius 10 and
				// a rect from (40, 20) sized 20 by 20.
				Unit size = this.PointerExtent;
				double pixelSize = size.GetPixels(this.Radius);
				double pixelRadius = pixelSize / 2;						
				Rect innerRect = new Rect(new Point(actualSize.X - pixelRadius, actualSize.Y - pixelRadius), new Size(pixelSize, pixelSize));
				
				PointerCapType capType = this.CapType;
				
				// There is no default case, so a CapType outside these cases draws nothing, but
				// the rotation is still popped and the base renderer still runs.
				switch (capType) {
					case PointerCapType.CircleConcave: {
						EllipseGeometry boundingCircle = new EllipseGeometry(innerRect);
						
						// The shadow is drawn before the fill so the shape covers it; each
						// built-in shape and the custom geometry use the same 2, 2 arguments and
						// the current angle.
						if (this.HasDropShadow) ShadowHelper.DrawAngledShadow(drawingContext, boundingCircle, 2, 2, value);
						
						if (isBackgroundEffectEnabled) {
							// Frozen brushes cannot change afterwards, which lets WPF skip change
							// tracking for them; CanFreeze is checked because Freeze throws on
							// brushes that cannot be frozen.
							Brush highlightBrush1 = LinearGradientBrushExtension.CreateBrush(ColorHelper.ScaleColor(mainColor, 2), mainColor, LinearGradientType.TopLeftToBottomRight);
							if (highlightBrush1.CanFreeze) highlightBrush1.Freeze();
							drawingContext.DrawGeometry(highlightBrush1, pen, boundingCircle);
							
							// Inflate with negative amounts pulls in every side, so the square
							// loses 30 percent: 20 by 20 at (40, 20) becomes 14 by 14 at (43, 23),
							// still centred.
							innerRect.Inflate(innerRect.Width * -0.15, innerRect.Height * -0.15);
							EllipseGeometry circle1 = new EllipseGeometry(innerRect);
							
							Brush highlightBrush2 = LinearGradientBrushExtension.CreateBrush(ColorHelper.ScaleColor(mainColor, 2), mainColor, LinearGradientType.TopToBottom);
							if (highlightBrush2.CanFreeze) highlightBrush2.Freeze();
							// The inner circle gets a null pen, so only the outer shape carries
							// the border.
							drawingContext.DrawGeometry(highlightBrush2, null, circle1);
						}
						else
							drawingContext.DrawGeometry(this.Background, pen, boundingCircle);
						
						break;
					}
					
					// The convex style fills the outer circle with the plain base colour and lays
					// a radial highlight on a circle shrunk by 10 percent in total, for example 20
					// becomes 18.
					case PointerCapType.CircleConvex: {
						EllipseGeometry boundingCircle = new EllipseGeometry(innerRect);

						if (this.HasDropShadow) ShadowHelper.DrawAngledShadow(drawingContext, boundingCircle, 2, 2, value);
						
						if (isBackgroundEffectEnabled) {
							SolidColorBrush baseBrush = new SolidColorBrush(mainColor);
							if (baseBrush.CanFreeze) baseBrush.Freeze();
							drawingContext.DrawGeometry(baseBrush, pen, boundingCircle);
							
							innerRect.Inflate(innerRect.Width * -0.05, innerRect.Height * -0.05);
							EllipseGeometry circle1 = new EllipseGeometry(innerRect);
							
							RadialGradientBrush highlightBrush1 = new RadialGradientBrush();
							// The brush uses relative coordinates, so a centre and origin at
							// (0.75, 0.25) put the brightest point toward the upper right of the
							// inner circle.
							highlightBrush1.Center = new Point(0.75, 0.25);
							highlightBrush1.GradientOrigin = highlightBrush1.Center;
							highlightBrush1.RadiusX = 1;
							highlightBrush1.RadiusY = 1;
							// The three stops run from an adjusted colour at 0, through a scaled
							// colour at 0.3, to the base colour at the edge.
							highlightBrush1.GradientStops.Add(new GradientStop(ColorHelper.AdjustColor(mainColor, 2.5f), 0));
							highlightBrush1.GradientStops.Add(new GradientStop(ColorHelper.ScaleColor(mainColor, 7), 0.3));
							highlightBrush1.GradientStops.Add(new GradientStop(mainColor, 1));
							if (highlightBrush1.CanFreeze) highlightBrush1.Freeze();
							drawingContext.DrawGeometry(highlightBrush1, null, circle1);
						}
						else
							drawingContext.DrawGeometry(this.Background, pen, boundingCircle);

						break;
					}

					case PointerCapType.CircleFlat: {
						EllipseGeometry boundingCircle = new EllipseGeometry(innerRect);

						if (this.HasDropShadow) ShadowHelper.DrawAngledShadow(drawingContext, boundingCircle, 2, 2, value);
						
						if (isBackgroundEffectEnabled) {
							// The flat style uses a factor of 5 for the outer gradient and lays a
							// left-to-right gradient scaled by 1 on an inner circle shrunk by 10
							// percent.
							Brush highlightBrush1 = LinearGradientBrushExtension.CreateBrush(ColorHelper.ScaleColor(mainColor, 5), mainColor, LinearGradientType.TopLeftToBottomRight);
							if (highlightBrush1.CanFreeze) highlightBrush1.Freeze();
							drawingContext.DrawGeometry(highlightBrush1, pen, boundingCircle);
							
							innerRect.Inflate(innerRect.Width * -0.05, innerRect.Height * -0.05);
							EllipseGeometry circle1 = new EllipseGeometry(innerRect);
							
							Brush highlightBrush2 = LinearGradientBrushExtension.CreateBrush(ColorHelper.ScaleColor(mainColor, 1), mainColor, LinearGradientType.LeftToRight);
							if (highlightBrush2.CanFreeze) highlightBrush2.Freeze();
							drawingContext.DrawGeometry(highlightBrush2, null, circle1);
						}
						else
							drawingContext.DrawGeometry(this.Background, pen, boundingCircle);
						
						break;
					}

					case PointerCapType.CircleShiny: {
						EllipseGeometry boundingCircle = new EllipseGeometry(innerRect);
						
						if (this.HasDropShadow) ShadowHelper.DrawAngledShadow(drawingContext, boundingCircle, 2, 2, value);
						
						if (isBackgroundEffectEnabled) {
							// The shiny style starts its outer gradient from white rather than
							// from the base colour, runs it from bottom right to top left, and
							// passes an extra argument of 1 that the other cases omit.
							Brush highlightBrush1 = LinearGradientBrushExtension.CreateBrush(Colors.White, ColorHelper.ScaleColor(mainColor, 5), LinearGradientType.BottomRightToTopLeft, 1);
							if (highlightBrush1.CanFreeze) highlightBrush1.Freeze();
							drawingContext.DrawGeometry(highlightBrush1, pen, boundingCircle);
							
							// The shrink here is 10 percent per side, 20 percent in total, so a
							// 20-pixel square becomes 16.
							innerRect.Inflate(innerRect.Width * -0.1, innerRect.Height * -0.1);
							EllipseGeometry circle1 = new EllipseGeometry(innerRect);
							
							RadialGradientBrush highlightBrush2 = new RadialGradientBrush();
							highlightBrush2.Center = new Point(0.75, 0.25);
							highlightBrush2.GradientOrigin = highlightBrush2.Center;
							highlightBrush2.RadiusX = 1;
							highlightBrush2.RadiusY = 1;
							highlightBrush2.GradientStops.Add(new GradientStop(ColorHelper.AdjustColor(mainColor, 2.5f), 0));
							highlightBrush2.GradientStops.Add(new GradientStop(ColorHelper.ScaleColor(mainColor, 7), 0.3));
							highlightBrush2.GradientStops.Add(new GradientStop(mainColor, 1));
							if (highlightBrush2.CanFreeze) highlightBrush2.Freeze();
							drawingContext.DrawGeometry(highlightBrush2, null, circle1);
						}
						else
							drawingContext.DrawGeometry(this.Background, pen, boundingCircle);
						
						break;
					}
					
					case PointerCapType.GearConcave: {
						// The gear cases repeat the fills of the matching circle cases, but
						// GeometryBase.GetGeometry builds the outline from a SegmentedRing over
						// the same square, with a second argument scaled to the square's width.
						Geometry baseGeometry = GeometryBase.GetGeometry(new SegmentedRing(innerRect, innerRect.Width * 0.05, 20));
						if (this.HasDropShadow) ShadowHelper.DrawAngledShadow(drawingContext, baseGeometry, 2, 2, value);
						
						if (isBackgroundEffectEnabled) {
							Brush highlightBrush1 = LinearGradientBrushExtension.CreateBrush(ColorHelper.ScaleColor(mainColor, 2), mainColor, LinearGradientType.TopLeftToBottomRight);
							if (highlightBrush1.CanFreeze) highlightBrush1.Freeze();
							drawingContext.DrawGeometry(highlightBrush1, pen, baseGeometry);
							
							innerRect.Inflate(innerRect.Width * -0.15, innerRect.Height * -0.15);
							// The ring is rebuilt from the shrunken square, so its width-based
							// argument shrinks as well: 0.05 of 14 gives 0.7, against 1.0 for the
							// outer square of 20.
							Geometry gearGeometry1 = GeometryBase.GetGeometry(new SegmentedRing(innerRect, innerRect.Width * 0.05, 20));
							
							Brush highlightBrush2 = LinearGradientBrushExtension.CreateBrush(ColorHelper.ScaleColor(mainColor, 2), mainColor, LinearGradientType.TopToBottom);
							if (highlightBrush2.CanFreeze) highlightBrush2.Freeze();
							drawingContext.DrawGeometry(highlightBrush2, null, gearGeometry1);
						}
						else
							drawingContext.DrawGeometry(this.Background, pen, baseGeometry);
						
						break;
					}
					
					case PointerCapType.GearConvex: {
						Geometry baseGeometry = GeometryBase.GetGeometry(new SegmentedRing(innerRect, innerRect.Width * 0.05, 20));
						if (this.HasDropShadow) ShadowHelper.DrawAngledShadow(drawingContext, baseGeometry, 2, 2, value);
						
						if (isBackgroundEffectEnabled) {
							SolidColorBrush baseBrush = new SolidColorBrush(mainColor);
							if (baseBrush.CanFreeze) baseBrush.Freeze();
							drawingContext.DrawGeometry(baseBrush, pen, baseGeometry);
							
							innerRect.Inflate(innerRect.Width * -0.05, innerRect.Height * -0.05);
							// A 5 percent inset per side shrinks 20 to 18, and the ring argument
							// drops from 1.0 to 0.9.
							Geometry gearGeometry1 = GeometryBase.GetGeometry(new SegmentedRing(innerRect, innerRect.Width * 0.05, 20));
							
							RadialGradientBrush highlightBrush1 = new RadialGradientBrush();
							highlightBrush1.Center = new Point(0.75, 0.25);
							highlightBrush1.GradientOrigin = highlightBrush1.Center;
							highlightBrush1.RadiusX = 1;
							highlightBrush1.RadiusY = 1;
							highlightBrush1.GradientStops.Add(new GradientStop(ColorHelper.AdjustColor(mainColor, 2.5f), 0));
							highlightBrush1.GradientStops.Add(new GradientStop(ColorHelper.ScaleColor(mainColor, 7), 0.3));
							highlightBrush1.GradientStops.Add(new GradientStop(mainColor, 1));
							if (highlightBrush1.CanFreeze) highlightBrush1.Freeze();
							drawingContext.DrawGeometry(highlightBrush1, null, gearGeometry1);
						}
						else
							drawingContext.DrawGeometry(this.Background, pen, baseGeometry);
						break;
					}
					
					case PointerCapType.GearFlat: {
						Geometry baseGeometry = GeometryBase.GetGeometry(new SegmentedRing(innerRect, innerRect.Width * 0.05, 20));
						if (this.HasDropShadow) ShadowHelper.DrawAngledShadow(drawingContext, baseGeometry, 2, 2, value);
						
						if (isBackgroundEffectEnabled) {
							Brush highlightBrush1 = LinearGradientBrushExtension.CreateBrush(ColorHelper.ScaleColor(mainColor, 5), mainColor, LinearGradientType.TopLeftToBottomRight);
							if (highlightBrush1.CanFreeze) highlightBrush1.Freeze();
							drawingContext.DrawGeometry(highlightBrush1, pen, baseGeometry);
							
							innerRect.Inflate(innerRect.Width * -0.05, innerRect.Height * -0.05);
							// This matches the flat circle case, with the inner gear rebuilt at 18
							// from a 20-pixel square.
							Geometry gearGeometry1 = GeometryBase.GetGeometry(new SegmentedRing(innerRect, innerRect.Width * 0.05, 20));
							
							Brush highlightBrush2 = LinearGradientBrushExtension.CreateBrush(ColorHelper.ScaleColor(mainColor, 1), mainColor, LinearGradientType.LeftToRight);
							if (highlightBrush2.CanFreeze) highlightBrush2.Freeze();
							drawingContext.DrawGeometry(highlightBrush2, null, gearGeometry1);
						}
						else
							drawingContext.DrawGeometry(this.Background, pen, baseGeometry);
						
						break;
					}
					
					case PointerCapType.GearShiny: {
						Geometry gearGeometry = GeometryBase.GetGeometry(new SegmentedRing(innerRect, innerRect.Width * 0.05, 20));
						if (this.HasDropShadow) ShadowHelper.DrawAngledShadow(drawingContext, gearGeometry, 2, 2, value);
						
						if (isBackgroundEffectEnabled) {
							Brush highlightBrush1 = LinearGradientBrushExtension.CreateBrush(Colors.White, ColorHelper.ScaleColor(mainColor, 5), LinearGradientType.BottomRightToTopLeft, 1);
							if (highlightBrush1.CanFreeze) highlightBrush1.Freeze();
							drawingContext.DrawGeometry(highlightBrush1, pen, gearGeometry);
							
							innerRect.Inflate(innerRect.Width * -0.1, innerRect.Height * -0.1);
							// The variable is reused for the inner gear only after the outer gear
							// has been drawn; the else branch below still sees the outer one.
							gearGeometry = GeometryBase.GetGeometry(new SegmentedRing(innerRect, innerRect.Width * 0.05, 20));
							
							RadialGradientBrush highlightBrush2 = new RadialGradientBrush();
							highlightBrush2.Center = new Point(0.75, 0.25);
							highlightBrush2.GradientOrigin = highlightBrush2.Center;
							highlightBrush2.RadiusX = 1;
							highlightBrush2.RadiusY = 1;
							highlightBrush2.GradientStops.Add(new GradientStop(ColorHelper.AdjustColor(mainColor, 2.5f), 0));
							highlightBrush2.GradientStops.Add(new GradientStop(ColorHelper.ScaleColor(mainColor, 7), 0.3));
							highlightBrush2.GradientStops.Add(new GradientStop(mainColor, 1));
							if (highlightBrush2.CanFreeze) highlightBrush2.Freeze();
							drawingContext.DrawGeometry(highlightBrush2, null, gearGeometry);
						}
						else
							drawingContext.DrawGeometry(this.Background, pen, gearGeometry);
						
						break;
					}
					
					// The image ignores innerRect, PointerExtent, the pen, the shadow and
					// Background; with a 32 by 32 image and centre (50, 30) the rect is (34, 14,
					// 32, 32).
					case PointerCapType.CustomImage: {
						if (this.ImageSource != null) {
							ImageDrawing imageDrawing = new ImageDrawing(this.ImageSource, new Rect(actualSize.X - (ImageSource.Width / 2), actualSize.Y - (ImageSource.Height / 2), ImageSource.Width, ImageSource.Height));
							drawingContext.DrawDrawing(imageDrawing);
						}
						break;
					}
					
					case PointerCapType.CustomGeometry: {
						// Nothing is drawn when Geometry is null; otherwise the geometry is fitted
						// to the cap square, for example bounds (0, 0, 10, 5) into (40, 20, 20,
						// 20) give scales 2 and 4 about (5, 2.5), then a shift of 45 and 27.5.
						if (this.Geometry != null) {
							try {
								Rect geometryBounds = this.Geometry.Bounds;
								double translateX = ((innerRect.Left + (innerRect.Width / 2)) - (geometryBounds.Left + (geometryBounds.Width / 2)));
								double translateY = ((innerRect.Top + (innerRect.Height / 2)) - (geometryBounds.Top + (geometryBounds.Height / 2)));
								
								double scaleX = innerRect.Width / geometryBounds.Width;
								double scaleY = innerRect.Height / geometryBounds.Height;
								
								TransformGroup transformGroup = new TransformGroup();
								// TransformGroup applies its children in order, so scaling about
								// the bounds centre keeps that centre fixed, and the translation
								// then moves it onto the square's centre; both scales are
								// independent, so the aspect ratio is not kept.
								transformGroup.Children.Add(new ScaleTransform(scaleX, scaleY, geometryBounds.Left + (geometryBounds.Width / 2), geometryBounds.Top + (geometryBounds.Height / 2)));
								transformGroup.Children.Add(new TranslateTransform(translateX, translateY));
								
								// The shadow, the fill and the pen stroke are all drawn under this
								// transform, so the border thickness is scaled too; this case
								// never uses the background effect.
								drawingContext.PushTransform(transformGroup);
								
								if (this.HasDropShadow) ShadowHelper.DrawAngledShadow(drawingContext, this.Geometry, 2, 2, value);
								
								drawingContext.DrawGeometry(this.Background, pen, this.Geometry);
							}
							finally {
								// This inner Pop removes only the fit transform, so the outer Pop
								// below still matches the rotation.
								drawingContext.Pop();
							}
						}
						break;
					}
				}
			}
			finally {
				// Runs even when a drawing call throws, keeping the push and pop count balanced on
				// the drawing context.
				drawingContext.Pop();
			}
			// The base renderer is called after the rotation has been popped, so whatever it draws
			// is not rotated with the cap.
			base.OnRender(drawingContext);
		}
	}
}
