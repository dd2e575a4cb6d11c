namespace QuaneniaSoftware.Windows.Controls.Gauge.Primitives {
	using System;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media;
	using QuaneniaSoftware.Windows.Data;








	[DesignTimeVisible(false)]
    public abstract class LinearTickLabelBase : LinearTickBase {

		 // FontFamily DependencyProperty
		public static readonly DependencyProperty FontFamilyProperty;
		 // FontSize DependencyProperty
		public static readonly DependencyProperty FontSizeProperty;
		 // FontStyle DependencyProperty
		public static readonly DependencyProperty FontStyleProperty;
		 // FontWeight DependencyProperty
		public static readonly DependencyProperty FontWeightProperty;
		 // Foreground DependencyProperty
		public static readonly DependencyProperty ForegroundProperty;
		 // RoundMode DependencyProperty
		public static readonly DependencyProperty RoundModeProperty;
		 // TextFormat DependencyProperty
		public static readonly DependencyProperty TextFormatProperty;




		 ///<summary>Initializes the <see cref="LinearTickLabelBase"/> type.</summary>
		static LinearTickLabelBase() {
			FontFamilyProperty = CircularTickLabelBase.FontFamilyProperty.AddOwner(typeof(LinearTickLabelBase));
			FontSizeProperty = CircularTickLabelBase.FontSizeProperty.AddOwner(typeof(LinearTickLabelBase), new FrameworkPropertyMetadata(Unit.Pixel(SystemFonts.MessageFontSize), FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.Inherits));
			FontStyleProperty = CircularTickLabelBase.FontStyleProperty.AddOwner(typeof(LinearTickLabelBase));
			FontWeightProperty = CircularTickLabelBase.FontWeightProperty.AddOwner(typeof(LinearTickLabelBase));
			ForegroundProperty = CircularTickLabelBase.ForegroundProperty.AddOwner(typeof(LinearTickLabelBase), new FrameworkPropertyMetadata(System.Windows.Media.Brushes.WhiteSmoke, FrameworkPropertyMetadataOptions.AffectsRender));
			RoundModeProperty = CircularTickLabelBase.RoundModeProperty.AddOwner(typeof(LinearTickLabelBase), new FrameworkPropertyMetadata(RoundMode.Nearest, FrameworkPropertyMetadataOptions.AffectsRender));
			TextFormatProperty = CircularTickLabelBase.TextFormatProperty.AddOwner(typeof(LinearTickLabelBase), new FrameworkPropertyMetadata("{0}", FrameworkPropertyMetadataOptions.AffectsRender));
		}


		 ///<summary>
		///Gets or sets the font family for the text of labels.
		///</summary>
		public System.Windows.Media.FontFamily FontFamily {
			get { return (System.Windows.Media.FontFamily)this.GetValue(FontFamilyProperty); }
			set { this.SetValue(FontFamilyProperty, value); }
		}


		 ///<summary>
		///Gets or sets the font size for the text of labels.
		///</summary>
		public QuaneniaSoftware.Windows.Unit FontSize {
			get { return (QuaneniaSoftware.Windows.Unit)this.GetValue(FontSizeProperty); }
			set { this.SetValue(FontSizeProperty, value); }
		}


		 ///<summary>
		///Gets or sets the font style for the text of labels.
		///</summary>
		public System.Windows.FontStyle FontStyle {
			get { return (System.Windows.FontStyle)this.GetValue(FontStyleProperty); }
			set { this.SetValue(FontStyleProperty, value); }
		}


		 ///<summary>
		///Gets or sets the font weight for the text of labels.
		///</summary>
		public System.Windows.FontWeight FontWeight {
			get { return (System.Windows.FontWeight)this.GetValue(FontWeightProperty); }
			set { this.SetValue(FontWeightProperty, value); }
		}


		 ///<summary>
		///Gets or sets a brush that describes the foreground color of the text of labels.
		///</summary>
		public System.Windows.Media.Brush Foreground {
			get { return (System.Windows.Media.Brush)this.GetValue(ForegroundProperty); }
			set { this.SetValue(ForegroundProperty, value); }
		}


		 ///<summary>
		///Gets the collection of values to draw.
		///</summary>
		///<returns>The collection of values to draw.</returns>
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		protected abstract DoubleCollection GetValues();


		 ///<summary>
		///Gets the text representation of the specified value.
		///</summary>
		///<param name="value">The value to convert.</param>
		///<returns>The text representation of the specified value.</returns>
		protected virtual string GetValueText(double value) {
			value = MathHelper.Round(this.RoundMode, value);
			return string.Format(CultureInfo.CurrentCulture, this.TextFormat, value);
		}


		 ///<summary>
		///When overridden in a derived class, participates in rendering operations that are directed by the layout system.
		///</summary>
		///<param name="drawingContext">The <see cref="System.Windows.Media.DrawingContext"/> to render to.</param>
		protected override void OnRender(System.Windows.Media.DrawingContext drawingContext) {
			if (drawingContext == null) throw new ArgumentNullException("drawingContext");

			Point center = new Point(this.ActualWidth / 2, this.ActualHeight / 2);
			double angle = this.Angle;
			double fontSize = this.FontSize.GetPixels((this.Orientation == Orientation.Horizontal ? this.ActualHeight : this.ActualWidth));
			FontFamily fontFamily = this.FontFamily;
			FontStyle fontStyle = this.FontStyle;
			FontWeight fontWeight = this.FontWeight;
			Brush foreground = this.Foreground;
			if (fontSize <= 0) return;
			DoubleCollection values = this.GetValues();
			Pen pen = (this.BorderBrush == null || this.BorderWidth == 0 ? null : new Pen() { Brush = this.BorderBrush, DashStyle = this.BorderDashStyle, Thickness = this.BorderWidth });
			if (values != null) {
				foreach (double value in values) {
					FormattedText formatted = null;
					string valueText = this.GetValueText(value);
					if (!string.IsNullOrEmpty(valueText)) {
						formatted = new FormattedText(
							valueText, 
							CultureInfo.CurrentUICulture, 
							this.FlowDirection, 
							new Typeface(fontFamily, fontStyle, fontWeight, FontStretches.Normal), 
							fontSize, 
							foreground
						);
						 // Calculate the labelBounds
						Rect labelBounds = Rect.Empty;
						switch (this.Orientation) {
							case (Orientation.Horizontal): {
								double left = center.X - this.ScaleBarExtent / 2 - formatted.Width / 2;
								switch (this.ScalePlacement) {
									case ScalePlacement.Inside:
										labelBounds = new Rect(left, center.Y + this.ScaleBarAscent / 2 + this.ScaleOffset.GetPixels(this.ActualHeight), formatted.Width, formatted.Height);
										break;
									case ScalePlacement.Outside:
										labelBounds = new Rect(left, center.Y - this.ScaleBarAscent / 2 - formatted.Height - this.ScaleOffset.GetPixels(this.ActualHeight), formatted.Width, formatted.Height);
										break;
									case ScalePlacement.Overlay:
										labelBounds = new Rect(left, center.Y - formatted.Height / 2 - this.ScaleOffset.GetPixels(this.ActualHeight), formatted.Width, formatted.Height);
										break;

								}
								break;
							}
							default: { // Vertical:
								double top = center.Y + this.ScaleBarExtent / 2 - formatted.Height / 2;
								switch (this.ScalePlacement) {
									case ScalePlacement.Inside:
										labelBounds = new Rect(center.X - this.ScaleBarAscent / 2 - formatted.Width - this.ScaleOffset.GetPixels(this.ActualWidth), top, formatted.Width, formatted.Height);
										break;
									case ScalePlacement.Outside:
										labelBounds = new Rect(center.X + this.ScaleBarAscent / 2 + this.ScaleOffset.GetPixels(this.ActualWidth), top, formatted.Width, formatted.Height);
										break;
									case ScalePlacement.Overlay:
										labelBounds = new Rect(center.X - formatted.Width / 2 + this.ScaleOffset.GetPixels(this.ActualWidth), top, formatted.Width, formatted.Height);
										break;

								}
								break;
							}
						}
						 // Calculate the center cater
						Point centerPoint = new Point(labelBounds.Left + labelBounds.Width / 2, labelBounds.Top + labelBounds.Height / 2);
						 // Calculate the offset
						double drawingOffset = this.CalculateExtent(value);
						if (this.Orientation == Orientation.Horizontal)
							drawingContext.PushTransform(new TranslateTransform(drawingOffset, 0));
						else
							drawingContext.PushTransform(new TranslateTransform(0, -drawingOffset));
						try {
							drawingContext.PushTransform(new RotateTransform(angle, centerPoint.X, centerPoint.Y));
							try {
								Geometry g = null;
								MatrixTransform mt = null;
								if (FlowDirection.RightToLeft == this.FlowDirection) {
									mt = new MatrixTransform(-1, 0, 0, 1, centerPoint.X * 2, 0);
								}
								g = formatted.BuildGeometry(this.FlowDirection == System.Windows.FlowDirection.LeftToRight ? labelBounds.TopLeft : labelBounds.TopRight);
								if (this.HasDropShadow) ShadowHelper.DrawTransformedShadow(drawingContext, g, 2, 2, angle, mt);
								if (mt != null) drawingContext.PushTransform(mt);
								try {
									drawingContext.DrawGeometry(foreground, pen, g);
								}
								finally {
									if (mt != null) drawingContext.Pop();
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
			base.OnRender(drawingContext);
		}


		 ///<summary>
		///Gets or sets the value that controls how values are rounded when being displayed as formatted text.
		///</summary>
		public RoundMode RoundMode {
			get { return (RoundMode)this.GetValue(RoundModeProperty); }
			set { this.SetValue(RoundModeProperty, value); }
		}


		 ///<summary>
		///Gets or sets the composite format string used to format the tick value.
		///</summary>
		  ///<seealso cref="System.String.Format(System.String,System.Object[])"/>
		///<seealso cref="System.String.Format(System.IFormatProvider,System.String,System.Object[])"/>
		///<remarks>The default is <c>"{0}"</c>.</remarks>
		public string TextFormat {
			get { return (string)this.GetValue(TextFormatProperty); }
			set { this.SetValue(TextFormatProperty, value); }
		}
	}
}
