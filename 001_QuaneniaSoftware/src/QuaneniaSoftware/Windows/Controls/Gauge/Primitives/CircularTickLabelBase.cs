namespace QuaneniaSoftware.Windows.Controls.Gauge.Primitives {
	using System;
    using System.ComponentModel;
	using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media;
	using QuaneniaSoftware.Windows.Data;

	/// <summary>
	/// Represents a circular tick label that displays a value.
	/// </summary>
	[System.ComponentModel.DesignTimeVisible(false)]
	public abstract class CircularTickLabelBase : CircularTickBase {
		
		// Fields
		/// <summary>Identifies the <see cref="FontFamily"/> dependency property.</summary>
		public static readonly DependencyProperty FontFamilyProperty;
		/// <summary>Identifies the <see cref="FontSize"/> dependency property.</summary>
		public static readonly DependencyProperty FontSizeProperty;
		/// <summary>Identifies the <see cref="FontStyle"/> dependency property.</summary>
		public static readonly DependencyProperty FontStyleProperty;
		/// <summary>Identifies the <see cref="FontWeight"/> dependency property.</summary>
		public static readonly DependencyProperty FontWeightProperty;
		/// <summary>Identifies the <see cref="Foreground"/> dependency property.</summary>
		public static readonly DependencyProperty ForegroundProperty;
		/// <summary>Identifies the <see cref="RoundMode"/> dependency property.</summary>
		public static readonly DependencyProperty RoundModeProperty;
		/// <summary>Identifies the <see cref="TextFormat"/> dependency property.</summary>
		public static readonly DependencyProperty TextFormatProperty;
		/// <summary>Identifies the <see cref="TextOrientation"/> dependency property.</summary>
		public static readonly DependencyProperty TextOrientationProperty;

		/// <summary>Called when the value for the <see cref="TextFormat"/> dependency property is being validated.</summary>
		/// <param name="value">An object containing the value.</param>
		/// <returns><c>True</c> if the value is valid; otherwise, <c>false</c>.</returns>
		[SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults")]
		private static bool DependencyProperty_ValidateTextFormat(object value) {
			var formatEx = value as string;
			if (formatEx == null)
				return false;

			try { 
				string.Format(CultureInfo.CurrentCulture, formatEx, 0d); 
			}
			catch (FormatException) { return false; }
			return true;
		}

		/// <summary>
		/// Called to obtain a collection of values to label.
		/// </summary>
		/// <returns>A collection of values to label.</returns>
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		protected abstract DoubleCollection GetValues();
		
		/// <summary>
		/// Gets or sets the font family for instances of <see cref="TextBlock"/>.
		/// </summary>
		/// <value>The font family for instances of <see cref="TextBlock"/>. The default value is the value provided by <see cref="SystemFonts.MessageFontFamily"/>.</value>
		/// <remarks>This is a dependency property that supports animation, styling, binding, etc.</remarks>
		public FontFamily FontFamily {
			[DebuggerStepThrough]
			get { return (FontFamily)GetValue(FontFamilyProperty); }
			[DebuggerStepThrough]
			set { SetValue(FontFamilyProperty, value); }
		}
		
		/// <summary>
		/// Gets or sets the font size for instances of <see cref="TextBlock"/>.
		/// </summary>
		/// <value>The font size for instances of <see cref="TextBlock"/>. The default is <see cref="Unit.Pixel"/> with a value of <see cref="SystemFonts.MessageFontSize"/>.</value>
		/// <remarks>This is a dependency property that supports animation, styling, binding, etc.</remarks>
		public Unit FontSize {
			[DebuggerStepThrough]
			get { return (Unit)GetValue(FontSizeProperty); }
			[DebuggerStepThrough]
			set { SetValue(FontSizeProperty, value); }
		}

		/// <summary>
		/// Gets or sets the font style for instances of <see cref="TextBlock"/>.
		/// </summary>
		/// <value>The font style for instances of <see cref="TextBlock"/>. The default value is the value provided by <see cref="SystemFonts.MessageFontStyle"/>.</value>
		/// <remarks>This is a dependency property that supports animation, styling, binding, etc.</remarks>
		public FontStyle FontStyle {
			[DebuggerStepThrough]
			get { return (FontStyle)GetValue(FontStyleProperty); }
			[DebuggerStepThrough]
			set { SetValue(FontStyleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the font weight for instances of <see cref="TextBlock"/>.
		/// </summary>
		/// <value>The font weight for instances of <see cref="TextBlock"/>. The default value is the value provided by <see cref="SystemFonts.MessageFontWeight"/>.</value>
		/// <remarks>This is a dependency property that supports animation, styling, binding, etc.</remarks>
		public FontWeight FontWeight {
			[DebuggerStepThrough]
			get { return (FontWeight)GetValue(FontWeightProperty); }
			[DebuggerStepThrough]
			set { SetValue(FontWeightProperty, value); }
		}

		/// <summary>
		/// Gets or sets the foreground brush for instances of <see cref="TextBlock"/>.
		/// </summary>
		/// <value>The foreground brush for instances of <see cref="TextBlock"/>.</value>
		/// <remarks>This is a dependency property that supports animation, styling, binding, etc.</remarks>
		public Brush Foreground {
			[DebuggerStepThrough]
			get { return (Brush)GetValue(ForegroundProperty); }
			[DebuggerStepThrough]
			set { SetValue(ForegroundProperty, value); }
		}
		
		/// <summary>
		/// Returns the value text for a given value.
		/// </summary>
		/// <param name="value">The value whose text should be returned.</param>
		/// <returns>A <see cref="string"/> value; otherwise, <c>null</c> if no such value is found.</returns>
		protected virtual string GetValueText(double value) {
			value = MathHelper.Round(this.RoundMode, value);
			return string.Format(CultureInfo.CurrentCulture, this.TextFormat, value);
		}

		/// <summary>
		/// Renders the labels for the values returned by <see cref="GetValues"/>.
		/// </summary>
		/// <param name="drawingContext">The drawing context that is to be used for rendering.</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		protected override void OnRender(DrawingContext drawingContext) {
			if (drawingContext == null)
				throw new ArgumentNullException("drawingContext");

			var renderSize = new Point(this.ActualWidth / 2, this.ActualHeight / 2);

			#region Get and Cache Property Values

			// Get properties used for rendering
			var fontFamily = this.FontFamily;
			var fontSize = this.FontSize.GetPixels(this.Radius);
			var fontStyle = this.FontStyle;
			var fontWeight = this.FontWeight;
			var foreground = this.Foreground;
			var textOrientation = this.TextOrientation;

			if (fontSize <= 0)
				return;

			#endregion

			#region Get Label Area

			// Get label values
			var values = this.GetValues();

			if (values != null) {
				// Cache border pen
				Pen borderPen = null;
				if ((this.BorderWidth != 0) && (this.BorderBrush != null))
					borderPen = new Pen { Brush = this.BorderBrush, DashStyle = this.BorderDashStyle, Thickness = this.BorderWidth };

				foreach (var value in values) {
					// Get the text for the current value
					string text = GetValueText(value);

					// If there is some text
					if (!string.IsNullOrEmpty(text)) {
						var typeface = new Typeface(fontFamily, fontStyle, fontWeight, FontStretches.Normal);
						var formattedText = new FormattedText(text, CultureInfo.CurrentUICulture, this.FlowDirection, typeface, fontSize, foreground);
						Rect textRect = Rect.Empty;

						// Calculate the offset
						var tickOffset = this.ScaleOffset.GetPixels(Radius);

						#region Calculate Text Point

						// Calculate text point depending on scale placement
						switch (this.ScalePlacement) {
							case ScalePlacement.Inside:
								textRect = new Rect(renderSize.X + Radius - this.ScaleBarExtent - (formattedText.Width / 2) - tickOffset, renderSize.Y - (formattedText.Height / 2), formattedText.Width, formattedText.Height);
								break;
							case ScalePlacement.Outside:
								textRect = new Rect(renderSize.X + Radius - (formattedText.Width / 2) + tickOffset, renderSize.Y - (formattedText.Height / 2), formattedText.Width, formattedText.Height);
								break;
							case ScalePlacement.Overlay:
								textRect = new Rect(renderSize.X + Radius - (this.ScaleBarExtent / 2) - formattedText.Width / 2 + tickOffset, renderSize.Y - (formattedText.Height / 2), formattedText.Width, formattedText.Height);
								break;
						}

						#endregion

						// Calculate center point for text
						var textCenter = new Point(textRect.Left + textRect.Width / 2, textRect.Top + textRect.Height / 2);

						// Calculate angle using current value
						double angle = CalculateAngle(value);
						drawingContext.PushTransform(new RotateTransform(angle, renderSize.X, renderSize.Y));

						try {
							// Specify defaults
							double x = 0;
							double y = 0;
							double z = this.Angle;

							#region Calculate Transforms

							// Calculate transform
							switch (textOrientation) {
								case TextOrientation.Normal:
									// Rotate by angle
									z -= angle;

									if (this.ScalePlacement != ScalePlacement.Overlay) {
										// Adjust point of rotation so the text stays clear of the scale
										var point = AlgorithmHelper.GetPointOnCircle(new Point(), 1, z);
										x = Math.Abs(point.X) * textRect.Width / 2 + Math.Abs(point.Y) * textRect.Height / 2;

										if (this.ScalePlacement == ScalePlacement.Inside)
											x = x * -1;
									}
									break;
								case TextOrientation.Rotated:
									z += 90;

									// Adjust point of rotation
									if (this.ScalePlacement == ScalePlacement.Inside)
										x = textRect.Height / -2;
									else if (this.ScalePlacement == ScalePlacement.Outside)
										x = textRect.Height / 2;
									break;
								case TextOrientation.RotatedAdjusted:
									z += 90;

									// Flip text on the opposite side
									if ((angle > 0) && (angle < 180))
										z += 180;

									// Adjust point of rotation
									if (this.ScalePlacement == ScalePlacement.Inside)
										x = textRect.Height / -2;
									else if (this.ScalePlacement == ScalePlacement.Outside)
										x = textRect.Height / 2;
									break;
							}

							var transform = new TransformGroup();
							if (0d != z)
								transform.Children.Add(new RotateTransform(z, textCenter.X, textCenter.Y));
							if ((0d != x) || (0d != y))
								transform.Children.Add(new TranslateTransform(x, y));

							drawingContext.PushTransform(transform);

							#endregion

							try {
								// Apply element transform
								MatrixTransform elementScale = null;

								if (FlowDirection.RightToLeft == this.FlowDirection) {
									elementScale = new MatrixTransform(-1, 0, 0, 1, textCenter.X * 2, 0);
								}

								Geometry geometry = formattedText.BuildGeometry((FlowDirection.LeftToRight == this.FlowDirection) ? textRect.TopLeft : textRect.TopRight);

								#region Apply Drop Shadow

								if (this.HasDropShadow)
									ShadowHelper.DrawTransformedShadow(drawingContext, geometry, 2, 2, angle + z, elementScale);

								#endregion

								if (elementScale != null)
									drawingContext.PushTransform(elementScale);

								try {
									// Draw geometry
									drawingContext.DrawGeometry(foreground, borderPen, geometry);
								}
								finally {
									if (elementScale != null)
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
					}
				}
			}

			#endregion

			base.OnRender(drawingContext);
		}

		/// <summary>
		/// Gets or sets the method by which rounding takes place on the value displayed by the label.
		/// </summary>
		/// <value>A <see cref="RoundMode"/> value. The default is <see cref="RoundMode.NearestUnit"/>.</value>
		/// <remarks>This is a dependency property that supports animation, styling, binding, etc.</remarks>
		public RoundMode RoundMode {
			get { return (RoundMode) this.GetValue(RoundModeProperty); }
			set { this.SetValue(RoundModeProperty, value); }
		}

		/// <summary>
		/// Gets or sets the format used to display each scale tick label.
		/// </summary>
		/// <value>A <see cref="String"/> value. The default is <c>"{0}"</c>.</value>
		/// <remarks>This is a dependency property that supports animation, styling, binding, etc.</remarks>
		public string TextFormat {
			get { return (string) this.GetValue(TextFormatProperty); }
			set { this.SetValue(TextFormatProperty, value); }
		}
		
		/// <summary>
		/// Gets or sets the text orientation.
		/// </summary>
		/// <value>A <see cref="TextOrientation"/> value. The default is <see cref="TextOrientation.Normal"/>.</value>
		/// <remarks>This is a dependency property that supports animation, styling, binding, etc.</remarks>
		public TextOrientation TextOrientation {
			[DebuggerStepThrough]
			get { return (TextOrientation)GetValue(TextOrientationProperty); }
			[DebuggerStepThrough]
			set { SetValue(TextOrientationProperty, value); }
		}

		/// <summary>
		/// Initializes static members of the <see cref="CircularTickLabelBase"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static CircularTickLabelBase() {
			FontFamilyProperty = TextBlock.FontFamilyProperty.AddOwner(typeof(CircularTickLabelBase));
			FontSizeProperty = DependencyProperty.RegisterAttached(
				"FontSize",
				typeof(Unit),
				typeof(CircularTickLabelBase),
				new FrameworkPropertyMetadata(Unit.Pixel(SystemFonts.MessageFontSize), FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.Inherits),
				Unit.ValidateIsPositive
			);
			FontStyleProperty = TextBlock.FontStyleProperty.AddOwner(typeof(CircularTickLabelBase));
			FontWeightProperty = TextBlock.FontWeightProperty.AddOwner(typeof(CircularTickLabelBase));
			ForegroundProperty = TextBlock.ForegroundProperty.AddOwner(typeof(CircularTickLabelBase), new FrameworkPropertyMetadata(Brushes.WhiteSmoke, FrameworkPropertyMetadataOptions.AffectsRender));
			RoundModeProperty = DependencyProperty.Register("RoundMode", typeof(RoundMode), typeof(CircularTickLabelBase), new FrameworkPropertyMetadata(RoundMode.NearestUnit, FrameworkPropertyMetadataOptions.AffectsRender));
			TextFormatProperty = DependencyProperty.Register("TextFormat", typeof(string), typeof(CircularTickLabelBase), new FrameworkPropertyMetadata("{0}", FrameworkPropertyMetadataOptions.AffectsRender), DependencyProperty_ValidateTextFormat);
			TextOrientationProperty = DependencyProperty.Register("TextOrientation", typeof(TextOrientation), typeof(CircularTickLabelBase), new FrameworkPropertyMetadata(TextOrientation.Normal, FrameworkPropertyMetadataOptions.AffectsRender));
		}
		
	}
}
