/*
 * Draws a text pointer for a linear scale. The text is the Text property or, when that is null,
 * the pointer's DisplayValue rounded by RoundMode and formatted with TextFormat. OnRender sizes
 * the font against the control's cross-axis size and places the text beside, across or on the
 * scale bar according to ScalePlacement and Orientation. It then shifts the text along the scale
 * by ValueExtent, rotates it about its own center by Angle and mirrors it for right-to-left flow
 * before drawing it as geometry with an optional border and drop shadow.
 */
namespace QuaneniaSoftware.Windows.Controls.Gauge {
    using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    /// <summary>Represents a label pointer for a <see cref="LinearScale"/> instance.</summary>
    [DesignTimeVisible(false)]
    public class LinearPointerLabel : LinearPointerBase {
        // Dependency properties
        public static readonly DependencyProperty AngleProperty = DependencyProperty.Register(nameof(Angle), typeof(double), typeof(LinearPointerLabel), new FrameworkPropertyMetadata(default(double), FrameworkPropertyMetadataOptions.AffectsRender));
        public static readonly DependencyProperty FontFamilyProperty = TextBlock.FontFamilyProperty.AddOwner(typeof(LinearPointerLabel));
        /// <summary>
        /// FontSize is a Unit rather than a double, registered as an inheriting attached property
        /// so ancestors can supply it. It defaults to the system message font size in pixels, and
        /// values are checked by Unit.ValidateIsPositive.
        /// </summary>
        public static readonly DependencyProperty FontSizeProperty = DependencyProperty.RegisterAttached(nameof(FontSize), typeof(Unit), typeof(LinearPointerLabel), new FrameworkPropertyMetadata(Unit.Pixel(SystemFonts.MessageFontSize), FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.Inherits), Unit.ValidateIsPositive);
        public static readonly DependencyProperty FontStyleProperty = TextBlock.FontStyleProperty.AddOwner(typeof(LinearPointerLabel));
        public static readonly DependencyProperty FontWeightProperty = TextBlock.FontWeightProperty.AddOwner(typeof(LinearPointerLabel));
        public static readonly DependencyProperty ForegroundProperty = TextBlock.ForegroundProperty.AddOwner(typeof(LinearPointerLabel), new FrameworkPropertyMetadata(Brushes.WhiteSmoke, FrameworkPropertyMetadataOptions.AffectsRender));
        public static readonly DependencyProperty RoundModeProperty = DependencyProperty.Register(nameof(RoundMode), typeof(RoundMode), typeof(LinearPointerLabel), new FrameworkPropertyMetadata(RoundMode.Round2, FrameworkPropertyMetadataOptions.AffectsRender));
        /// <summary>
        /// The validator accepts only non-null strings that can format a single double without a
        /// FormatException. For example "{0:F1}" passes, while "{1}" fails because only one
        /// argument is supplied. Because null is rejected, GetValueText always has a format string.
        /// </summary>
        public static readonly DependencyProperty TextFormatProperty = DependencyProperty.Register(nameof(TextFormat), typeof(string), typeof(LinearPointerLabel), new FrameworkPropertyMetadata("{0}", FrameworkPropertyMetadataOptions.AffectsRender), (o) => { 
            string s = o as string;
            if (s != null) {
                try {
                    _ = string.Format(CultureInfo.CurrentCulture, s, 0d);
                }
                catch (FormatException) {
                    return false;
                }

                return true;
            }

            return false; 
        });
        /// <summary>
        /// The null default is what makes OnRender format DisplayValue; an empty string instead
        /// suppresses the text entirely.
        /// </summary>
        public static readonly DependencyProperty TextProperty = TextBlock.TextProperty.AddOwner(typeof(LinearPointerLabel), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// Gets or sets the angle of the label.
        /// </summary>
        public double Angle {
            get => (double)GetValue(AngleProperty);
            set => SetValue(AngleProperty, value);
        }

        /// <summary>
        /// Gets or sets the font family.
        /// </summary>
        public FontFamily FontFamily {
            get => (FontFamily)GetValue(FontFamilyProperty);
            set => SetValue(FontFamilyProperty, value);
        }

        /// <summary>
        /// Gets or sets the size of the text.
        /// </summary>
        public Unit FontSize {
            get => (Unit)GetValue(FontSizeProperty);
            set => SetValue(FontSizeProperty, value);
        }

        /// <summary>
        /// Gets or sets the font style.
        /// </summary>
        public FontStyle FontStyle {
            get => (FontStyle)GetValue(FontStyleProperty);
            set => SetValue(FontStyleProperty, value);
        }

        /// <summary>
        /// Gets or sets the font weight.
        /// </summary>
        public FontWeight FontWeight {
            get => (FontWeight)GetValue(FontWeightProperty);
            set => SetValue(FontWeightProperty, value);
        }

        /// <summary>
        /// Gets or sets the brush used for drawing the label.
        /// </summary>
        public Brush Foreground {
            get => (Brush)GetValue(ForegroundProperty);
            set => SetValue(ForegroundProperty, value);
        }

        /// <summary>
        /// Returns the text string for a specified value.
        /// </summary>
        /// <param name="value">The value to produce the string for.</param>
        /// <returns>The text string for the specified value.</returns>
        protected virtual string GetValueText(double value) {
	        // Rounding happens before formatting, so even a plain "{0}" format shows the rounded
	        // number.
	        value = QuaneniaSoftware.Windows.Data.MathHelper.Round(RoundMode, value);
	        return string.Format(CultureInfo.CurrentCulture, TextFormat, value);
        }

        /// <summary>
        /// Invoked when rendering occurs.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext) {
	        if (drawingContext == null) throw new ArgumentNullException(nameof(drawingContext));

	        // An explicit Text, even whitespace, takes priority over the formatted value.
	        string text = Text;
	        if (text == null) {
		        text = GetValueText(DisplayValue);
	        }

	        // With empty text nothing is drawn here, but base.OnRender still runs.
	        if (!string.IsNullOrEmpty(text)) {
		        Point centerPoint = new Point(ActualWidth / 2, ActualHeight / 2);
		        double angle = Angle;
		        FontFamily fontFamily = FontFamily;
		        // The Unit is resolved against the thickness across the scale, which is the height
		        // when horizontal and the width when vertical, so a relative size follows the
		        // pointer's thickness.
		        double fontSize = FontSize.GetPixels(Orientation == Orientation.Horizontal ? ActualHeight : ActualWidth);
		        FontStyle fontStyle = FontStyle;
		        FontWeight fontWeight = FontWeight;
		        Brush foreground = Foreground;
		        // This returns from OnRender entirely, so base.OnRender is not reached when the
		        // font size is zero or negative.
		        if (fontSize <= 0) {
			        return;
		        }

		        Pen pen = null;
		        // An outline pen is built only when there is a brush and a nonzero width;
		        // otherwise the geometry is filled without a stroke.
		        if (BorderBrush != null && BorderWidth != 0.0) {
			        pen = new Pen { Brush = BorderBrush, DashStyle = BorderDashStyle, Thickness = BorderWidth };
		        }

		        // Text shaping uses CurrentUICulture, while number formatting in GetValueText uses
		        // CurrentCulture.
		        FormattedText formattedText = new FormattedText(text, CultureInfo.CurrentUICulture, FlowDirection, new Typeface(fontFamily, fontStyle, fontWeight, FontStretches.Normal), fontSize, foreground);
		        // If ScalePlacement matches none of the cases below, the rect stays empty and the
		        // text is positioned from it as is.
		        Rect textRect = Rect.Empty;

		        #region Position Text

		        if (Orientation == Orientation.Horizontal) {
			        // This centers the text on the scale's start. For example, with ActualWidth
			        // 200, ScaleBarExtent 180 and text width 20, x = 100 - 90 - 10 = 0, so the
			        // text's center sits at 10, where the bar begins. The translation pushed later
			        // moves it to the value.
			        double x = centerPoint.X - ScaleBarExtent / 2 - formattedText.Width / 2;
			        double offset = ScaleOffset.GetPixels(ActualHeight);

			        // Inside places the text below the bar, Outside places it above, and Overlay
			        // centers it on the bar. ScaleOffset pushes it further from the bar for Inside
			        // and Outside, and upward for Overlay.
			        switch (ScalePlacement) {
				        case ScalePlacement.Inside:
					        textRect = new Rect(x, centerPoint.Y + ScaleBarAscent / 2 + offset, formattedText.Width, formattedText.Height);
					        break;
				        case ScalePlacement.Outside:
					        textRect = new Rect(x, centerPoint.Y - ScaleBarAscent / 2 - formattedText.Height - offset, formattedText.Width, formattedText.Height);
					        break;
				        case ScalePlacement.Overlay:
					        textRect = new Rect(x, centerPoint.Y - formattedText.Height / 2 - offset, formattedText.Width, formattedText.Height);
					        break;
			        }
		        }
		        else {
			        // Vertically the text is centered on the bottom end of the scale. The later
			        // translation moves it up by ValueExtent.
			        double y = centerPoint.Y + ScaleBarExtent / 2 - formattedText.Height / 2;
			        double offset = ScaleOffset.GetPixels(ActualWidth);

			        // Inside places the text left of the bar, Outside places it right, and Overlay
			        // centers it with ScaleOffset moving it right.
			        switch (ScalePlacement) {
				        case ScalePlacement.Inside:
					        textRect = new Rect(centerPoint.X - ScaleBarAscent / 2 - formattedText.Width - offset, y, formattedText.Width, formattedText.Height);
					        break;
				        case ScalePlacement.Outside:
					        textRect = new Rect(centerPoint.X + ScaleBarAscent / 2 + offset, y, formattedText.Width, formattedText.Height);
					        break;
				        case ScalePlacement.Overlay:
					        textRect = new Rect(centerPoint.X - formattedText.Width / 2 + offset, y, formattedText.Width, formattedText.Height);
					        break;
			        }
		        }

		        #endregion

		        // The text center is taken in untranslated coordinates. Because the translation is
		        // pushed first, the rotation still turns the text about its own center after the
		        // move.
		        Point rotationPoint = new Point(textRect.Left + textRect.Width / 2, textRect.Top + textRect.Height / 2);
		        double rotateOffset = ValueExtent;

		        // Move to the value position
		        if (Orientation == Orientation.Horizontal) {
			        // A horizontal scale grows to the right.
			        drawingContext.PushTransform(new TranslateTransform(rotateOffset, 0));
		        }
		        else {
			        // A vertical scale grows upward, so the shift is negative in y.
			        drawingContext.PushTransform(new TranslateTransform(0, -rotateOffset));
		        }

		        // Each PushTransform is paired with a Pop in a finally block, so the drawing
		        // context's transform stack stays balanced even if drawing throws.
		        try {
			        drawingContext.PushTransform(new RotateTransform(angle, rotationPoint.X, rotationPoint.Y));
			        try {
				        MatrixTransform flipTransform = null;
				        if (FlowDirection == FlowDirection.RightToLeft) {
					        // This matrix mirrors x about the text's center line: x' = 2 * cx - x,
					        // leaving y unchanged.
					        flipTransform = new MatrixTransform(-1, 0, 0, 1, rotationPoint.X * 2, 0);
				        }

				        // Build the formatted text
				        Point origin = (FlowDirection == FlowDirection.LeftToRight) ? textRect.TopLeft : textRect.TopRight;
				        // The text is drawn as geometry rather than with DrawText, so the same
				        // shape can be filled, stroked and shadowed.
				        Geometry geometry = formattedText.BuildGeometry(origin);

				        // Draw drop shadow
				        if (HasDropShadow) {
					        // The shadow is drawn before the flip is pushed. The helper receives
					        // the angle and flip transform along with a 2 by 2 offset and applies
					        // them itself.
					        ShadowHelper.DrawTransformedShadow(drawingContext, geometry, 2, 2, angle, flipTransform);
				        }

				        if (flipTransform != null) {
					        // The push here and the pop in the finally block below are guarded by
					        // the same null check, which keeps the push and pop counts equal.
					        drawingContext.PushTransform(flipTransform);
				        }
				        try {
					        // Draw the text with its border
					        drawingContext.DrawGeometry(foreground, pen, geometry);
				        }
				        finally {
					        if (flipTransform != null) {
						        drawingContext.Pop();
					        }
				        }
			        }
			        finally {
				        // This pops the rotation.
				        drawingContext.Pop();
			        }
		        }
		        finally {
			        // This pops the translation to the value position.
			        drawingContext.Pop();
		        }
	        }

	        // The base rendering is drawn after the label and therefore appears on top of it.
	        base.OnRender(drawingContext);
        }

        /// <summary>
        /// Gets or sets the value rounding mode to use when displaying the value of the line.
        /// </summary>
        public RoundMode RoundMode {
            get => (RoundMode)GetValue(RoundModeProperty);
            set => SetValue(RoundModeProperty, value);
        }

        /// <summary>
        /// Gets or sets the text of the label.
        /// </summary>
        [Localizability(LocalizationCategory.Title)]
        public string Text {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        /// <summary>
        /// Gets or sets the format of the text of the label.
        /// </summary>
        public string TextFormat {
            get => (string)GetValue(TextFormatProperty);
            set => SetValue(TextFormatProperty, value);
        }
    }
}
