namespace QuaneniaSoftware.Windows.Controls.Gauge {
    /// <summary>
    /// Represents a circular scale pointer that represents the current value of a <see cref="CircularPointer"/> as text.
    /// </summary>
    [System.ComponentModel.DesignTimeVisible(false)]
    public class CircularPointerLabel : Primitives.CircularPointerBase {

        /// <summary>Identifies the <see cref="P:FontFamily"/> dependency property.</summary>
        public static readonly System.Windows.DependencyProperty FontFamilyProperty = System.Windows.Controls.TextBlock.FontFamilyProperty.AddOwner(typeof(CircularPointerLabel));

        /// <summary>Identifies the <see cref="P:FontSize"/> dependency property.</summary>
        public static readonly System.Windows.DependencyProperty FontSizeProperty = System.Windows.DependencyProperty.RegisterAttached(
            "FontSize", 
            typeof(QuaneniaSoftware.Windows.Unit), 
            typeof(CircularPointerLabel), 
            new System.Windows.FrameworkPropertyMetadata(QuaneniaSoftware.Windows.Unit.Pixel(System.Windows.SystemFonts.MessageFontSize), System.Windows.FrameworkPropertyMetadataOptions.AffectsRender | System.Windows.FrameworkPropertyMetadataOptions.Inherits), 
            new System.Windows.ValidateValueCallback(QuaneniaSoftware.Windows.Unit.ValidateIsPositive)
        );

        /// <summary>Identifies the <see cref="P:FontStyle"/> dependency property.</summary>
        public static readonly System.Windows.DependencyProperty FontStyleProperty = System.Windows.Controls.TextBlock.FontStyleProperty.AddOwner(typeof(CircularPointerLabel));

        /// <summary>Identifies the <see cref="P:FontWeight"/> dependency property.</summary>
        public static readonly System.Windows.DependencyProperty FontWeightProperty = System.Windows.Controls.TextBlock.FontWeightProperty.AddOwner(typeof(CircularPointerLabel));

        /// <summary>Identifies the <see cref="P:Foreground"/> dependency property.</summary>
        public static readonly System.Windows.DependencyProperty ForegroundProperty = System.Windows.Controls.TextBlock.ForegroundProperty.AddOwner(typeof(CircularPointerLabel),
            new System.Windows.FrameworkPropertyMetadata(System.Windows.Media.Brushes.WhiteSmoke, System.Windows.FrameworkPropertyMetadataOptions.AffectsRender)
        );

        /// <summary>Identifies the <see cref="P:RoundMode"/> dependency property.</summary>
        public static readonly System.Windows.DependencyProperty RoundModeProperty = System.Windows.DependencyProperty.Register(
            "RoundMode",
            typeof(RoundMode),
            typeof(CircularPointerLabel), 
            new System.Windows.FrameworkPropertyMetadata(RoundMode.Four, System.Windows.FrameworkPropertyMetadataOptions.AffectsRender)
        );

        /// <summary>Identifies the <see cref="P:TextFormat"/> dependency property.</summary>
        public static readonly System.Windows.DependencyProperty TextFormatProperty = System.Windows.DependencyProperty.Register(
            "TextFormat",
            typeof(string),
            typeof(CircularPointerLabel), 
            new System.Windows.FrameworkPropertyMetadata("{0}", System.Windows.FrameworkPropertyMetadataOptions.AffectsRender),
            new System.Windows.ValidateValueCallback(ValidateTextFormat)
        );

        /// <summary>Identifies the <see cref="P:TextOrientation"/> dependency property.</summary>
        public static readonly System.Windows.DependencyProperty TextOrientationProperty = System.Windows.DependencyProperty.Register(
            "TextOrientation",
            typeof(TextOrientation),
            typeof(CircularPointerLabel),             
            new System.Windows.FrameworkPropertyMetadata(TextOrientation.Normal, System.Windows.FrameworkPropertyMetadataOptions.AffectsRender)
        );

        /// <summary>Identifies the <see cref="P:Text"/> dependency property.</summary>
        public static readonly System.Windows.DependencyProperty TextProperty = System.Windows.Controls.TextBlock.TextProperty.AddOwner(typeof(CircularPointerLabel), 
            new System.Windows.FrameworkPropertyMetadata(null, System.Windows.FrameworkPropertyMetadataOptions.AffectsRender)
        );

        /// <summary>
        /// Gets or sets the desired font family of the label.
        /// </summary>
        /// <value>
        /// The preferred font family(s) to use when drawing this label. The default value 
        /// comes from the DefaultFontFamily dependency property.
        /// </value>
        public System.Windows.Media.FontFamily FontFamily {
            get { return (System.Windows.Media.FontFamily)this.GetValue(FontFamilyProperty); }
            set { this.SetValue(FontFamilyProperty, value); }
        }

        /// <summary>
        /// Gets or sets the desired font size of the label.
        /// </summary>
        /// <value>
        /// The size of the font. The default value comes from the system message font size.
        /// </value>
        public QuaneniaSoftware.Windows.Unit FontSize {
            get { return (QuaneniaSoftware.Windows.Unit)this.GetValue(FontSizeProperty); }
            set { this.SetValue(FontSizeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the desired font style of the label.
        /// </summary>
        /// <value>
        /// The preferred style for the typeface. The default value comes from the DefaultFontStyle
        /// dependency property.
        /// </value>
        public System.Windows.FontStyle FontStyle {
            get { return (System.Windows.FontStyle)this.GetValue(FontStyleProperty); }
            set { this.SetValue(FontStyleProperty, value); }
        }

        /// <summary>
        /// Gets or sets the desired font weight of the label.
        /// </summary>
        /// <value>
        /// The preferred weight for the typeface. The default value comes from the DefaultFontWeight
        /// dependency property.
        /// </value>
        public System.Windows.FontWeight FontWeight {
            get { return (System.Windows.FontWeight)this.GetValue(FontWeightProperty); }
            set { this.SetValue(FontWeightProperty, value); }
        }

        /// <summary>
        /// Gets or a value that indicates the color of the label.
        /// </summary>
        /// <value>A brush that describes the color and texture of the label. The default value 
        /// is WhiteSmoke.</value>
        public System.Windows.Media.Brush Foreground {
            get { return (System.Windows.Media.Brush)this.GetValue(ForegroundProperty); }
            set { this.SetValue(ForegroundProperty, value); }
        }

        /// <summary>
        /// Returns the formatted text representation of the specified double value.
        /// </summary>
        /// <param name="value">The value to format.</param>
        /// <returns>
        /// The formatted text representation of the specified double value.
        /// </returns>
        protected virtual string GetValueText(double value) {
            value = QuaneniaSoftware.Windows.Data.MathHelper.Round(this.RoundMode, value);
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, this.TextFormat, value);
        }

        /// <summary>
        /// Draws the content of a <see cref="T:System.Windows.Media.DrawingContext"/> object during the render pass of a <see cref="T:System.Windows.Controls.Panel"/> element.
        /// </summary>
        /// <param name="drawingContext">The <see cref="T:System.Windows.Media.DrawingContext"/> object to draw.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        protected override void OnRender(System.Windows.Media.DrawingContext drawingContext) {
            // Verify arguments
            if (drawingContext == null)
                throw new System.ArgumentNullException("drawingContext");

            // Get properties
            System.Windows.Point centerPoint = new System.Windows.Point(this.ActualWidth / 2d, this.ActualHeight / 2d);
            System.Windows.Media.FontFamily fontFamily = this.FontFamily;
            QuaneniaSoftware.Windows.Unit fontSize = this.FontSize;
            double fontSizePixels = fontSize.GetPixels(this.Radius);
            System.Windows.FontStyle fontStyle = this.FontStyle;
            System.Windows.FontWeight fontWeight = this.FontWeight;
            System.Windows.Media.Brush foreground = this.Foreground;
            TextOrientation textOrientation = this.TextOrientation;

            // Get text
            string text = this.Text;
            if (text == null)
                text = this.GetValueText(this.DisplayValue);
            if (string.IsNullOrEmpty(text)) {
                base.OnRender(drawingContext);
                return;
            }

            // Nothing to draw without a visible font size
            if (fontSizePixels <= 0d)
                return;

            // Create pen
            System.Windows.Media.Pen pen;
            if ((this.BorderBrush == null) || (this.BorderWidth == 0d))
                pen = null;
            else {
                pen = new System.Windows.Media.Pen();
                pen.Brush = this.BorderBrush;
                pen.DashStyle = this.BorderDashStyle;
                pen.Thickness = this.BorderWidth;
            }

            // Create FormattedText
            System.Windows.Media.Typeface typeface = new System.Windows.Media.Typeface(fontFamily, fontStyle, fontWeight, System.Windows.FontStretches.Normal);
            System.Windows.Media.FormattedText formattedText = new System.Windows.Media.FormattedText(text, System.Globalization.CultureInfo.CurrentUICulture, this.FlowDirection, typeface, fontSizePixels, foreground);

            // Calculate the origin
            System.Windows.Rect rect = System.Windows.Rect.Empty;
            QuaneniaSoftware.Windows.Unit scaleOffset = this.ScaleOffset;
            double offset = scaleOffset.GetPixels(this.Radius);
            ScalePlacement scalePlacement = this.ScalePlacement;
            switch (scalePlacement) {

                // Inside
                case ScalePlacement.Inside :
                    rect = new System.Windows.Rect(
                        (centerPoint.X + this.Radius) - this.ScaleBarExtent - (formattedText.Width / 2) - offset,
                        (centerPoint.Y) - (formattedText.Height / 2),
                        formattedText.Width,
                        formattedText.Height
                    );
                    break;

                // Outside
                case ScalePlacement.Outside :
                    rect = new System.Windows.Rect(
                        (centerPoint.X + this.Radius) - (formattedText.Width / 2) + offset,
                        (centerPoint.Y) - (formattedText.Height / 2),
                        formattedText.Width,
                        formattedText.Height
                    );
                    break;

                // Overlay
                case ScalePlacement.Overlay:
                    rect = new System.Windows.Rect(
                        (centerPoint.X + this.Radius) - (this.ScaleBarExtent / 2) - (formattedText.Width / 2) + offset,
                        (centerPoint.Y) - (formattedText.Height / 2),
                        formattedText.Width,
                        formattedText.Height
                    );
                    break;
            }

            // Handle transformation for text orientation
            System.Windows.Point to = new System.Windows.Point(rect.Left + (rect.Width / 2), rect.Top + (rect.Height / 2));
            double totalAngle = this.ValueAngle + this.StartAngle;
            drawingContext.PushTransform(new System.Windows.Media.RotateTransform(totalAngle, centerPoint.X, centerPoint.Y));
            try {

                // Calculate the angle
                double yOffset = 0d, angle = 0d, angleRotation = 0d;
                switch (textOrientation) {

                    // Normal
                    case TextOrientation.Normal :
                        angleRotation -= totalAngle;

                        // Get rotated offset
                        if (this.ScalePlacement != ScalePlacement.Overlay) {
                            System.Windows.Point xy = AlgorithmHelper.GetPointOnCircle(new System.Windows.Point(0, 0), 1d, angleRotation);
                            yOffset = (System.Math.Abs(xy.X) * rect.Width / 2d) + (System.Math.Abs(xy.Y) * rect.Height / 2d);
                            if (this.ScalePlacement == ScalePlacement.Inside)
                                yOffset *= -1d;
                        }
                        break;

                    // Rotated
                    case TextOrientation.Rotated :
                        angleRotation += 90d;
                        if (this.ScalePlacement == ScalePlacement.Inside)
                            yOffset = rect.Height / -2d;
                        else if (this.ScalePlacement == ScalePlacement.Outside)
                            yOffset = rect.Height / 2d;
                        break;

                    // RotatedAdjusted
                    case TextOrientation.RotatedAdjusted :
                        angleRotation += 90d;
                        if ((totalAngle > 0) && (totalAngle < 180))
                            angleRotation += 180d;
                        if (this.ScalePlacement == ScalePlacement.Inside)
                            yOffset = rect.Height / -2d;
                        else if (this.ScalePlacement == ScalePlacement.Outside)
                            yOffset = rect.Height / 2d;
                        break;
                }

                // Get transform to support text orientation
                System.Windows.Media.TransformGroup transformGroup = new System.Windows.Media.TransformGroup();
                if (angleRotation != 0d) {

                    // Create a rotation and add to transform group
                    transformGroup.Children.Add(new System.Windows.Media.RotateTransform(angleRotation, to.X, to.Y));
                }

                // Create a translation and add to transform group
                if ((yOffset != 0d) || (angle != 0d))
                    transformGroup.Children.Add(new System.Windows.Media.TranslateTransform(yOffset, angle));

                // Push the text transform
                drawingContext.PushTransform(transformGroup);
                try {

                    // Convert formatted text to geometry
                    System.Windows.Media.Geometry formattedTextGeometry;
                    if (this.FlowDirection == System.Windows.FlowDirection.LeftToRight)
                        formattedTextGeometry = formattedText.BuildGeometry(rect.TopLeft);
                    else
                        formattedTextGeometry = formattedText.BuildGeometry(rect.TopRight);

                    // Handle RightToLeft
                    System.Windows.Media.MatrixTransform flowDirectionTransform = null;
                    if (System.Windows.FlowDirection.RightToLeft == this.FlowDirection) {
                        flowDirectionTransform = new System.Windows.Media.MatrixTransform(-1, 0, 0, 1, to.X * 2, 0);
                    }

                    // Handle drop shadow
                    if (this.HasDropShadow)
                        ShadowHelper.DrawTransformedShadow(drawingContext, formattedTextGeometry, 2d, 2d, totalAngle + angleRotation, flowDirectionTransform);

                    // Push the flow direction transform 
                    if (flowDirectionTransform != null)
                        drawingContext.PushTransform(flowDirectionTransform);
                    try {

                        // Draw the formatted text based on flow and text orientation                        
                        drawingContext.DrawGeometry(foreground, pen, formattedTextGeometry);
                    }
                    finally {
                        if (flowDirectionTransform != null)
                            drawingContext.Pop();
                    }
                }
                finally {
                    drawingContext.Pop();
                }                
            }
            finally {
                drawingContext.Pop();
            }

            // Render base content
            base.OnRender(drawingContext);
        }

        /// <summary>
        /// Gets or sets a value indicating the mode that determines how values are rounded when 
        /// determining the text value.
        /// </summary>
        /// <value>
        /// The mode that determines how values are rounded when determining the text value.
        /// The default value is RoundMode.Four.
        /// </value>
        public RoundMode RoundMode {
            get { return (RoundMode)this.GetValue(RoundModeProperty); }
            set { this.SetValue(RoundModeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the text that represents the current value of the pointer.
        /// </summary>
        /// <value>The text that represents the current value of the pointer.</value>
        [System.Windows.Localizability(System.Windows.LocalizationCategory.Title)]
        public string Text {
            get { return (string)this.GetValue(TextProperty); }
            set { this.SetValue(TextProperty, value); }
        }

        /// <summary>
        /// Gets or sets the string format to use when converting the value to text.
        /// </summary>
        /// <value>
        /// The string format to use when converting the value to text.
        /// </value>
        /// <exception cref="T:System.ArgumentException">	
        ///   <para>The property is set to null or to an invalid format string.</para>
        /// </exception>
        public string TextFormat {
            get { return (string)this.GetValue(TextFormatProperty); }
            set { this.SetValue(TextFormatProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating the orientation of the text.
        /// </summary>
        /// <value>
        /// The orientation of the text.  The default value is TextOrientation.Normal.
        /// </value>
        public TextOrientation TextOrientation {
            get { return (TextOrientation)this.GetValue(TextOrientationProperty); }
            set { this.SetValue(TextOrientationProperty, value); }
        }

        /// <summary>Initializes the <see cref="T:CircularPointerLabel"/> type.</summary>
        static CircularPointerLabel() {
        }

        /// <summary>
        /// Validates a value of the property TextFormat.
        /// </summary>
        /// <param name="value">A value to validate.</param>
        /// <returns><c>true</c> if the value is a valid format string; otherwise, <c>false</c>.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults")]
        private static bool ValidateTextFormat(object value) {                
            // Verify that format is valid
            string formatString = value as string;
            if (formatString != null) {
                try {
                    string.Format(System.Globalization.CultureInfo.CurrentCulture, formatString, 0d);
                }
                catch (System.FormatException ) {
                    return false;
                }
                return true;
            }
            return false;
        }
    }
}
