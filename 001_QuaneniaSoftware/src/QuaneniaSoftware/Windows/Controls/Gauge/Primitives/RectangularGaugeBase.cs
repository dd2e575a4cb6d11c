using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Media;
using System.ComponentModel;
using QuaneniaSoftware.Windows.Media;
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Data;

namespace QuaneniaSoftware.Windows.Controls.Gauge.Primitives {
	/// <summary>
	/// Represents an Abstract class that forms the base for rectangular gauge elements.
	/// </summary>
	[DesignTimeVisible(false)]
	public abstract class RectangularGaugeBase : GaugeBase {
		
		private RectangularGlassEffect glassEffect;
		
		#region BackgroundGeometry
		#region BackgroundGeometry Property

		/// <summary>
		/// Identifies the <see cref="BackgroundGeometry"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BackgroundGeometryProperty = CircularGaugeBase.BackgroundGeometryProperty.AddOwner(typeof(RectangularGaugeBase), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
		
		#endregion
		
		#region BackgroundGeometry Property Accessors
		
		/// <summary>
		/// Gets or sets the geometry to use as the background.
		/// This value is only used when <see cref="BackgroundType"/> is set to <see cref="RectangularBackgroundType.CustomBackgroundGeometry"/>.
		/// This is a dependency property.
		/// </summary>
		public Geometry BackgroundGeometry {
			get { return (Geometry)GetValue(BackgroundGeometryProperty); }
			set { SetValue(BackgroundGeometryProperty, value); }
		}
		
		#endregion
		#endregion
		
		#region BackgroundImageSource
		#region BackgroundImageSource Property

		/// <summary>
		/// Identifies the <see cref="BackgroundImageSource"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BackgroundImageSourceProperty = CircularGaugeBase.BackgroundImageSourceProperty.AddOwner(typeof(RectangularGaugeBase), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
		
		#endregion
		
		#region BackgroundImageSource Property Accessors
		
		/// <summary>
		/// Gets or sets the image source used to render the background.
		/// This value is only used when <see cref="BackgroundType"/> is set to <see cref="RectangularBackgroundType.CustomBackgroundImage"/>.
		/// This is a dependency property.
		/// </summary>
		public ImageSource BackgroundImageSource {
			get { return (ImageSource)GetValue(BackgroundImageSourceProperty); }
			set { SetValue(BackgroundImageSourceProperty, value); }
		}
		
		#endregion
		#endregion
		
		#region BackgroundSizeRatio
		#region BackgroundSizeRatio Property

		/// <summary>
		/// Identifies the <see cref="BackgroundSizeRatio"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BackgroundSizeRatioProperty = DependencyProperty.Register(
			"BackgroundSizeRatio",
			typeof(double),
			typeof(RectangularGaugeBase),
			new FrameworkPropertyMetadata(0.88, FrameworkPropertyMetadataOptions.AffectsRender),
			new ValidateValueCallback(ValidateBackgroundSizeRatioValue)
		);

		/// <summary>
		/// Verifies that the specified value is valid for the <see cref="BackgroundSizeRatio"/> dependency property.
		/// </summary>
		/// <param name="value">The value to validate.</param>
		/// <returns>
		/// <see langword="true"/> if the value is valid; otherwise <see langword="false"/>.
		/// </returns>
		private static bool ValidateBackgroundSizeRatioValue(object value) {
			return ValidationHelper.ValidateDoubleIsBetweenInclusive(value, 0, 1);
		}
		
		#endregion
		
		#region BackgroundSizeRatio Property Accessors
		
		/// <summary>
		/// Gets or sets a value that represents the size of the background relative to the gauge's dimensions.
		/// This value must be a number between 0 and 1.
		/// The default value is 0.88.
		/// This is a dependency property.
		/// </summary>
		public double BackgroundSizeRatio {
			get { return (double)GetValue(BackgroundSizeRatioProperty); }
			set { SetValue(BackgroundSizeRatioProperty, value); }
		}
		
		#endregion
		#endregion
		
		#region BackgroundType
		#region BackgroundType Property
		
		/// <summary>
		/// Identifies the <see cref="BackgroundType"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BackgroundTypeProperty = DependencyProperty.Register(
			"BackgroundType",
			typeof(RectangularBackgroundType),
			typeof(RectangularGaugeBase),
			new FrameworkPropertyMetadata(RectangularBackgroundType.RoundedRectangleLightGradient, FrameworkPropertyMetadataOptions.AffectsRender)
		);
		
		#endregion
		
		#region BackgroundType Property Accessors
		
		/// <summary>
		/// Gets or sets the <see cref="RectangularBackgroundType"/>.  The default value is <see cref="RectangularBackgroundType.RoundedRectangleLightGradient"/>.
		/// This is a dependency property.
		/// </summary>
		public RectangularBackgroundType BackgroundType {
			get { return (RectangularBackgroundType)GetValue(BackgroundTypeProperty); }
			set { SetValue(BackgroundTypeProperty, value); }
		}
		
		#endregion
		#endregion
		
		#region FrameAngle

		/// <summary>
		/// Gets the angle to use when shading elements of the frame.
		/// </summary>
		protected virtual double FrameAngle {
			get { return 0; }
		}

		#endregion
		
		#region FrameType
		#region FrameType Property
		
		/// <summary>
		/// Identifies the <see cref="FrameType"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty FrameTypeProperty = DependencyProperty.Register(
			"FrameType",
			typeof(RectangularFrameType),
			typeof(RectangularGaugeBase),
			new FrameworkPropertyMetadata(RectangularFrameType.RoundedRectangleDarkerGradient, FrameworkPropertyMetadataOptions.AffectsRender, new PropertyChangedCallback(OnFrameTypeChanged))
		);

		/// <summary>
		/// Occurs when the value of the <see cref="FrameType"/> dependency property has changed.
		/// </summary>
		/// <param name="d">The dependency object that has changed.</param>
		/// <param name="e">The change event data.</param>
		private static void OnFrameTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			if (d is RectangularGaugeBase) ((RectangularGaugeBase)d).OnFrameTypeChanged();
		}

		/// <summary>
		/// Occurs when the value of the <see cref="FrameType"/> dependency property has changed.
		/// </summary>
		private void OnFrameTypeChanged() {
			switch (FrameType) {
				case RectangularFrameType.RoundedRectangleLightGradient:
					BackgroundType = RectangularBackgroundType.RoundedRectangleLightGradient;
					RimType = RectangularRimType.RoundedRectangleLightGradient;
					BackgroundSizeRatio = 0.88;
					break;

				case RectangularFrameType.RoundedRectangleDarkerGradient:
					BackgroundType = RectangularBackgroundType.RoundedRectangleLightGradient;
					RimType = RectangularRimType.RoundedRectangleDarkerGradient;
					BackgroundSizeRatio = 0.88;
					break;

				case RectangularFrameType.ClippedRectangle:
					BackgroundType = RectangularBackgroundType.ClippedRectangle;
					RimType = RectangularRimType.ClippedRectangle;
					BackgroundSizeRatio = 0.92;
					break;

				case RectangularFrameType.RoundedSideThickRim:
					BackgroundType = RectangularBackgroundType.RoundedSide;
					RimType = RectangularRimType.RoundedSideThickRim;
					BackgroundSizeRatio = 0.84;
					break;

				case RectangularFrameType.RoundedRectangleThinRim:
					BackgroundType = RectangularBackgroundType.RoundedRectangleDarkGradient;
					RimType = RectangularRimType.RoundedRectangleThinRim;
					BackgroundSizeRatio = 0.92;
					break;

				case RectangularFrameType.RectangleGradient:
					BackgroundType = RectangularBackgroundType.RoundedRectangleDarkGradient;
					RimType = RectangularRimType.RectangleGradient;
					BackgroundSizeRatio = 0.92;
					break;

				case RectangularFrameType.None:
					BackgroundType = RectangularBackgroundType.None;
					RimType = RectangularRimType.None;
					BackgroundSizeRatio = 0.9;
					break;

				case RectangularFrameType.RoundedSideThinRim:
					BackgroundType = RectangularBackgroundType.RoundedSide;
					RimType = RectangularRimType.RoundedSideThinRim;
					BackgroundSizeRatio = 0.92;
					break;
			}
		}
		
		#endregion
		
		#region FrameType Property Accessors
		
		/// <summary>
		/// Gets or sets the <see cref="RectangularFrameType"/> to use for the gauge.
		/// This is a dependency property.
		/// </summary>
		public RectangularFrameType FrameType {
			get { return (RectangularFrameType)GetValue(FrameTypeProperty); }
			set { SetValue(FrameTypeProperty, value); }
		}
		
		#endregion
		#endregion
		
		#region GlassType
		#region GlassType Property
		
		/// <summary>
		/// Identifies the <see cref="GlassType"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty GlassTypeProperty = DependencyProperty.Register(
			"GlassType",
			typeof(RectangularGlassType),
			typeof(RectangularGaugeBase),
			new FrameworkPropertyMetadata(RectangularGlassType.None, FrameworkPropertyMetadataOptions.AffectsRender, new PropertyChangedCallback(OnGlassTypeChanged))
		);

		/// <summary>
		/// Occurs when the value of the <see cref="GlassType"/> dependency property has changed.
		/// </summary>
		/// <param name="d">The dependency object that has changed.</param>
		/// <param name="e">The change event data.</param>
		private static void OnGlassTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			if (d is RectangularGaugeBase) ((RectangularGaugeBase)d).OnGlassTypeChanged();
		}

		/// <summary>
		/// Occurs when the value of the <see cref="GlassType"/> dependency property has changed.
		/// </summary>
		private void OnGlassTypeChanged() {
			if (glassEffect != null) {
				((IVisualParent)this).RemoveVisualChild(glassEffect);
				((ILogicalParent)this).RemoveLogicalChild(glassEffect);
			}

			glassEffect = new RectangularGlassEffect(GlassType);
			((ILogicalParent)this).AddLogicalChild(glassEffect);
			((IVisualParent)this).AddVisualChild(glassEffect);

			GaugeElement.SetZIndex(glassEffect, 100);
		}
		
		#endregion
		
		#region GlassType Property Accessors
		
		/// <summary>
		/// Gets or sets the <see cref="RectangularGlassType"/> to use for the gauge.
		/// This is a dependency property.
		/// </summary>
		public RectangularGlassType GlassType {
			get { return (RectangularGlassType)GetValue(GlassTypeProperty); }
			set { SetValue(GlassTypeProperty, value); }
		}
		
		#endregion
		#endregion
		
		
		/// <summary>
		/// Gets an enumerator to the logical children of the element.
		/// </summary>
		protected override System.Collections.IEnumerator LogicalChildren {
			get { return LogicalTreeHelperExtended.Merge(base.LogicalChildren, glassEffect); }
		}
		
		#region RimGeometry
		#region RimGeometry Property

		/// <summary>
		/// Identifies the <see cref="RimGeometry"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty RimGeometryProperty = CircularGaugeBase.RimGeometryProperty.AddOwner(typeof(RectangularGaugeBase), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
		
		#endregion
		
		#region RimGeometry Property Accessors
		
		/// <summary>
		/// Gets or sets the geometry to use for the gauge's rim.
		/// This value is only used when <see cref="RimType"/> is set to <see cref="RectangularRimType.CustomRimGeometry"/>.
		/// This is a dependency property.
		/// </summary>
		public Geometry RimGeometry {
			get { return (Geometry)GetValue(RimGeometryProperty); }
			set { SetValue(RimGeometryProperty, value); }
		}
		
		#endregion
		#endregion
		
		#region RimImageSource
		#region RimImageSource Property

		/// <summary>
		/// Identifies the <see cref="RimImageSource"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty RimImageSourceProperty = CircularGaugeBase.RimImageSourceProperty.AddOwner(typeof(RectangularGaugeBase), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
		
		#endregion
		
		#region RimImageSource Property Accessors
		
		/// <summary>
		/// Gets or sets the image source used to render the rim.
		/// This value is only used when <see cref="RimType"/> is set to <see cref="RectangularRimType.CustomRimImage"/>.
		/// This is a dependency property.
		/// </summary>
		public ImageSource RimImageSource {
			get { return (ImageSource)GetValue(RimImageSourceProperty); }
			set { SetValue(RimImageSourceProperty, value); }
		}
		
		#endregion
		#endregion
		
		#region RimType
		#region RimType Property
		
		/// <summary>
		/// Identifies the <see cref="RimType"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty RimTypeProperty = DependencyProperty.Register(
			"RimType",
			typeof(RectangularRimType),
			typeof(RectangularGaugeBase),
			new FrameworkPropertyMetadata(RectangularRimType.RoundedRectangleDarkerGradient, FrameworkPropertyMetadataOptions.AffectsRender)
		);
		
		#endregion
		
		#region RimType Property Accessors
		
		/// <summary>
		/// Gets or sets the <see cref="RectangularRimType"/>.  The default value is <see cref="RectangularRimType.RoundedRectangleDarkerGradient"/>.
		/// This is a dependency property.
		/// </summary>
		public RectangularRimType RimType {
			get { return (RectangularRimType)GetValue(RimTypeProperty); }
			set { SetValue(RimTypeProperty, value); }
		}
		
		#endregion
		#endregion
		
		/// <summary>
		/// Creates a new <see cref="RectangularGaugeBase"/> instance.
		/// </summary>
		protected RectangularGaugeBase()
			: base() {
			// Initialize the glass effect.  This is done so that we don't have to do null checks when setting properties.
			OnGlassTypeChanged();
		}

		/// <summary>
		/// Measures the size needed to display the control.
		/// </summary>
		/// <param name="availableSize">The size available for display.</param>
		/// <returns>
		/// The size needed to display the control.
		/// </returns>
		protected override Size MeasureOverride(Size availableSize) {
			if (glassEffect != null) glassEffect.Measure(availableSize);

			return base.MeasureOverride(availableSize);
		}

		/// <summary>
		/// Arranges the child elements of the control.
		/// </summary>
		/// <param name="finalSize">The final size at which the control must be arranged relative to its parent.</param>
		/// <returns>
		/// The final <see cref="Size"/> that the control requires to layout its children.
		/// </returns>
		protected override Size ArrangeOverride(Size finalSize) {
			if (glassEffect != null) glassEffect.Arrange(new Rect(new Point(0, 0), finalSize));

			return base.ArrangeOverride(finalSize);
		}

		/// <summary>
		/// Draws the content.
		/// </summary>
		/// <param name="drawingContext">The drawing instructions for a specific element.  This context is provided to the layout system.</param>
		protected override void OnRender(DrawingContext drawingContext) {
			RenderFrameRim(drawingContext);
			RenderFrameBackground(drawingContext);
			base.OnRender(drawingContext);
		}

		/// <summary>
		/// Renders the frame's background visual.
		/// </summary>
		/// <param name="drawingContext">The drawing context to use for rendering.</param>
		/// <exception cref="ArgumentNullException"><paramref name="drawingContext"/> is <see langword="null"/>.</exception>
		protected virtual void RenderFrameBackground(DrawingContext drawingContext) {
			if (drawingContext == null) throw new ArgumentNullException("drawingContext");

			// If the background type is "None", we don't have to draw anything
			if (RectangularBackgroundType.None == BackgroundType) return;

			Rect rect = new Rect(new Point(0, 0), new Size(ActualWidth, ActualHeight));
			double arcRadius = Math.Max(Math.Min(ActualWidth, ActualHeight) * 0.2, 2);
			double shadeExtents = -Math.Min(ActualWidth, ActualHeight) * (1 - BackgroundSizeRatio) * 0.5;
			double angle = FrameAngle;

			bool isEffectEnabled = false;
			Color effectColor = Colors.Transparent;

			SolidColorBrush solidBackground = Background as SolidColorBrush;
			if (null != solidBackground) {
				isEffectEnabled = IsBackgroundEffectEnabled;
				effectColor = solidBackground.Color;
			}

			Brush backgroundBrush;
			Geometry geometry;

			switch (BackgroundType) {
				case RectangularBackgroundType.ClippedRectangle: {
					double radius = arcRadius * 0.4;
					rect.Inflate(shadeExtents, shadeExtents); // We can inflate the rectangle here since we're only drawing geometry
					Geometry backgroundGeometry = global::GeometryBase.GetGeometry(new global::RoundedBox(rect, radius, radius, true));

					if (isEffectEnabled) {
						LinearGradientBrush effectBackgroundBrush = new LinearGradientBrush(ColorHelper.AdjustColor(effectColor, 7f), ColorHelper.ScaleColor(effectColor, 4f), angle);
						effectBackgroundBrush.GradientStops.Add(new GradientStop(ColorHelper.ScaleColor(effectColor, 4f), 0.85));
						if (effectBackgroundBrush.CanFreeze) effectBackgroundBrush.Freeze();
						drawingContext.DrawGeometry(effectBackgroundBrush, null, backgroundGeometry);
					}
					else
						drawingContext.DrawGeometry(Background, null, backgroundGeometry);
					break;
				}

				case RectangularBackgroundType.RoundedSide: {
					rect.Inflate(shadeExtents, shadeExtents); // We can inflate the rectangle here since we're only drawing geometry
					double backgroundRadius = Math.Min(rect.Height, rect.Width) / 2;
					Geometry backgroundGeometry = new RectangleGeometry(rect, backgroundRadius, backgroundRadius);

					if (isEffectEnabled) {
						LinearGradientBrush effectBackgroundBrush = new LinearGradientBrush(ColorHelper.AdjustColor(effectColor, 7f), ColorHelper.ScaleColor(effectColor, 4f), angle);
						effectBackgroundBrush.GradientStops.Add(new GradientStop(ColorHelper.ScaleColor(effectColor, 4f), 0.7));
						if (effectBackgroundBrush.CanFreeze) effectBackgroundBrush.Freeze();
						drawingContext.DrawGeometry(effectBackgroundBrush, null, backgroundGeometry);
					}
					else
						drawingContext.DrawGeometry(Background, null, backgroundGeometry);
					break;
				}

				case RectangularBackgroundType.RoundedRectangleLightGradient: {
					double radius = arcRadius * 0.4;
					rect.Inflate(shadeExtents, shadeExtents); // We can inflate the rectangle here since we're only drawing geometry
					Geometry backgroundGeometry = new RectangleGeometry(rect, radius, radius);

					if (isEffectEnabled) {
						LinearGradientBrush effectBackgroundBrush = new LinearGradientBrush(ColorHelper.AdjustColor(effectColor, 7f), effectColor, angle);
						effectBackgroundBrush.GradientStops.Add(new GradientStop(effectColor, 0.5));
						if (effectBackgroundBrush.CanFreeze) effectBackgroundBrush.Freeze();
						drawingContext.DrawGeometry(effectBackgroundBrush, null, backgroundGeometry);
					}
					else
						drawingContext.DrawGeometry(Background, null, backgroundGeometry);
					break;
				}
				
				case RectangularBackgroundType.RoundedRectangleDarkGradient: {
					double radius = arcRadius * 0.4;
					rect.Inflate(shadeExtents, shadeExtents); // We can inflate the rectangle here since we're only drawing geometry
					Geometry backgroundGeometry = new RectangleGeometry(rect, radius, radius);

					if (isEffectEnabled) {
						LinearGradientBrush effectBackgroundBrush = new LinearGradientBrush(ColorHelper.AdjustColor(effectColor, 7f), ColorHelper.ScaleColor(effectColor, 4f), angle);
						effectBackgroundBrush.GradientStops.Add(new GradientStop(ColorHelper.ScaleColor(effectColor, 4f), 0.7));
						if (effectBackgroundBrush.CanFreeze) effectBackgroundBrush.Freeze();
						drawingContext.DrawGeometry(effectBackgroundBrush, null, backgroundGeometry);
					}
					else
						drawingContext.DrawGeometry(Background, null, backgroundGeometry);
					break;
				}

				case RectangularBackgroundType.CustomBackgroundGeometry: {
					geometry = BackgroundGeometry;
					if (null == geometry) return;

					Rect geometryRect = geometry.Bounds;
					Point rectCenter = new Point(rect.Left + rect.Width / 2, rect.Top + rect.Height / 2);
					double dx = rectCenter.X - (geometryRect.Left + geometryRect.Width / 2);
					double dy = rectCenter.Y - (geometryRect.Top + geometryRect.Height / 2);
					double sx = rect.Width * BackgroundSizeRatio / geometryRect.Width;
					double sy = rect.Height * BackgroundSizeRatio / geometryRect.Height;

					TransformGroup transformGroup = new TransformGroup();
					transformGroup.Children.Add(new TranslateTransform(dx, dy));
					transformGroup.Children.Add(new ScaleTransform(sx, sy, rectCenter.X, rectCenter.Y));
					drawingContext.PushTransform(transformGroup);

					if (isEffectEnabled) {
						backgroundBrush = LinearGradientBrushExtension.CreateBrush(ColorHelper.ScaleColor(effectColor, 0f), ColorHelper.AdjustColor(effectColor, 4f), LinearGradientType.VerticalBottom);
						if (backgroundBrush.CanFreeze) backgroundBrush.Freeze();
					}
					else
						backgroundBrush = Background;

					try {
						// Render custom background geometry
						drawingContext.DrawGeometry(backgroundBrush, null, geometry);
					}
					finally {
						drawingContext.Pop();
					}
					break;
				}

				case RectangularBackgroundType.CustomBackgroundImage: {
					if (null == BackgroundImageSource) return;

					Point rectCenter = new Point(ActualWidth / 2, ActualHeight / 2);
					ImageDrawing imageDrawing = new ImageDrawing(BackgroundImageSource, new Rect(rectCenter.X - (ActualWidth * BackgroundSizeRatio) / 2, rectCenter.Y - (ActualHeight * BackgroundSizeRatio) / 2, ActualWidth * BackgroundSizeRatio, ActualHeight * BackgroundSizeRatio));
					drawingContext.DrawDrawing(imageDrawing);
					break;
				}
			}
		}

		/// <summary>
		/// Renders the frame's rim visual.
		/// </summary>
		/// <param name="drawingContext">The drawing context to use for rendering.</param>
		/// <exception cref="ArgumentNullException"><paramref name="drawingContext"/> is <see langword="null"/>.</exception>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		protected virtual void RenderFrameRim(DrawingContext drawingContext) {
			if (drawingContext == null) throw new ArgumentNullException("drawingContext");

			// If the rim type is "None", we don't have to draw anything
			if (RectangularRimType.None == RimType) return;

			Rect rect = new Rect(new Point(0, 0), new Size(ActualWidth, ActualHeight));
			double arcRadius = Math.Max(Math.Min(ActualWidth, ActualHeight) * 0.2, 2);
			bool isEffectEnabled = false;
			Color effectColor = Colors.Transparent;
			double angle = FrameAngle;

			SolidColorBrush solidRim = RimBrush as SolidColorBrush;
			if (null != solidRim) {
				isEffectEnabled = IsRimEffectEnabled;
				effectColor = solidRim.Color;
			}

			Brush rimBrush;
			Geometry geometry;

			switch (RimType) {
				case RectangularRimType.ClippedRectangle: {
					double radius = arcRadius * 0.4;
					geometry = global::GeometryBase.GetGeometry(new global::RoundedBox(rect, radius, radius, true));
					drawingContext.DrawGeometry(RimBrush, null, geometry);

					if (isEffectEnabled) {
						double rimInflateOutside = -arcRadius * 0.1;
						rect.Inflate(rimInflateOutside, rimInflateOutside);
						geometry = global::GeometryBase.GetGeometry(new global::RoundedBox(rect, radius, radius, true));
						LinearGradientBrush clippedRimBrush = new LinearGradientBrush(ColorHelper.AdjustColor(effectColor, 7f), effectColor, angle);
						clippedRimBrush.GradientStops.Add(new GradientStop(effectColor, 0.7));
						if (clippedRimBrush.CanFreeze) clippedRimBrush.Freeze();
						drawingContext.DrawGeometry(clippedRimBrush, null, geometry);
					}
					break;
				}

				case RectangularRimType.RectangleGradient: {
					geometry = new RectangleGeometry(rect);
					drawingContext.DrawGeometry(RimBrush, null, geometry);

					if (isEffectEnabled) {
						double rimInflateOutside = -arcRadius * 0.1;
						rect.Inflate(rimInflateOutside, rimInflateOutside);
						geometry = new RectangleGeometry(rect);
						LinearGradientBrush rectangleRimBrush = new LinearGradientBrush(ColorHelper.AdjustColor(effectColor, 7f), effectColor, angle);
						rectangleRimBrush.GradientStops.Add(new GradientStop(effectColor, 0.7));
						if (rectangleRimBrush.CanFreeze) rectangleRimBrush.Freeze();
						drawingContext.DrawGeometry(rectangleRimBrush, null, geometry);
					}
					break;
				}

				case RectangularRimType.RoundedSideThinRim: {
					double radius = Math.Min(rect.Height, rect.Width) / 2;
					geometry = new RectangleGeometry(rect, radius, radius);
					drawingContext.DrawGeometry(RimBrush, null, geometry);

					// Inner
					if (isEffectEnabled) {
						double inflateInner = -arcRadius * 0.2;
						rect.Inflate(inflateInner, inflateInner);
						radius = Math.Min(rect.Height, rect.Width) / 2;
						geometry = new RectangleGeometry(rect, radius, radius);

						LinearGradientBrush roundedSideRimBrush = new LinearGradientBrush(ColorHelper.AdjustColor(effectColor, 7f), effectColor, angle);
						roundedSideRimBrush.GradientStops.Add(new GradientStop(effectColor, 0.7));
						if (roundedSideRimBrush.CanFreeze) roundedSideRimBrush.Freeze();
						drawingContext.DrawGeometry(roundedSideRimBrush, null, geometry);
					}
					break;
				}

				case RectangularRimType.RoundedSideThickRim: {
					double radius = Math.Min(rect.Height, rect.Width) / 2;
					Geometry backgroundGeometry = new RectangleGeometry(rect, radius, radius);
					drawingContext.DrawGeometry(RimBrush, null, backgroundGeometry);

					if (isEffectEnabled) {
						double rimInflateInner = -arcRadius * 0.4;
						rect.Inflate(rimInflateInner, rimInflateInner);
						radius = Math.Min(rect.Height, rect.Width) / 2;
						backgroundGeometry = new RectangleGeometry(rect, radius, radius);

						LinearGradientBrush roundedSideInnerBrush = new LinearGradientBrush(ColorHelper.AdjustColor(effectColor, 7f), effectColor, angle);
						roundedSideInnerBrush.GradientStops.Add(new GradientStop(effectColor, 0.5));
						drawingContext.DrawGeometry(roundedSideInnerBrush, null, backgroundGeometry);
					}
					break;
				}

				case RectangularRimType.RoundedRectangleThinRim: {
					double radius = arcRadius * 0.4;
					geometry = new RectangleGeometry(rect, radius, radius);
					drawingContext.DrawGeometry(RimBrush, null, geometry);

					// Inner
					if (isEffectEnabled) {
						double rimInflateOutside = -arcRadius * 0.1;
						rect.Inflate(rimInflateOutside, rimInflateOutside);
						geometry = new RectangleGeometry(rect, radius, radius);
						LinearGradientBrush roundedRectangleInnerRimBrush = new LinearGradientBrush(ColorHelper.AdjustColor(effectColor, 7f), effectColor, angle);
						roundedRectangleInnerRimBrush.GradientStops.Add(new GradientStop(effectColor, 0.7));
						if (roundedRectangleInnerRimBrush.CanFreeze) roundedRectangleInnerRimBrush.Freeze();
						drawingContext.DrawGeometry(roundedRectangleInnerRimBrush, null, geometry);
					}
					break;
				}

				case RectangularRimType.RoundedRectangleLightGradient: {
					double radius = arcRadius * 0.4;
					Geometry rimGeometry = new RectangleGeometry(rect, radius, radius);
					drawingContext.DrawGeometry(RimBrush, null, rimGeometry);

					if (isEffectEnabled) {
						double rimInflateOutside = -arcRadius * 0.1;
						rect.Inflate(rimInflateOutside, rimInflateOutside);
						rimGeometry = new RectangleGeometry(rect, radius, radius);
						LinearGradientBrush roundedRectangleBrush = new LinearGradientBrush(ColorHelper.AdjustColor(effectColor, 7f), effectColor, angle);
						roundedRectangleBrush.GradientStops.Add(new GradientStop(effectColor, 0.3));
						if (roundedRectangleBrush.CanFreeze) roundedRectangleBrush.Freeze();
						drawingContext.DrawGeometry(roundedRectangleBrush, null, rimGeometry);
					}
					break;
				}
				
				case RectangularRimType.RoundedRectangleDarkerGradient: {
					double radius = arcRadius * 0.4;
					Geometry rimGeometry = new RectangleGeometry(rect, radius, radius);
					drawingContext.DrawGeometry(RimBrush, null, rimGeometry);

					if (isEffectEnabled) {
						double rimInflateOutside = -arcRadius * 0.1;
						rect.Inflate(rimInflateOutside, rimInflateOutside);
						rimGeometry = new RectangleGeometry(rect, radius, radius);
						rimBrush = LinearGradientBrushExtension.CreateBrush(ColorHelper.AdjustColor(effectColor, 0f), ColorHelper.AdjustColor(effectColor, 2f), LinearGradientType.Vertical);
						if (rimBrush.CanFreeze) rimBrush.Freeze();
						drawingContext.DrawGeometry(rimBrush, null, rimGeometry);
					}
					break;
				}

				case RectangularRimType.CustomRimGeometry: {
					geometry = RimGeometry;
					if (null == geometry) return;

					Rect geometryRect = geometry.Bounds;
					Point rectCenter = new Point(rect.Left + rect.Width / 2, rect.Top + rect.Height / 2);
					double dx = rectCenter.X - (geometryRect.Left + geometryRect.Width / 2);
					double dy = rectCenter.Y - (geometryRect.Top + geometryRect.Height / 2);
					double sx = rect.Width / geometryRect.Width;
					double sy = rect.Height / geometryRect.Height;

					TransformGroup transformGroup = new TransformGroup();
					transformGroup.Children.Add(new TranslateTransform(dx, dy));
					transformGroup.Children.Add(new ScaleTransform(sx, sy, rectCenter.X, rectCenter.Y));
					drawingContext.PushTransform(transformGroup);

					if (isEffectEnabled) {
						rimBrush = LinearGradientBrushExtension.CreateBrush(ColorHelper.ScaleColor(effectColor, 0f), ColorHelper.AdjustColor(effectColor, 4f), LinearGradientType.VerticalTop);
						if (rimBrush.CanFreeze) rimBrush.Freeze();
					}
					else
						rimBrush = RimBrush;
					
					try {
						drawingContext.DrawGeometry(rimBrush, null, geometry);
					}
					finally {
						drawingContext.Pop();
					}
					break;
				}

				case RectangularRimType.CustomRimImage: {
					if (null == RimImageSource) return;

					Point rectCenter = new Point(ActualWidth / 2, ActualHeight / 2);
					ImageDrawing imageDrawing = new ImageDrawing(RimImageSource, new Rect(rectCenter.X - (ActualWidth / 2), rectCenter.Y - (ActualHeight / 2), ActualWidth, ActualHeight));
					drawingContext.DrawDrawing(imageDrawing);
					break;
				}
			}
		}
	}
}
