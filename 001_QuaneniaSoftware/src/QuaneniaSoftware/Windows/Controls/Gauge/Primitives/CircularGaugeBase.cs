/*
 * Provides the shared frame for round gauges: it paints a rim, paints a background inside it, and
 * keeps a glass-effect child above the gauge content, all sized from an inheritable Radius.
 * Changing FrameType runs a callback that writes a matching BackgroundType, RimType and
 * BackgroundRadiusRatio, and each of those can still be set on its own afterwards. OnRender paints
 * the rim first and the background over it. Both are centred on the control and scaled from the
 * pixel radius that Radius resolves against the smaller half of ActualWidth and ActualHeight. When
 * the rim or background brush is a SolidColorBrush and its effect flag is on, that colour is
 * turned into layered gradients; otherwise the brush fills the plain shape. Changing GlassType
 * swaps the glass child in both the logical and the visual tree, and measure and arrange give it
 * the whole area of the control.
 */
using QuaneniaSoftware.Windows.Data;
using QuaneniaSoftware.Windows.Media;
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Gauge.Primitives
{
	/// <summary>Represents a circular gauge base element.
	/// </summary>
	[DesignTimeVisible(false)]
	public abstract class CircularGaugeBase : GaugeBase
	{
		// Fields
		private CircularGlassEffect glassEffect;

		// Dependency Properties
		/// <summary>Identifies the <see cref="BackgroundGeometry"/> dependency property.</summary>
		public static readonly DependencyProperty BackgroundGeometryProperty = DependencyProperty.Register("BackgroundGeometry", typeof(Geometry), typeof(CircularGaugeBase), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
		/// <summary>Identifies the <see cref="BackgroundImageSource"/> dependency property.</summary>
		public static readonly DependencyProperty BackgroundImageSourceProperty = DependencyProperty.Register("BackgroundImageSource", typeof(ImageSource), typeof(CircularGaugeBase), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
		/// <summary>Identifies the <see cref="BackgroundRadiusRatio"/> dependency property.</summary>
		public static readonly DependencyProperty BackgroundRadiusRatioProperty = DependencyProperty.Register("BackgroundRadiusRatio", typeof(double), typeof(CircularGaugeBase), new FrameworkPropertyMetadata(0.7846, FrameworkPropertyMetadataOptions.AffectsRender), (value) => ValidationHelper.ValidateDoubleIsBetweenInclusive(value, 0d, 1d));
		/// <summary>Identifies the <see cref="BackgroundType"/> dependency property.</summary>
		public static readonly DependencyProperty BackgroundTypeProperty = DependencyProperty.Register("BackgroundType", typeof(CircularBackgroundType), typeof(CircularGaugeBase), new FrameworkPropertyMetadata(CircularBackgroundType.CircularOrb, FrameworkPropertyMetadataOptions.AffectsRender));
		/// <summary>Identifies the <see cref="FrameType"/> dependency property.</summary>
		public static readonly DependencyProperty FrameTypeProperty = DependencyProperty.Register("FrameType", typeof(CircularFrameType), typeof(CircularGaugeBase), new FrameworkPropertyMetadata(CircularFrameType.CircularOrb, FrameworkPropertyMetadataOptions.AffectsRender, new PropertyChangedCallback(CircularGaugeBase.OnFrameTypeChanged)));
		/// <summary>Identifies the <see cref="GlassType"/> dependency property.</summary>
		public static readonly DependencyProperty GlassTypeProperty = DependencyProperty.Register("GlassType", typeof(CircularGlassType), typeof(CircularGaugeBase), new FrameworkPropertyMetadata(CircularGlassType.None, FrameworkPropertyMetadataOptions.AffectsRender, new PropertyChangedCallback(CircularGaugeBase.OnGlassTypeChanged)));
		/// <summary>Identifies the <see cref="Radius"/> dependency property.</summary>
		public static readonly DependencyProperty RadiusProperty = DependencyProperty.RegisterAttached("Radius", typeof(Unit), typeof(CircularGaugeBase), new FrameworkPropertyMetadata(Unit.Percentage(100), FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.Inherits, new PropertyChangedCallback(CircularGaugeBase.OnUnitBasesChanged)), new ValidateValueCallback(Unit.ValidateIsPositive));
		/// <summary>Identifies the <see cref="RimGeometry"/> dependency property.</summary>
		public static readonly DependencyProperty RimGeometryProperty = DependencyProperty.Register("RimGeometry", typeof(Geometry), typeof(CircularGaugeBase), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
		/// <summary>Identifies the <see cref="RimImageSource"/> dependency property.</summary>
		public static readonly DependencyProperty RimImageSourceProperty = DependencyProperty.Register("RimImageSource", typeof(ImageSource), typeof(CircularGaugeBase), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
		/// <summary>Identifies the <see cref="RimType"/> dependency property.</summary>
		public static readonly DependencyProperty RimTypeProperty = DependencyProperty.Register("RimType", typeof(CircularRimType), typeof(CircularGaugeBase), new FrameworkPropertyMetadata(CircularRimType.CircularMediumRim, FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>
		/// Initializes a new instance of the <see cref="CircularGaugeBase"/> class.
		/// </summary>
		protected CircularGaugeBase()
		{
			// Runs before any property can change, so glassEffect is set before the first layout
			// pass; with the default GlassType of None a glass child is still created.
			// UpdateStandardBackgroundAndRim is not called here, so a new gauge starts from the
			// registered defaults of BackgroundType, RimType and BackgroundRadiusRatio rather than
			// from a FrameType lookup.
			this.UpdateGlassEffect();
		}

		/// <summary>
		/// Called when the <see cref="FrameTypeProperty"/> property value has changed.
		/// </summary>
		/// <param name="sender">The <see cref="CircularGaugeBase"/> containing the changed value.</param>
		/// <param name="e">A <see cref="DependencyPropertyChangedEventArgs"/> that contains the event data.</param>
		private static void OnFrameTypeChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			(sender as CircularGaugeBase)?.UpdateStandardBackgroundAndRim();
		}

		/// <summary>
		/// Called when the <see cref="GlassTypeProperty"/> property value has changed.
		/// </summary>
		/// <param name="sender">The <see cref="CircularGaugeBase"/> containing the changed value.</param>
		/// <param name="e">A <see cref="DependencyPropertyChangedEventArgs"/> that contains the event data.</param>
		private static void OnGlassTypeChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			(sender as CircularGaugeBase)?.UpdateGlassEffect();
		}

		/// <summary>
		/// Called when properties that affect unit bases are changed.
		/// </summary>
		/// <param name="sender">The <see cref="CircularGaugeBase"/> containing the changed properties.</param>
		/// <param name="e">A <see cref="DependencyPropertyChangedEventArgs"/> that contains the event data.</param>
		private static void OnUnitBasesChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			(sender as CircularGaugeBase)?.UpdateUnitBases();
		}

		/// <summary>
		/// Applies the background type, rim type and background radius ratio that belong to the current frame type.
		/// </summary>
		private void UpdateStandardBackgroundAndRim()
		{
			// Each case writes local values, so a BackgroundType, RimType or BackgroundRadiusRatio
			// set before FrameType changes is overwritten, while one set afterwards stays. This
			// runs only from the FrameType change callback, which fires only when the value really
			// changes; assigning CircularOrb to a fresh gauge therefore runs nothing, and the
			// registered defaults already pair the CircularOrb background with CircularMediumRim.
			// A FrameType value without a case leaves all three properties as they were.
			switch (this.FrameType)
			{
				case CircularFrameType.None:
					this.BackgroundType = CircularBackgroundType.None;
					this.RimType = CircularRimType.None;
					// Zero is the lower bound that the BackgroundRadiusRatio validation accepts;
					// both renderers return early for None anyway, so nothing of the frame is
					// drawn.
					this.BackgroundRadiusRatio = 0d;
					break;
				case CircularFrameType.ClippedRectangle:
					this.BackgroundType = CircularBackgroundType.CircularDarkEdge;
					this.RimType = CircularRimType.ClippedRectangle;
					// Every ratio in this switch stays inside the 0 to 1 range that
					// BackgroundRadiusRatio validates; the background radius is the pixel radius
					// times this value, so a pixel radius of 100 gives a background radius of
					// about 90.8 here.
					this.BackgroundRadiusRatio = 0.9076923076923077;
					break;
				case CircularFrameType.CircularGear:
					this.BackgroundType = CircularBackgroundType.CircularSideGradient;
					this.RimType = CircularRimType.CircularGearRim;
					this.BackgroundRadiusRatio = 0.8615384615384616;
					break;
				case CircularFrameType.SemicircularClippedRectangle:
					this.BackgroundType = CircularBackgroundType.SemicircularTopGradient;
					this.RimType = CircularRimType.SemicircularClippedRectangle;
					this.BackgroundRadiusRatio = 0.8961538461538462;
					break;
				// CircularNoRimSideGradient paints a single full disc, so for this frame only the
				// background drawn over it marks where the edge ends.
				case CircularFrameType.CircularDarkEdge:
					this.BackgroundType = CircularBackgroundType.CircularDarkEdge;
					this.RimType = CircularRimType.CircularNoRimSideGradient;
					this.BackgroundRadiusRatio = 0.9076923076923077;
					break;
				case CircularFrameType.FanRoundedRectangle:
					this.BackgroundType = CircularBackgroundType.FanSideGradient;
					this.RimType = CircularRimType.FanRoundedRectangle;
					this.BackgroundRadiusRatio = 0.9115384615384615;
					break;
				case CircularFrameType.SemicircularThickRim:
					this.BackgroundType = CircularBackgroundType.SemicircularOrb;
					this.RimType = CircularRimType.SemicircularThickRim;
					this.BackgroundRadiusRatio = 0.9076923076923077;
					break;
				// CircularTopGradient and CircularEclipseShade below share rim type and ratio and
				// differ only in the background that is drawn.
				case CircularFrameType.CircularTopGradient:
					this.BackgroundType = CircularBackgroundType.CircularTopGradient;
					this.RimType = CircularRimType.CircularNoRimMediumGradient;
					this.BackgroundRadiusRatio = 0.9538461538461539;
					break;
				case CircularFrameType.CircularEclipseShade:
					this.BackgroundType = CircularBackgroundType.CircularEclipseShade;
					this.RimType = CircularRimType.CircularNoRimMediumGradient;
					this.BackgroundRadiusRatio = 0.9538461538461539;
					break;
				case CircularFrameType.SemicircularRoundedRectangle:
					this.BackgroundType = CircularBackgroundType.SemicircularSideGradient;
					this.RimType = CircularRimType.SemicircularRoundedRectangle;
					this.BackgroundRadiusRatio = 0.8961538461538462;
					break;
				case CircularFrameType.RoundedRectangle:
					this.BackgroundType = CircularBackgroundType.CircularTopGradient;
					this.RimType = CircularRimType.RoundedRectangle;
					this.BackgroundRadiusRatio = 0.9076923076923077;
					break;
				case CircularFrameType.CircularThickRim:
					this.BackgroundType = CircularBackgroundType.CircularSideGradient;
					this.RimType = CircularRimType.CircularThickRim;
					this.BackgroundRadiusRatio = 0.8769230769230769;
					break;
				// Same background and rim pairing as the registered defaults of BackgroundType and
				// RimType.
				case CircularFrameType.CircularOrb:
					this.BackgroundType = CircularBackgroundType.CircularOrb;
					this.RimType = CircularRimType.CircularMediumRim;
					this.BackgroundRadiusRatio = 0.7846153846153846;
					break;
				case CircularFrameType.CircularThickRimEclipse:
					this.BackgroundType = CircularBackgroundType.CircularEclipseShade;
					this.RimType = CircularRimType.CircularThinRim;
					this.BackgroundRadiusRatio = 0.8615384615384616;
					break;
				case CircularFrameType.FanClippedRectangle:
					this.BackgroundType = CircularBackgroundType.FanTopGradient;
					this.RimType = CircularRimType.FanClippedRectangle;
					this.BackgroundRadiusRatio = 0.9115384615384615;
					break;
				case CircularFrameType.SemicircularThinRim:
					this.BackgroundType = CircularBackgroundType.SemicircularSideGradient;
					this.RimType = CircularRimType.SemicircularThinRim;
					this.BackgroundRadiusRatio = 0.9538461538461539;
					break;
			}
		}

		/// <summary>
		/// Replaces the glass effect child with one that matches the current glass type.
		/// </summary>
		private void UpdateGlassEffect()
		{
			// glassEffect is the only glass child this class tracks; the old one is detached from
			// the visual tree and then from the logical tree before its replacement is made, so
			// repeated GlassType changes never leave more than one glass element attached. It is
			// null only during the first call from the constructor.
			if (this.glassEffect != null)
			{
				((IVisualParent)this).RemoveVisualChild(this.glassEffect);
				((ILogicalParent)this).RemoveLogicalChild(this.glassEffect);
			}

			// A new element is built on every call instead of changing the existing one, so
			// GlassType is read only when that element is constructed. It joins the logical tree
			// before the visual tree, the reverse of the removal order above.
			this.glassEffect = new CircularGlassEffect(this.GlassType);
			((ILogicalParent)this).AddLogicalChild(this.glassEffect);
			((IVisualParent)this).AddVisualChild(this.glassEffect);
			// The z-index is applied through the attached GaugeElement property once the child is
			// in both trees.
			GaugeElement.SetZIndex(this.glassEffect, 100);
		}

		/// <summary>Gets or sets the background geometry.
		/// </summary>
		public Geometry BackgroundGeometry
		{
			// Read only when BackgroundType is CustomBackgroundGeometry; the AffectsRender
			// metadata repaints the gauge on change.
			get { return (Geometry)this.GetValue(CircularGaugeBase.BackgroundGeometryProperty); }
			set { this.SetValue(CircularGaugeBase.BackgroundGeometryProperty, value); }
		}

		/// <summary>Gets or sets the background image.
		/// </summary>
		public ImageSource BackgroundImageSource
		{
			// Read only for CustomBackgroundImage; a null image draws no background.
			get { return (ImageSource)this.GetValue(CircularGaugeBase.BackgroundImageSourceProperty); }
			set { this.SetValue(CircularGaugeBase.BackgroundImageSourceProperty, value); }
		}

		/// <summary>Gets or sets the background radius ratio.
		/// </summary>
		public double BackgroundRadiusRatio
		{
			// The registration validates 0 to 1 inclusive, and WPF rejects a value its validation
			// callback refuses by throwing ArgumentException from SetValue; FrameType changes
			// overwrite this value.
			get { return (double)this.GetValue(CircularGaugeBase.BackgroundRadiusRatioProperty); }
			set { this.SetValue(CircularGaugeBase.BackgroundRadiusRatioProperty, value); }
		}

		/// <summary>Gets or sets the type of the background.
		/// </summary>
		public CircularBackgroundType BackgroundType
		{
			// None makes RenderFrameBackground return before it computes anything; FrameType
			// changes overwrite this value.
			get { return (CircularBackgroundType)this.GetValue(CircularGaugeBase.BackgroundTypeProperty); }
			set { this.SetValue(CircularGaugeBase.BackgroundTypeProperty, value); }
		}

		/// <summary>Gets or sets the type of the frame.
		/// </summary>
		public CircularFrameType FrameType
		{
			// Setting a different value runs OnFrameTypeChanged, which rewrites BackgroundType,
			// RimType and BackgroundRadiusRatio in that order.
			get { return (CircularFrameType)this.GetValue(CircularGaugeBase.FrameTypeProperty); }
			set { this.SetValue(CircularGaugeBase.FrameTypeProperty, value); }
		}

		/// <summary>
		/// Gets the value of the attached <see cref="RadiusProperty"/> on the specified <see cref="DependencyObject"/>.
		/// Inherits the value from parents.
		/// </summary>
		/// <param name="obj">The <see cref="DependencyObject"/> to obtain the value from.</param>
		/// <returns>The value.</returns>
		[AttachedPropertyBrowsableForChildren(IncludeDescendants = true)]
		public static Unit GetRadius(DependencyObject obj)
		{
			// Radius is registered as an inheriting attached property, so a value read from a
			// descendant comes from the nearest ancestor that set it, or else from the 100 percent
			// default.
			if (obj == null) throw new ArgumentNullException(nameof(obj));
			return (Unit)obj.GetValue(CircularGaugeBase.RadiusProperty);
		}

		/// <summary>Gets or sets the type of the glass.
		/// </summary>
		public CircularGlassType GlassType
		{
			// Each change runs OnGlassTypeChanged, which discards the current glass child and
			// builds a new one from this value.
			get { return (CircularGlassType)this.GetValue(CircularGaugeBase.GlassTypeProperty); }
			set { this.SetValue(CircularGaugeBase.GlassTypeProperty, value); }
		}

		/// <summary>Gets an enumerator to the logical children.
		/// </summary>
		protected override IEnumerator LogicalChildren
		{
			get
			{
				// Adds the glass child, which UpdateGlassEffect attached with AddLogicalChild, to
				// the base logical children so that logical-tree walks reach it as well.
				return LogicalTreeHelperExtended.Merge(base.LogicalChildren, this.glassEffect);
			}
		}

		/// <summary>
		/// Returns the desired size applied to children in the visual tree.
		/// </summary>
		/// <param name="availableSize">The available <see cref="Size"/> that parent elements can give to child elements.</param>
		/// <returns>The size that this object determines it needs during layout, based on its calculations of child object allocated sizes.</returns>
		protected override Size MeasureOverride(Size availableSize)
		{
			// The glass child is measured with the full available size, but its desired size is
			// not folded into the result; the gauge's own desired size comes from the base
			// measurement alone.
			this.glassEffect?.Measure(availableSize);

			return base.MeasureOverride(availableSize);
		}

		/// <summary>
		/// Content arrangement.
		/// </summary>
		/// <param name="finalSize">The computed size that is used to determine the final size of the rendering element.</param>
		/// <returns></returns>
		protected override Size ArrangeOverride(Size finalSize)
		{
			// Arranged over the whole final rectangle from the top-left corner, so the glass
			// covers the control whatever Radius is.
			this.glassEffect?.Arrange(new Rect(new Point(0, 0), finalSize));

			return base.ArrangeOverride(finalSize);
		}

		/// <summary>
		/// When overridden in a derived class, participates in rendering operations that are directed by the layout system. The rendering instructions for this element are not used directly when this method is invoked, and are instead preserved for later asynchronous use by layout and drawing.
		/// </summary>
		/// <param name="drawingContext">The drawing instructions for a specific element. This context is provided to the layout system.</param>
		protected override void OnRender(DrawingContext drawingContext)
		{
			// The rim goes first and the background second, so the background covers the middle of
			// the rim's discs and leaves only the band between the two radii showing; anything
			// base.OnRender draws lands on top of both.
			this.RenderFrameRim(drawingContext);
			this.RenderFrameBackground(drawingContext);

			// Base render
			base.OnRender(drawingContext);
		}

		/// <summary>Gets or sets the radius.
		/// </summary>
		public Unit Radius
		{
			get { return (Unit)this.GetValue(CircularGaugeBase.RadiusProperty); }
			// Changes re-arrange and repaint, flow down to descendants, must pass
			// Unit.ValidateIsPositive, and run OnUnitBasesChanged on the element they are set on;
			// that callback ignores elements that are not CircularGaugeBase.
			set { this.SetValue(CircularGaugeBase.RadiusProperty, value); }
		}

		/// <summary>
		/// When overridden in a derived class, performs the actual rendering of the circular background.
		/// </summary>
		/// <param name="drawingContext">The <see cref="DrawingContext"/> used to perform the rendering.</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		protected virtual void RenderFrameBackground(DrawingContext drawingContext)
		{
			// The null check runs before the None test, so a null context throws even when nothing
			// would be drawn.
			if (drawingContext == null) throw new ArgumentNullException(nameof(drawingContext));
			if (this.BackgroundType == CircularBackgroundType.None) return;

			// gaugeCenter is the middle of the control. gaugeWidth is the outer pixel radius that
			// Radius resolves against the smaller half-dimension, so the circle fits both ways;
			// for a 300 by 200 control that base is 100.
			var gaugeCenter = new Point(this.ActualWidth / 2, this.ActualHeight / 2);
			var gaugeWidth = this.Radius.GetPixels(Math.Min(this.ActualWidth / 2, this.ActualHeight / 2));
			// arcSize is one thirteenth of the radius and sets the pen widths at 0.3 of it: a
			// radius of 130 gives arcSize 10 and pens 3 units thick.
			var arcSize = gaugeWidth / 13;

			var renderRadius = 0d;
			// The effect path needs one colour to derive its gradients from, so it is enabled only
			// when Background is a SolidColorBrush; any other brush, including null, keeps the
			// flag false and is used as it is for plain fills.
			var isEffectEnabled = false;
			var color = Colors.Transparent;
			var gaugeBackground = this.Background as SolidColorBrush;
			if (gaugeBackground != null)
			{
				isEffectEnabled = this.IsBackgroundEffectEnabled;
				color = gaugeBackground.Color;
			}

			// Each shape case sets renderRadius to gaugeWidth times BackgroundRadiusRatio, so a
			// ratio of 0.5 with a radius of 100 gives a 50-unit background; with the effect off,
			// every shape case fills with Background and draws no outline.
			switch (this.BackgroundType)
			{
				case CircularBackgroundType.CircularDarkEdge:
					renderRadius = gaugeWidth * this.BackgroundRadiusRatio;
					var circularDarkEdgeGeometry = new EllipseGeometry(gaugeCenter, renderRadius, renderRadius);
					if (!isEffectEnabled)
					{
						// DrawGeometry with a null Background brush fills nothing, so a gauge
						// without Background shows only its rim here.
						drawingContext.DrawGeometry(this.Background, null, circularDarkEdgeGeometry);
						break;
					}

					var circularDarkEdgeBrush = new RadialGradientBrush();
					circularDarkEdgeBrush.Center = circularDarkEdgeBrush.GradientOrigin = new Point(0.5, 0.5);
					// RadiusX and RadiusY are relative to the bounding box, whose circle edge lies
					// 0.5 from the centre; the edge therefore falls at gradient offset 0.5/0.6,
					// about 0.83, which is between the 0.65 stop and black, so the disc never
					// reaches pure black.
					circularDarkEdgeBrush.RadiusX = circularDarkEdgeBrush.RadiusY = 0.6;
					circularDarkEdgeBrush.GradientStops.Add(new GradientStop(ColorHelper.AdjustColor(color, 2), 0));
					circularDarkEdgeBrush.GradientStops.Add(new GradientStop(ColorHelper.AdjustColor(color, 1), 0.65));
					circularDarkEdgeBrush.GradientStops.Add(new GradientStop(Colors.Black, 1));
					// Freezing makes the brush read-only, which lets WPF skip change tracking for
					// it while rendering.
					if (circularDarkEdgeBrush.CanFreeze) circularDarkEdgeBrush.Freeze();

					// The 1-unit black outline appears only in the effect path.
					drawingContext.DrawGeometry(circularDarkEdgeBrush, new Pen(Brushes.Black, 1), circularDarkEdgeGeometry);
					break;
				case CircularBackgroundType.CircularEclipseShade:
					renderRadius = gaugeWidth * this.BackgroundRadiusRatio;
					var circularEclipseShadeGeometry = new EllipseGeometry(gaugeCenter, renderRadius, renderRadius);
					if (!isEffectEnabled)
					{
						drawingContext.DrawGeometry(this.Background, null, circularEclipseShadeGeometry);
						break;
					}

					// This one brush fills the full disc now and the small upper circle below.
					var circularEclipseShadeBrush = LinearGradientBrushExtension.CreateBrush(ColorHelper.ScaleColor(color, 3), ColorHelper.AdjustColor(color, 5), LinearGradientType.TopToBottom);
					if (circularEclipseShadeBrush.CanFreeze) circularEclipseShadeBrush.Freeze();

					drawingContext.DrawGeometry(circularEclipseShadeBrush, null, circularEclipseShadeGeometry);

					// Render shade
					renderRadius /= 2;
					// With the halved radius r/2, a circle centred r/2 above the gauge centre
					// touches the top of the background disc and reaches down to the centre
					// itself: for r 80 it spans from 80 above the centre down to the centre.
					var circularEclipseShadeShadeGeometry = new EllipseGeometry(new Point(gaugeCenter.X, gaugeCenter.Y - renderRadius), renderRadius, renderRadius);
					drawingContext.DrawGeometry(circularEclipseShadeBrush, null, circularEclipseShadeShadeGeometry);

					var circularEclipseShadeShadingBrush = new RadialGradientBrush();
					// The shading gradient is centred a quarter of the way down with a relative
					// radius of 1; the lowest point of the disc lies 0.75 away, so the stop at
					// offset 1 is never reached inside the shape.
					circularEclipseShadeShadingBrush.Center = circularEclipseShadeShadingBrush.GradientOrigin = new Point(0.5, 0.25);
					circularEclipseShadeShadingBrush.RadiusX = circularEclipseShadeShadingBrush.RadiusY = 1;
					circularEclipseShadeShadingBrush.GradientStops.Add(new GradientStop(ColorHelper.AdjustColor(color, 2.5f, 50), 0));
					circularEclipseShadeShadingBrush.GradientStops.Add(new GradientStop(ColorHelper.ScaleColor(color, 7, 50), 0.3));
					circularEclipseShadeShadingBrush.GradientStops.Add(new GradientStop(ColorHelper.ScaleColor(color, 3, 100), 1));
					if (circularEclipseShadeShadingBrush.CanFreeze) circularEclipseShadeShadingBrush.Freeze();

					var circularEclipseShadePen = new Pen();
					circularEclipseShadePen.Brush = LinearGradientBrushExtension.CreateBrush(color, ColorHelper.ScaleColor(color, 7, 100), LinearGradientType.TopToBottom);
					if (circularEclipseShadePen.Brush.CanFreeze) circularEclipseShadePen.Brush.Freeze();

					circularEclipseShadePen.Thickness = arcSize * 0.3;

					// circularEclipseShadeGeometry still holds the full-size disc built before the
					// radius was halved, so this last layer shades and outlines the whole
					// background, not the small circle.
					drawingContext.DrawGeometry(circularEclipseShadeShadingBrush, circularEclipseShadePen, circularEclipseShadeGeometry);
					break;
				case CircularBackgroundType.CircularOrb:
					renderRadius = gaugeWidth * this.BackgroundRadiusRatio;
					var circularOrbGeometry = new EllipseGeometry(gaugeCenter, renderRadius, renderRadius);
					if (!isEffectEnabled)
					{
						drawingContext.DrawGeometry(this.Background, null, circularOrbGeometry);
						break;
					}

					// Render shade
					var radialGradientBrushOrb = new RadialGradientBrush();
					// Centre and origin at (0.65, 0.35) of the bounding box put the highlight up
					// and to the right; the first stop is white with alpha 170 of 255, so the rim
					// drawn earlier shows through it slightly.
					radialGradientBrushOrb.Center = radialGradientBrushOrb.GradientOrigin = new Point(0.65, 0.35);
					radialGradientBrushOrb.RadiusX = radialGradientBrushOrb.RadiusY = 0.8;
					radialGradientBrushOrb.GradientStops.Add(new GradientStop(Color.FromArgb(170, 255, 255, 255), 0));
					radialGradientBrushOrb.GradientStops.Add(new GradientStop(color, 0.65));
					radialGradientBrushOrb.GradientStops.Add(new GradientStop(Colors.Black, 1));
					if (radialGradientBrushOrb.CanFreeze) radialGradientBrushOrb.Freeze();

					drawingContext.DrawGeometry(radialGradientBrushOrb, new Pen(Brushes.Black, 1), circularOrbGeometry);

					break;
				case CircularBackgroundType.CircularSideGradient:
					renderRadius = gaugeWidth * this.BackgroundRadiusRatio;
					var circularSideGradientGeometry = new EllipseGeometry(gaugeCenter, renderRadius, renderRadius);
					if (!isEffectEnabled)
					{
						drawingContext.DrawGeometry(this.Background, null, circularSideGradientGeometry);
						break;
					}

					// Fills from white at the left to the colour at the right and is outlined with
					// a bottom-to-top pen; the radial shade drawn next, without a pen, lies over
					// this fill.
					var circularSideGradientFill = LinearGradientBrushExtension.CreateBrush(Colors.White, color, LinearGradientType.LeftToRight);
					if (circularSideGradientFill.CanFreeze) circularSideGradientFill.Freeze();

					var circularSideGradientBrush = new Pen();
					circularSideGradientBrush.Brush = LinearGradientBrushExtension.CreateBrush(color, ColorHelper.ScaleColor(color, 7), LinearGradientType.BottomToTop);
					if (circularSideGradientBrush.Brush.CanFreeze) circularSideGradientBrush.Brush.Freeze();

					circularSideGradientBrush.Thickness = arcSize * 0.3;

					drawingContext.DrawGeometry(circularSideGradientFill, circularSideGradientBrush, circularSideGradientGeometry);

					// Render shade
					var radialGradientBrushSide = new RadialGradientBrush();
					// The shade is centred at the upper right and ends in the plain colour at
					// offset 1.
					radialGradientBrushSide.Center = radialGradientBrushSide.GradientOrigin = new Point(0.75, 0.25);
					radialGradientBrushSide.RadiusX = radialGradientBrushSide.RadiusY = 1;
					radialGradientBrushSide.GradientStops.Add(new GradientStop(ColorHelper.AdjustColor(color, 2.5f, 200), 0));
					radialGradientBrushSide.GradientStops.Add(new GradientStop(ColorHelper.ScaleColor(color, 7, 200), 0.3));
					radialGradientBrushSide.GradientStops.Add(new GradientStop(color, 1));
					if (radialGradientBrushSide.CanFreeze) radialGradientBrushSide.Freeze();

					drawingContext.DrawGeometry(radialGradientBrushSide, null, circularSideGradientGeometry);
					break;
				case CircularBackgroundType.CircularTopGradient:
					renderRadius = gaugeWidth * this.BackgroundRadiusRatio;
					var circularTopGradientGeometry = new EllipseGeometry(gaugeCenter, renderRadius, renderRadius);
					if (!isEffectEnabled)
					{
						drawingContext.DrawGeometry(this.Background, null, circularTopGradientGeometry);
						break;
					}

					// Unlike the side gradient, this case draws fill and outline in one call,
					// using a radial brush centred at the top middle.
					var radialGradientBrushTop = new RadialGradientBrush();
					radialGradientBrushTop.Center = radialGradientBrushTop.GradientOrigin = new Point(0.5, 0.25);
					radialGradientBrushTop.RadiusX = radialGradientBrushTop.RadiusY = 1;
					radialGradientBrushTop.GradientStops.Add(new GradientStop(ColorHelper.AdjustColor(color, 5), 0));
					radialGradientBrushTop.GradientStops.Add(new GradientStop(ColorHelper.ScaleColor(color, 3), 0.5));
					radialGradientBrushTop.GradientStops.Add(new GradientStop(color, 1));
					if (radialGradientBrushTop.CanFreeze) radialGradientBrushTop.Freeze();

					var circularTopGradientBrush = new Pen();
					circularTopGradientBrush.Brush = LinearGradientBrushExtension.CreateBrush(ColorHelper.AdjustColor(color, 2), ColorHelper.ScaleColor(color, 0), LinearGradientType.BottomToTop);
					if (circularTopGradientBrush.Brush.CanFreeze) circularTopGradientBrush.Brush.Freeze();

					circularTopGradientBrush.Thickness = arcSize * 0.3;

					drawingContext.DrawGeometry(radialGradientBrushTop, circularTopGradientBrush, circularTopGradientGeometry);
					break;
				case CircularBackgroundType.CustomBackgroundGeometry:
					var geometry = this.BackgroundGeometry;
					// With no BackgroundGeometry nothing is drawn and no transform is pushed.
					if (geometry != null)
					{
						renderRadius = gaugeWidth * this.BackgroundRadiusRatio;

						Rect geometryBounds = geometry.Bounds;
						// gcx and gcy move the centre of the geometry's bounds onto the gauge
						// centre. scaleX and scaleY then stretch the bounds to a square of side
						// 2·renderRadius, each axis on its own, so the geometry's aspect ratio is
						// not kept; bounds of zero width or height give a non-finite factor.
						double gcx = gaugeCenter.X - (geometryBounds.Left + (geometryBounds.Width / 2));
						double gcy = gaugeCenter.Y - (geometryBounds.Top + (geometryBounds.Height / 2));
						double scaleX = (renderRadius * 2) / geometryBounds.Width;
						double scaleY = (renderRadius * 2) / geometryBounds.Height;

						var transformGroup = new TransformGroup();
						// A TransformGroup applies its children in order, so the shift happens
						// first and the scale is taken about the gauge centre, where the
						// geometry's centre now lies. Example: bounds (0,0,50,50) with the gauge
						// centre at (100,100) shift by (75,75), and a renderRadius of 80 then
						// scales by 160/50 = 3.2 about (100,100).
						transformGroup.Children.Add(new TranslateTransform(gcx, gcy));
						transformGroup.Children.Add(new ScaleTransform(scaleX, scaleY, gaugeCenter.X, gaugeCenter.Y));
						// Every PushTransform needs a matching Pop; the try/finally below keeps
						// the stack balanced even if drawing throws, so later draws in OnRender
						// are not transformed.
						drawingContext.PushTransform(transformGroup);

						Brush geometryBrush;
						if (isEffectEnabled)
						{
							// The effect brush is a diagonal gradient from top-left to
							// bottom-right; the custom geometry gets no pen in either path.
							geometryBrush = LinearGradientBrushExtension.CreateBrush(ColorHelper.ScaleColor(color, 0), ColorHelper.AdjustColor(color, 4), LinearGradientType.TopLeftToBottomRight);
							if (geometryBrush.CanFreeze) geometryBrush.Freeze();
						}
						else
						{
							geometryBrush = this.Background;
						}

						try
						{
							drawingContext.DrawGeometry(geometryBrush, null, geometry);
						}
						finally
						{
							drawingContext.Pop();
						}
					}
					break;
				case CircularBackgroundType.CustomBackgroundImage:
					if (this.BackgroundImageSource != null)
					{
						renderRadius = gaugeWidth * this.BackgroundRadiusRatio;
						// The image fills a square of side 1.414·renderRadius centred on the
						// gauge: with renderRadius 100 the square is 141.4 wide, it starts 70.7
						// left of and above the centre, and its corners lie about 100 from the
						// centre, on the background circle. Background and the effect flag play no
						// part for images.
						var imageDrawing = new ImageDrawing(this.BackgroundImageSource, new Rect((gaugeCenter.X - 1.414 * renderRadius / 2), (gaugeCenter.Y - 1.414 * renderRadius / 2), 1.414 * renderRadius, 1.414 * renderRadius));
						drawingContext.DrawDrawing(imageDrawing);
					}
					break;
				case CircularBackgroundType.FanSideGradient:
					renderRadius = gaugeWidth * this.BackgroundRadiusRatio;
					// The fan shape comes from GeometryBase.GetGeometry for an ArcMarker at the
					// centre with renderRadius. FanSideGradient and FanTopGradient build the same
					// shape and the same pen and differ only in the radial centre, which is (0.25,
					// 0.25) here and (0.5, 0.25) in the top variant.
					var fanSideGradientGeometry = GeometryBase.GetGeometry(new ArcMarker(gaugeCenter, renderRadius));
					if (!isEffectEnabled)
					{
						drawingContext.DrawGeometry(this.Background, null, fanSideGradientGeometry);
						break;
					}

					var radialGradientBrushFanSide = new RadialGradientBrush();
					radialGradientBrushFanSide.Center = radialGradientBrushFanSide.GradientOrigin = new Point(0.25, 0.25);
					radialGradientBrushFanSide.RadiusX = radialGradientBrushFanSide.RadiusY = 1;
					radialGradientBrushFanSide.GradientStops.Add(new GradientStop(ColorHelper.AdjustColor(color, 5), 0));
					radialGradientBrushFanSide.GradientStops.Add(new GradientStop(ColorHelper.ScaleColor(color, 3), 0.5));
					radialGradientBrushFanSide.GradientStops.Add(new GradientStop(color, 1));
					if (radialGradientBrushFanSide.CanFreeze) radialGradientBrushFanSide.Freeze();

					var fanSideGradientBrush = new Pen();
					fanSideGradientBrush.Brush = LinearGradientBrushExtension.CreateBrush(ColorHelper.AdjustColor(color, 2), ColorHelper.ScaleColor(color, 0), LinearGradientType.BottomToTop);
					if (fanSideGradientBrush.Brush.CanFreeze) fanSideGradientBrush.Brush.Freeze();

					fanSideGradientBrush.Thickness = arcSize * 0.3;

					drawingContext.DrawGeometry(radialGradientBrushFanSide, fanSideGradientBrush, fanSideGradientGeometry);
					break;
				case CircularBackgroundType.FanTopGradient:
					renderRadius = gaugeWidth * this.BackgroundRadiusRatio;
					// Same shape, stops and pen as FanSideGradient; only the gradient centre moves
					// to the top middle.
					var fanTopGradientGeometry = GeometryBase.GetGeometry(new ArcMarker(gaugeCenter, renderRadius));
					if (!isEffectEnabled)
					{
						drawingContext.DrawGeometry(this.Background, null, fanTopGradientGeometry);
						break;
					}

					var radialGradientBrushFanTop = new RadialGradientBrush();
					radialGradientBrushFanTop.Center = radialGradientBrushFanTop.GradientOrigin = new Point(0.5, 0.25);
					radialGradientBrushFanTop.RadiusX = radialGradientBrushFanTop.RadiusY = 1;
					radialGradientBrushFanTop.GradientStops.Add(new GradientStop(ColorHelper.AdjustColor(color, 5), 0));
					radialGradientBrushFanTop.GradientStops.Add(new GradientStop(ColorHelper.ScaleColor(color, 3), 0.5));
					radialGradientBrushFanTop.GradientStops.Add(new GradientStop(color, 1));
					if (radialGradientBrushFanTop.CanFreeze) radialGradientBrushFanTop.Freeze();

					var fanTopGradientBrush = new Pen();
					fanTopGradientBrush.Brush = LinearGradientBrushExtension.CreateBrush(ColorHelper.AdjustColor(color, 2), ColorHelper.ScaleColor(color, 0), LinearGradientType.BottomToTop);
					if (fanTopGradientBrush.Brush.CanFreeze) fanTopGradientBrush.Brush.Freeze();

					fanTopGradientBrush.Thickness = arcSize * 0.3;

					drawingContext.DrawGeometry(radialGradientBrushFanTop, fanTopGradientBrush, fanTopGradientGeometry);
					break;
				case CircularBackgroundType.SemicircularOrb:
					renderRadius = gaugeWidth * this.BackgroundRadiusRatio;
					// The semicircular backgrounds use an ArcIndicator shape. SemicircularOrb
					// fills with the same top-centred radial brush as SemicircularTopGradient but,
					// as the only ArcIndicator background case, draws no outline pen.
					var semicircularOrbGeometry = GeometryBase.GetGeometry(new ArcIndicator(gaugeCenter, renderRadius));
					if (!isEffectEnabled)
					{
						drawingContext.DrawGeometry(this.Background, null, semicircularOrbGeometry);
						break;
					}

					var radialGradientBrushSemicircularOrb = new RadialGradientBrush();
					radialGradientBrushSemicircularOrb.Center = radialGradientBrushSemicircularOrb.GradientOrigin = new Point(0.5, 0.25);
					radialGradientBrushSemicircularOrb.RadiusX = radialGradientBrushSemicircularOrb.RadiusY = 1;
					radialGradientBrushSemicircularOrb.GradientStops.Add(new GradientStop(ColorHelper.AdjustColor(color, 5), 0));
					radialGradientBrushSemicircularOrb.GradientStops.Add(new GradientStop(ColorHelper.ScaleColor(color, 3), 0.5));
					radialGradientBrushSemicircularOrb.GradientStops.Add(new GradientStop(color, 1));
					if (radialGradientBrushSemicircularOrb.CanFreeze) radialGradientBrushSemicircularOrb.Freeze();

					drawingContext.DrawGeometry(radialGradientBrushSemicircularOrb, null, semicircularOrbGeometry);
					break;
				case CircularBackgroundType.SemicircularSideGradient:
					renderRadius = gaugeWidth * this.BackgroundRadiusRatio;
					// SemicircularSideGradient and SemicircularTopGradient share shape, stops and
					// pen; the side variant moves the gradient centre to the upper left.
					var semicircularSideGradientGeometry = GeometryBase.GetGeometry(new ArcIndicator(gaugeCenter, renderRadius));
					if (!isEffectEnabled)
					{
						drawingContext.DrawGeometry(this.Background, null, semicircularSideGradientGeometry);
						break;
					}

					var radialGradientBrushSemicircularSide = new RadialGradientBrush();
					radialGradientBrushSemicircularSide.Center = radialGradientBrushSemicircularSide.GradientOrigin = new Point(0.25, 0.25);
					radialGradientBrushSemicircularSide.RadiusX = radialGradientBrushSemicircularSide.RadiusY = 1;
					radialGradientBrushSemicircularSide.GradientStops.Add(new GradientStop(ColorHelper.AdjustColor(color, 5), 0));
					radialGradientBrushSemicircularSide.GradientStops.Add(new GradientStop(ColorHelper.ScaleColor(color, 3), 0.5));
					radialGradientBrushSemicircularSide.GradientStops.Add(new GradientStop(color, 1));
					if (radialGradientBrushSemicircularSide.CanFreeze) radialGradientBrushSemicircularSide.Freeze();

					var semicircularSideGradientBrush = new Pen();
					semicircularSideGradientBrush.Brush = LinearGradientBrushExtension.CreateBrush(ColorHelper.AdjustColor(color, 2), ColorHelper.ScaleColor(color, 0), LinearGradientType.BottomToTop);
					if (semicircularSideGradientBrush.Brush.CanFreeze) semicircularSideGradientBrush.Brush.Freeze();

					semicircularSideGradientBrush.Thickness = arcSize * 0.3;

					drawingContext.DrawGeometry(radialGradientBrushSemicircularSide, semicircularSideGradientBrush, semicircularSideGradientGeometry);
					break;
				case CircularBackgroundType.SemicircularTopGradient:
					renderRadius = gaugeWidth * this.BackgroundRadiusRatio;
					// Same construction as the side variant, with the radial centre at the top
					// middle.
					var semicircularTopGradientGeometry = GeometryBase.GetGeometry(new ArcIndicator(gaugeCenter, renderRadius));
					if (!isEffectEnabled)
					{
						drawingContext.DrawGeometry(this.Background, null, semicircularTopGradientGeometry);
						break;
					}

					var radialGradientBrushSemicircularTop = new RadialGradientBrush();
					radialGradientBrushSemicircularTop.Center = radialGradientBrushSemicircularTop.GradientOrigin = new Point(0.5, 0.25);
					radialGradientBrushSemicircularTop.RadiusX = radialGradientBrushSemicircularTop.RadiusY = 1;
					radialGradientBrushSemicircularTop.GradientStops.Add(new GradientStop(ColorHelper.AdjustColor(color, 5), 0));
					radialGradientBrushSemicircularTop.GradientStops.Add(new GradientStop(ColorHelper.ScaleColor(color, 3), 0.5));
					radialGradientBrushSemicircularTop.GradientStops.Add(new GradientStop(color, 1));
					if (radialGradientBrushSemicircularTop.CanFreeze) radialGradientBrushSemicircularTop.Freeze();

					var semicircularTopGradientBrush = new Pen();
					semicircularTopGradientBrush.Brush = LinearGradientBrushExtension.CreateBrush(ColorHelper.AdjustColor(color, 2), ColorHelper.ScaleColor(color, 0), LinearGradientType.BottomToTop);
					if (semicircularTopGradientBrush.Brush.CanFreeze) semicircularTopGradientBrush.Brush.Freeze();

					semicircularTopGradientBrush.Thickness = arcSize * 0.3;

					drawingContext.DrawGeometry(radialGradientBrushSemicircularTop, semicircularTopGradientBrush, semicircularTopGradientGeometry);
					break;
			}
		}

		/// <summary>
		/// When overridden in a derived class, performs the actual rendering of the circular rim.
		/// </summary>
		/// <param name="drawingContext">The <see cref="DrawingContext"/> used to perform the rendering.</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		[SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
		protected virtual void RenderFrameRim(DrawingContext drawingContext)
		{
			// Same null check and None return as the background renderer; a RimType value without
			// a case below also draws nothing.
			if (drawingContext == null) throw new ArgumentNullException(nameof(drawingContext));
			if (this.RimType == CircularRimType.None) return;

			var gaugeCenter = new Point(this.ActualWidth / 2, this.ActualHeight / 2);
			// Centre, outer radius and arcSize are computed exactly as in RenderFrameBackground,
			// so rim and background stay concentric and scale together; here gaugeWidth is the
			// outer edge of the rim.
			var gaugeWidth = this.Radius.GetPixels(Math.Min(this.ActualWidth / 2, this.ActualHeight / 2));
			var arcSize = gaugeWidth / 13;

			var isEffectEnabled = false;
			var color = Colors.Transparent;
			// The effect path depends on RimBrush and IsRimEffectEnabled and not on Background; a
			// RimBrush that is not a SolidColorBrush is drawn unchanged as a plain fill.
			var gaugeBackground = this.RimBrush as SolidColorBrush;
			if (gaugeBackground != null)
			{
				isEffectEnabled = this.IsRimEffectEnabled;
				color = gaugeBackground.Color;
			}

			// Declared once for the whole switch because C# case sections share a single scope;
			// each case assigns what it uses before reading it.
			double renderRadius;
			double cornerRadius;
			Brush shadowBrush;
			Brush innerShadowBrush;
			Geometry geometry;

			switch (this.RimType)
			{
				#region CircularMediumRim

				case CircularRimType.CircularMediumRim:

					var circularMediumRimGeometry = new EllipseGeometry(gaugeCenter, gaugeWidth, gaugeWidth);
					if (!isEffectEnabled)
					{
						drawingContext.DrawGeometry(this.RimBrush, null, circularMediumRimGeometry);
						break;
					}

					// The medium rim is three discs, each smaller one painted over the one before
					// with the gradient direction reversed, so two concentric bands and an inner
					// disc show. With gaugeWidth 130 and arcSize 10 the radii are 130, 124 and
					// 122, which leaves bands 6 and 2 units wide.
					shadowBrush = LinearGradientBrushExtension.CreateBrush(ColorHelper.ScaleColor(color, 0), ColorHelper.AdjustColor(color, 4), LinearGradientType.TopToBottom);
					if (shadowBrush.CanFreeze) shadowBrush.Freeze();

					drawingContext.DrawGeometry(shadowBrush, null, circularMediumRimGeometry);

					renderRadius = gaugeWidth - (arcSize * 0.6);
					circularMediumRimGeometry = new EllipseGeometry(gaugeCenter, renderRadius, renderRadius);
					shadowBrush = LinearGradientBrushExtension.CreateBrush(ColorHelper.ScaleColor(color, 0), ColorHelper.AdjustColor(color, 2), LinearGradientType.BottomToTop);
					drawingContext.DrawGeometry(shadowBrush, null, circularMediumRimGeometry);

					renderRadius = gaugeWidth - (arcSize * 0.8);
					circularMediumRimGeometry = new EllipseGeometry(gaugeCenter, renderRadius, renderRadius);
					shadowBrush = LinearGradientBrushExtension.CreateBrush(ColorHelper.ScaleColor(color, 0), ColorHelper.AdjustColor(color, 1), LinearGradientType.TopToBottom);
					if (shadowBrush.CanFreeze) shadowBrush.Freeze();

					drawingContext.DrawGeometry(shadowBrush, null, circularMediumRimGeometry);

					break;

				#endregion

				#region CircularThinRim

				case CircularRimType.CircularThinRim:
					var circularThinRimGeometry = new EllipseGeometry(gaugeCenter, gaugeWidth, gaugeWidth);
					if (!isEffectEnabled)
					{
						drawingContext.DrawGeometry(this.RimBrush, null, circularThinRimGeometry);
						break;
					}

					shadowBrush = LinearGradientBrushExtension.CreateBrush(ColorHelper.ScaleColor(color, 0), ColorHelper.AdjustColor(color, 4), LinearGradientType.TopToBottom);
					if (shadowBrush.CanFreeze) shadowBrush.Freeze();

					drawingContext.DrawGeometry(shadowBrush, null, circularThinRimGeometry);

					// The thin rim steps in by 0.4 and then 1.2 arcSize: 130, 126 and 118 for
					// arcSize 10, so bands of 4 and 8 units, the middle one with a left-to-right
					// gradient.
					renderRadius = gaugeWidth - (arcSize * 0.4);
					circularThinRimGeometry = new EllipseGeometry(gaugeCenter, renderRadius, renderRadius);
					shadowBrush = LinearGradientBrushExtension.CreateBrush(ColorHelper.ScaleColor(color, 2), ColorHelper.AdjustColor(color, 1), LinearGradientType.LeftToRight, 1);
					drawingContext.DrawGeometry(shadowBrush, null, circularThinRimGeometry);

					renderRadius = gaugeWidth - (arcSize * 1.2);
					circularThinRimGeometry = new EllipseGeometry(gaugeCenter, renderRadius, renderRadius);
					shadowBrush = LinearGradientBrushExtension.CreateBrush(ColorHelper.ScaleColor(color, 2), ColorHelper.AdjustColor(color, 1), LinearGradientType.TopToBottom);
					if (shadowBrush.CanFreeze) shadowBrush.Freeze();

					drawingContext.DrawGeometry(shadowBrush, null, circularThinRimGeometry);
					break;

				#endregion

				#region CircularThickRim

				case CircularRimType.CircularThickRim:
					var circularThickRimGeometry = new EllipseGeometry(gaugeCenter, gaugeWidth, gaugeWidth);
					if (!isEffectEnabled)
					{
						drawingContext.DrawGeometry(this.RimBrush, null, circularThickRimGeometry);
						break;
					}

					shadowBrush = LinearGradientBrushExtension.CreateBrush(ColorHelper.ScaleColor(color, 0), ColorHelper.AdjustColor(color, 4), LinearGradientType.TopToBottom);
					if (shadowBrush.CanFreeze) shadowBrush.Freeze();

					drawingContext.DrawGeometry(shadowBrush, null, circularThickRimGeometry);

					// The thick rim steps in by 0.8 and then 1.2 arcSize: 130, 122 and 118 for
					// arcSize 10, so bands of 8 and 4 units and a left-to-right inner disc.
					renderRadius = gaugeWidth - (arcSize * 0.8);
					circularThickRimGeometry = new EllipseGeometry(gaugeCenter, renderRadius, renderRadius);
					shadowBrush = LinearGradientBrushExtension.CreateBrush(ColorHelper.ScaleColor(color, 0), ColorHelper.AdjustColor(color, 2), LinearGradientType.BottomToTop);
					drawingContext.DrawGeometry(shadowBrush, null, circularThickRimGeometry);

					renderRadius = gaugeWidth - (arcSize * 1.2);
					circularThickRimGeometry = new EllipseGeometry(gaugeCenter, renderRadius, renderRadius);
					shadowBrush = LinearGradientBrushExtension.CreateBrush(ColorHelper.ScaleColor(color, 0), ColorHelper.AdjustColor(color, 1), LinearGradientType.LeftToRight);
					if (shadowBrush.CanFreeze) shadowBrush.Freeze();

					drawingContext.DrawGeometry(shadowBrush, null, circularThickRimGeometry);
					break;

				#endregion

				#region CircularGearRim

				case CircularRimType.CircularGearRim:
					// step is passed to SegmentedRing and also sets the inner disc radius to
					// gaugeWidth minus 3, a fixed offset that does not scale with the gauge.
					var step = 5.0;

					// The ring is laid out in the square of the full 2·gaugeWidth diameter around
					// the centre.
					Geometry circularGearRimGeometry = GeometryBase.GetGeometry(new SegmentedRing(new Rect(gaugeCenter.X - gaugeWidth, gaugeCenter.Y - gaugeWidth, gaugeWidth * 2, gaugeWidth * 2), step, 12));
					if (!isEffectEnabled)
					{
						drawingContext.DrawGeometry(this.RimBrush, null, circularGearRimGeometry);
						break;
					}

					renderRadius = gaugeWidth - (step - 2);
					var circularGearRimInnerGeometry = new EllipseGeometry(gaugeCenter, renderRadius, renderRadius);

					var rimBrushGear = LinearGradientBrushExtension.CreateBrush(ColorHelper.ScaleColor(color, 0), ColorHelper.AdjustColor(color, 4), LinearGradientType.TopToBottom);
					if (rimBrushGear.CanFreeze) rimBrushGear.Freeze();

					// The inner disc is drawn first and the ring, with a 1-unit outline in the
					// solid colour, over it; the disc at gaugeWidth minus 1.6 arcSize then covers
					// the middle, 16 units in for arcSize 10.
					drawingContext.DrawGeometry(rimBrushGear, null, circularGearRimInnerGeometry);

					var rimShadeBrushGear = LinearGradientBrushExtension.CreateBrush(ColorHelper.ScaleColor(color, 0), ColorHelper.AdjustColor(color, 2), LinearGradientType.BottomToTop);
					if (rimShadeBrushGear.CanFreeze) rimShadeBrushGear.Freeze();

					drawingContext.DrawGeometry(rimShadeBrushGear, new Pen(new SolidColorBrush(color), 1), circularGearRimGeometry);

					renderRadius = gaugeWidth - (arcSize * 1.6);
					circularGearRimGeometry = new EllipseGeometry(gaugeCenter, renderRadius, renderRadius);

					shadowBrush = LinearGradientBrushExtension.CreateBrush(ColorHelper.ScaleColor(color, 0), ColorHelper.AdjustColor(color, 2), LinearGradientType.TopToBottom);
					if (shadowBrush.CanFreeze) shadowBrush.Freeze();

					drawingContext.DrawGeometry(shadowBrush, null, circularGearRimGeometry);

					break;

				#endregion

				#region CircularNoRimMediumGradient

				case CircularRimType.CircularNoRimMediumGradient:
					var circularNoRimMediumGradientGeometry = new EllipseGeometry(gaugeCenter, gaugeWidth, gaugeWidth);
					if (!isEffectEnabled)
					{
						drawingContext.DrawGeometry(this.RimBrush, null, circularNoRimMediumGradientGeometry);
						break;
					}

					// One disc with a left-to-right gradient is the whole rim, so only the
					// background drawn over it separates edge from face.
					shadowBrush = LinearGradientBrushExtension.CreateBrush(ColorHelper.ScaleColor(color, 5), ColorHelper.AdjustColor(color, 2), LinearGradientType.LeftToRight, 1);
					if (shadowBrush.CanFreeze) shadowBrush.Freeze();

					drawingContext.DrawGeometry(shadowBrush, null, circularNoRimMediumGradientGeometry);

					break;

				#endregion

				#region CircularNoRimSideGradient

				case CircularRimType.CircularNoRimSideGradient:

					var circularNoRimSideGradientGeometry = new EllipseGeometry(gaugeCenter, gaugeWidth, gaugeWidth);
					if (!isEffectEnabled)
					{
						drawingContext.DrawGeometry(this.RimBrush, null, circularNoRimSideGradientGeometry);
						break;
					}

					shadowBrush = LinearGradientBrushExtension.CreateBrush(ColorHelper.ScaleColor(color, 0), ColorHelper.AdjustColor(color, 4), LinearGradientType.TopToBottom);
					if (shadowBrush.CanFreeze) shadowBrush.Freeze();

					drawingContext.DrawGeometry(shadowBrush, null, circularNoRimSideGradientGeometry);

					break;

				#endregion

				#region SemicircularClippedRectangle

				case CircularRimType.SemicircularClippedRectangle:

					// The corner size is 7 percent of the diameter, 14 for gaugeWidth 100. The box
					// starts gaugeWidth above and left of the centre and is 0.75 of the diameter
					// tall, so it reaches only half a radius below the centre: 200 wide, 150 tall,
					// ending 50 below the centre.
					cornerRadius = gaugeWidth * 2d * (7d / 100d);
					var semicircularClippedRectangleGeometry = GeometryBase.GetGeometry(new RoundedBox(new Rect(gaugeCenter.X - gaugeWidth, gaugeCenter.Y - gaugeWidth, gaugeWidth * 2, gaugeWidth * 2 * 0.75), cornerRadius, cornerRadius, true));
					if (!isEffectEnabled)
					{
						drawingContext.DrawGeometry(this.RimBrush, null, semicircularClippedRectangleGeometry);
						break;
					}

					shadowBrush = LinearGradientBrushExtension.CreateBrush(ColorHelper.ScaleColor(color, 3), ColorHelper.AdjustColor(color, 2), LinearGradientType.TopToBottom);
					if (shadowBrush.CanFreeze) shadowBrush.Freeze();

					drawingContext.DrawGeometry(shadowBrush, null, semicircularClippedRectangleGeometry);

					renderRadius = gaugeWidth - (arcSize * 0.2);
					// The inner box shrinks by 0.2 arcSize and keeps the same 7 percent corner
					// proportion, so the outer box shows only as a thin band around it.
					cornerRadius = renderRadius * 2d * (7d / 100d);
					semicircularClippedRectangleGeometry = GeometryBase.GetGeometry(new RoundedBox(new Rect(gaugeCenter.X - renderRadius, gaugeCenter.Y - renderRadius, renderRadius * 2, renderRadius * 2 * 0.75), cornerRadius, cornerRadius, true));
					innerShadowBrush = LinearGradientBrushExtension.CreateBrush(ColorHelper.ScaleColor(color, 3), ColorHelper.AdjustColor(color, 2), LinearGradientType.BottomToTop);
					if (innerShadowBrush.CanFreeze) innerShadowBrush.Freeze();

					drawingContext.DrawGeometry(innerShadowBrush, null, semicircularClippedRectangleGeometry);

					renderRadius = gaugeWidth - (arcSize * 0.8);
					// The two ArcIndicator layers reuse the outer and inner brushes in the same
					// order, at 0.8 and 1 arcSize inside the edge; the background drawn later sits
					// within them.
					semicircularClippedRectangleGeometry = GeometryBase.GetGeometry(new ArcIndicator(gaugeCenter, renderRadius));
					drawingContext.DrawGeometry(shadowBrush, null, semicircularClippedRectangleGeometry);

					renderRadius = gaugeWidth - (arcSize * 1);
					semicircularClippedRectangleGeometry = GeometryBase.GetGeometry(new ArcIndicator(gaugeCenter, renderRadius));
					drawingContext.DrawGeometry(innerShadowBrush, null, semicircularClippedRectangleGeometry);

					break;

				#endregion

				#region SemicircularRoundedRectangle

				case CircularRimType.SemicircularRoundedRectangle:

					// Rounded corners come from RectangleGeometry radii of 20 percent of
					// gaugeWidth, 20 for gaugeWidth 100; the height is again 0.75 of the diameter.
					cornerRadius = gaugeWidth * 2d * (1d / 10d);
					Geometry semicircularRoundedRectangleGeometry = new RectangleGeometry(new Rect(gaugeCenter.X - gaugeWidth, gaugeCenter.Y - gaugeWidth, gaugeWidth * 2, gaugeWidth * 2 * 0.75), cornerRadius, cornerRadius);
					if (!isEffectEnabled)
					{
						drawingContext.DrawGeometry(this.RimBrush, null, semicircularRoundedRectangleGeometry);
						break;
					}

					shadowBrush = LinearGradientBrushExtension.CreateBrush(ColorHelper.ScaleColor(color, 3), ColorHelper.AdjustColor(color, 2), LinearGradientType.TopToBottom);
					if (shadowBrush.CanFreeze) shadowBrush.Freeze();

					drawingContext.DrawGeometry(shadowBrush, null, semicircularRoundedRectangleGeometry);

					renderRadius = gaugeWidth - (arcSize * 0.2);
					cornerRadius = renderRadius * 2d * (1d / 10d);
					semicircularRoundedRectangleGeometry = new RectangleGeometry(new Rect(gaugeCenter.X - renderRadius, gaugeCenter.Y - renderRadius, renderRadius * 2, renderRadius * 2 * 0.75), cornerRadius, cornerRadius);
					innerShadowBrush = LinearGradientBrushExtension.CreateBrush(ColorHelper.ScaleColor(color, 3), ColorHelper.AdjustColor(color, 2), LinearGradientType.BottomToTop);
					if (innerShadowBrush.CanFreeze) innerShadowBrush.Freeze();

					drawingContext.DrawGeometry(innerShadowBrush, null, semicircularRoundedRectangleGeometry);

					renderRadius = gaugeWidth - (arcSize * 0.8);
					semicircularRoundedRectangleGeometry = GeometryBase.GetGeometry(new ArcIndicator(gaugeCenter, renderRadius));
					drawingContext.DrawGeometry(shadowBrush, null, semicircularRoundedRectangleGeometry);

					renderRadius = gaugeWidth - (arcSize * 1);
					semicircularRoundedRectangleGeometry = GeometryBase.GetGeometry(new ArcIndicator(gaugeCenter, renderRadius));
					drawingContext.DrawGeometry(innerShadowBrush, null, semicircularRoundedRectangleGeometry);

					break;

				#endregion

				#region SemicircularThickRim

				case CircularRimType.SemicircularThickRim:

					var semicircularThickRimGeometry = GeometryBase.GetGeometry(new ArcIndicator(gaugeCenter, gaugeWidth));
					if (!isEffectEnabled)
					{
						drawingContext.DrawGeometry(this.RimBrush, null, semicircularThickRimGeometry);
						break;
					}

					shadowBrush = LinearGradientBrushExtension.CreateBrush(ColorHelper.ScaleColor(color, 3), ColorHelper.AdjustColor(color, 2), LinearGradientType.TopToBottom);
					if (shadowBrush.CanFreeze) shadowBrush.Freeze();

					drawingContext.DrawGeometry(shadowBrush, null, semicircularThickRimGeometry);

					renderRadius = gaugeWidth - (arcSize * 0.8);
					// The inner layer is the same ArcIndicator shape 0.8 arcSize smaller, with its
					// gradient running the other way.
					semicircularThickRimGeometry = GeometryBase.GetGeometry(new ArcIndicator(gaugeCenter, renderRadius));
					shadowBrush = LinearGradientBrushExtension.CreateBrush(ColorHelper.ScaleColor(color, 3), ColorHelper.AdjustColor(color, 2), LinearGradientType.BottomToTop);
					if (shadowBrush.CanFreeze) shadowBrush.Freeze();

					drawingContext.DrawGeometry(shadowBrush, null, semicircularThickRimGeometry);

					break;

				#endregion

				#region SemicircularThinRim

				case CircularRimType.SemicircularThinRim:

					// A single layer: the ArcIndicator at full radius with a top-to-bottom
					// gradient.
					var semicircularThinRimGeometry = GeometryBase.GetGeometry(new ArcIndicator(gaugeCenter, gaugeWidth));
					if (!isEffectEnabled)
					{
						drawingContext.DrawGeometry(this.RimBrush, null, semicircularThinRimGeometry);
						break;
					}

					shadowBrush = LinearGradientBrushExtension.CreateBrush(ColorHelper.ScaleColor(color, 3), ColorHelper.AdjustColor(color, 2), LinearGradientType.TopToBottom);
					if (shadowBrush.CanFreeze) shadowBrush.Freeze();

					drawingContext.DrawGeometry(shadowBrush, null, semicircularThinRimGeometry);

					break;

				#endregion

				#region FanRoundedRectangle

				case CircularRimType.FanRoundedRectangle:

					cornerRadius = gaugeWidth * 2d * (1d / 10d);
					// The fan frames are two thirds of the diameter tall, worked out in double
					// arithmetic: gaugeWidth 100 gives 133.3, reaching 33.3 below the centre.
					Geometry fanRoundedRectangleGeometry = new RectangleGeometry(new Rect(gaugeCenter.X - gaugeWidth, gaugeCenter.Y - gaugeWidth, gaugeWidth * 2, gaugeWidth * 2 * 2 / 3), cornerRadius, cornerRadius);
					if (!isEffectEnabled)
					{
						drawingContext.DrawGeometry(this.RimBrush, null, fanRoundedRectangleGeometry);
						break;
					}

					shadowBrush = LinearGradientBrushExtension.CreateBrush(ColorHelper.ScaleColor(color, 3), ColorHelper.AdjustColor(color, 2), LinearGradientType.TopToBottom);
					if (shadowBrush.CanFreeze) shadowBrush.Freeze();

					drawingContext.DrawGeometry(shadowBrush, null, fanRoundedRectangleGeometry);

					renderRadius = gaugeWidth - (arcSize * 0.2);
					cornerRadius = renderRadius * 2d * (1d / 10d);
					fanRoundedRectangleGeometry = new RectangleGeometry(new Rect(gaugeCenter.X - renderRadius, gaugeCenter.Y - renderRadius, renderRadius * 2, renderRadius * 2 * 2 / 3), cornerRadius, cornerRadius);
					innerShadowBrush = LinearGradientBrushExtension.CreateBrush(ColorHelper.ScaleColor(color, 3), ColorHelper.AdjustColor(color, 2), LinearGradientType.BottomToTop);
					if (innerShadowBrush.CanFreeze) innerShadowBrush.Freeze();

					drawingContext.DrawGeometry(innerShadowBrush, null, fanRoundedRectangleGeometry);

					renderRadius = gaugeWidth - (arcSize * 0.6);
					// The inner fan shapes are ArcMarker geometries at 0.6 and 0.8 arcSize inside
					// the edge, the same shape the fan backgrounds use.
					fanRoundedRectangleGeometry = GeometryBase.GetGeometry(new ArcMarker(gaugeCenter, renderRadius));
					drawingContext.DrawGeometry(shadowBrush, null, fanRoundedRectangleGeometry);

					renderRadius = gaugeWidth - (arcSize * 0.8);
					fanRoundedRectangleGeometry = GeometryBase.GetGeometry(new ArcMarker(gaugeCenter, renderRadius));
					drawingContext.DrawGeometry(innerShadowBrush, null, fanRoundedRectangleGeometry);

					break;

				#endregion

				#region FanClippedRectangle

				case CircularRimType.FanClippedRectangle:

					cornerRadius = gaugeWidth * 2d * (7d / 100d);
					// Clipped corners come from RoundedBox with its last argument set to true,
					// using the same 7 percent corner size as the semicircular clipped box.
					var fanClippedRectangleGeometry = GeometryBase.GetGeometry(new RoundedBox(new Rect(gaugeCenter.X - gaugeWidth, gaugeCenter.Y - gaugeWidth, gaugeWidth * 2, gaugeWidth * 2 * 2 / 3), cornerRadius, cornerRadius, true));
					if (!isEffectEnabled)
					{
						drawingContext.DrawGeometry(this.RimBrush, null, fanClippedRectangleGeometry);
						break;
					}

					shadowBrush = LinearGradientBrushExtension.CreateBrush(ColorHelper.ScaleColor(color, 3), ColorHelper.AdjustColor(color, 2), LinearGradientType.TopToBottom);
					if (shadowBrush.CanFreeze) shadowBrush.Freeze();

					drawingContext.DrawGeometry(shadowBrush, null, fanClippedRectangleGeometry);

					renderRadius = gaugeWidth - (arcSize * 0.2);
					cornerRadius = renderRadius * 2d * (7d / 100d);
					fanClippedRectangleGeometry = GeometryBase.GetGeometry(new RoundedBox(new Rect(gaugeCenter.X - renderRadius, gaugeCenter.Y - renderRadius, renderRadius * 2, renderRadius * 2 * 2 / 3), cornerRadius, cornerRadius, true));
					innerShadowBrush = LinearGradientBrushExtension.CreateBrush(ColorHelper.ScaleColor(color, 3), ColorHelper.AdjustColor(color, 2), LinearGradientType.BottomToTop);
					if (innerShadowBrush.CanFreeze) innerShadowBrush.Freeze();

					drawingContext.DrawGeometry(innerShadowBrush, null, fanClippedRectangleGeometry);

					renderRadius = gaugeWidth - (arcSize * 0.6);
					fanClippedRectangleGeometry = GeometryBase.GetGeometry(new ArcMarker(gaugeCenter, renderRadius));
					drawingContext.DrawGeometry(shadowBrush, null, fanClippedRectangleGeometry);

					renderRadius = gaugeWidth - (arcSize * 0.8);
					fanClippedRectangleGeometry = GeometryBase.GetGeometry(new ArcMarker(gaugeCenter, renderRadius));
					drawingContext.DrawGeometry(innerShadowBrush, null, fanClippedRectangleGeometry);

					break;

				#endregion

				#region ClippedRectangle

				case CircularRimType.ClippedRectangle:

					cornerRadius = gaugeWidth * 2d * (1d / 10d);
					// A full square of side 2·gaugeWidth with corner size 20 percent of
					// gaugeWidth, so the frame's corners stick out beyond the circle.
					Geometry clippedRectangleGeometry = GeometryBase.GetGeometry(new RoundedBox(new Rect(gaugeCenter.X - gaugeWidth, gaugeCenter.Y - gaugeWidth, gaugeWidth * 2, gaugeWidth * 2), cornerRadius, cornerRadius, true));
					if (!isEffectEnabled)
					{
						drawingContext.DrawGeometry(this.RimBrush, null, clippedRectangleGeometry);
						break;
					}

					shadowBrush = LinearGradientBrushExtension.CreateBrush(ColorHelper.ScaleColor(color, 0), ColorHelper.AdjustColor(color, 2), LinearGradientType.TopToBottom);
					if (shadowBrush.CanFreeze) shadowBrush.Freeze();

					drawingContext.DrawGeometry(shadowBrush, null, clippedRectangleGeometry);

					renderRadius = gaugeWidth - (arcSize * 0.2);
					cornerRadius = renderRadius * 2d * (1d / 10d);
					clippedRectangleGeometry = GeometryBase.GetGeometry(new RoundedBox(new Rect(gaugeCenter.X - renderRadius, gaugeCenter.Y - renderRadius, renderRadius * 2, renderRadius * 2), cornerRadius, cornerRadius, true));
					innerShadowBrush = LinearGradientBrushExtension.CreateBrush(ColorHelper.ScaleColor(color, 0), ColorHelper.AdjustColor(color, 2), LinearGradientType.BottomToTop);
					if (innerShadowBrush.CanFreeze) innerShadowBrush.Freeze();

					drawingContext.DrawGeometry(innerShadowBrush, null, clippedRectangleGeometry);

					// After the two boxes, a full-radius circle and a circle with the inner box's
					// renderRadius are drawn with the same two brushes, giving a round band inside
					// the square frame; renderRadius still holds gaugeWidth minus 0.2 arcSize
					// here.
					clippedRectangleGeometry = new EllipseGeometry(gaugeCenter, gaugeWidth, gaugeWidth);
					drawingContext.DrawGeometry(shadowBrush, null, clippedRectangleGeometry);

					clippedRectangleGeometry = new EllipseGeometry(gaugeCenter, renderRadius, renderRadius);
					drawingContext.DrawGeometry(innerShadowBrush, null, clippedRectangleGeometry);

					break;

				#endregion

				#region RoundedRectangle

				case CircularRimType.RoundedRectangle:

					cornerRadius = gaugeWidth * 2d * (1d / 10d);
					// Same layering as ClippedRectangle, but the square uses plain
					// RectangleGeometry corner radii.
					Geometry roundedRectangleGeometry = new RectangleGeometry(new Rect(gaugeCenter.X - gaugeWidth, gaugeCenter.Y - gaugeWidth, gaugeWidth * 2, gaugeWidth * 2), cornerRadius, cornerRadius);
					if (!isEffectEnabled)
					{
						drawingContext.DrawGeometry(this.RimBrush, null, roundedRectangleGeometry);
						break;
					}

					shadowBrush = LinearGradientBrushExtension.CreateBrush(ColorHelper.ScaleColor(color, 0), ColorHelper.AdjustColor(color, 2), LinearGradientType.TopToBottom);
					if (shadowBrush.CanFreeze) shadowBrush.Freeze();

					drawingContext.DrawGeometry(shadowBrush, null, roundedRectangleGeometry);

					renderRadius = gaugeWidth - (arcSize * 0.2);
					cornerRadius = renderRadius * 2d * (1d / 10d);
					roundedRectangleGeometry = new RectangleGeometry(new Rect(gaugeCenter.X - renderRadius, gaugeCenter.Y - renderRadius, renderRadius * 2, renderRadius * 2), cornerRadius, cornerRadius);
					innerShadowBrush = LinearGradientBrushExtension.CreateBrush(ColorHelper.ScaleColor(color, 0), ColorHelper.AdjustColor(color, 2), LinearGradientType.BottomToTop);
					if (innerShadowBrush.CanFreeze) innerShadowBrush.Freeze();

					drawingContext.DrawGeometry(innerShadowBrush, null, roundedRectangleGeometry);

					roundedRectangleGeometry = new EllipseGeometry(gaugeCenter, gaugeWidth, gaugeWidth);
					drawingContext.DrawGeometry(shadowBrush, null, roundedRectangleGeometry);

					roundedRectangleGeometry = new EllipseGeometry(gaugeCenter, renderRadius, renderRadius);
					drawingContext.DrawGeometry(innerShadowBrush, null, roundedRectangleGeometry);

					break;

				#endregion

				#region CustomRimGeometry

				case CircularRimType.CustomRimGeometry:

					geometry = this.RimGeometry;
					if (geometry != null)
					{
						// Fits RimGeometry the same way the custom background does, except that
						// the target square has side 2·gaugeWidth, the full rim diameter, and
						// BackgroundRadiusRatio plays no part.
						var geometryBounds = geometry.Bounds;
						var gcx = gaugeCenter.X - (geometryBounds.Left + (geometryBounds.Width / 2));
						var gcy = gaugeCenter.Y - (geometryBounds.Top + (geometryBounds.Height / 2));
						var scaleX = (gaugeWidth * 2) / geometryBounds.Width;
						var scaleY = (gaugeWidth * 2) / geometryBounds.Height;

						var transformGroup = new TransformGroup();
						transformGroup.Children.Add(new TranslateTransform(gcx, gcy));
						transformGroup.Children.Add(new ScaleTransform(scaleX, scaleY, gaugeCenter.X, gaugeCenter.Y));
						// Balanced by the Pop in the finally block below, even if DrawGeometry
						// throws.
						drawingContext.PushTransform(transformGroup);

						if (isEffectEnabled)
						{
							shadowBrush = LinearGradientBrushExtension.CreateBrush(ColorHelper.ScaleColor(color, 0), ColorHelper.AdjustColor(color, 4), LinearGradientType.TopToBottom);
							if (shadowBrush.CanFreeze) shadowBrush.Freeze();
						}
						else
						{
							shadowBrush = this.RimBrush;
						}

						try
						{
							drawingContext.DrawGeometry(shadowBrush, null, geometry);
						}
						finally
						{
							drawingContext.Pop();
						}
					}

					break;

				#endregion

				#region CustomRimImage

				case CircularRimType.CustomRimImage:

					if (this.RimImageSource != null)
					{
						// The rectangle starts at gaugeCenter minus half the actual size, which is
						// the top-left corner of the control, so the image stretches over the
						// whole control and ignores Radius; RimBrush and the effect flag are not
						// read.
						var imageDrawing = new ImageDrawing(this.RimImageSource, new Rect(gaugeCenter.X - (this.ActualWidth / 2), gaugeCenter.Y - (this.ActualHeight / 2), this.ActualWidth, this.ActualHeight));
						drawingContext.DrawDrawing(imageDrawing);
					}

					break;

					#endregion
			}
		}

		/// <summary>Gets or sets the rim geometry.
		/// </summary>
		public Geometry RimGeometry
		{
			// Read only for CustomRimGeometry; null draws no rim.
			get { return (Geometry)this.GetValue(CircularGaugeBase.RimGeometryProperty); }
			set { this.SetValue(CircularGaugeBase.RimGeometryProperty, value); }
		}

		/// <summary>Gets or sets the rim image.
		/// </summary>
		public ImageSource RimImageSource
		{
			// Read only for CustomRimImage; null draws no rim.
			get { return (ImageSource)this.GetValue(CircularGaugeBase.RimImageSourceProperty); }
			set { this.SetValue(CircularGaugeBase.RimImageSourceProperty, value); }
		}

		/// <summary>Gets or sets the type of the rim.
		/// </summary>
		public CircularRimType RimType
		{
			// None makes RenderFrameRim return at once; FrameType changes overwrite this value.
			get { return (CircularRimType)this.GetValue(CircularGaugeBase.RimTypeProperty); }
			set { this.SetValue(CircularGaugeBase.RimTypeProperty, value); }
		}

		/// <summary>
		/// Sets the value of the attached <see cref="RadiusProperty"/> on the specified <see cref="DependencyObject"/>.
		/// </summary>
		/// <param name="obj">The <see cref="DependencyObject"/> to set the value on.</param>
		/// <param name="value">The value.</param>
		public static void SetRadius(DependencyObject obj, Unit value)
		{
			if (obj == null) throw new ArgumentNullException(nameof(obj));
			// Sets a local value that descendants without their own value inherit; the change
			// callback updates unit bases only when obj is a CircularGaugeBase.
			obj.SetValue(CircularGaugeBase.RadiusProperty, value);
		}

		/// <summary>Updates unit bases.
		/// </summary>
		protected override void UpdateUnitBases()
		{
			// UnitBaseX and UnitBaseY both receive the same pixel radius that the renderers draw
			// with, so units measured against them scale with the gauge's radius in both
			// directions. Radius changes reach this method through OnUnitBasesChanged; it reads
			// ActualWidth and ActualHeight as they are at that moment, and both are 0 before the
			// first layout.
			this.UnitBaseX = this.UnitBaseY = this.Radius.GetPixels(Math.Min(this.ActualWidth / 2, this.ActualHeight / 2));
		}
	}
}
