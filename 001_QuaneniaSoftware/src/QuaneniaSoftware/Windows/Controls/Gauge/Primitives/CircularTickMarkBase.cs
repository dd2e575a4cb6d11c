namespace QuaneniaSoftware.Windows.Controls.Gauge.Primitives {
	using System;
	using System.ComponentModel;
	using System.Windows;
	using System.Windows.Media;

	/// <summary>
	/// Represents an abstract class for a circular tick.
	/// </summary>
	[DesignTimeVisible(false)]
	public abstract class CircularTickMarkBase : CircularTickBase {

		/// <summary>
		/// Identifies the <see cref="Background"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BackgroundProperty = ScaleBase.BackgroundProperty.AddOwner(typeof(CircularTickMarkBase), new FrameworkPropertyMetadata(Brushes.WhiteSmoke, FrameworkPropertyMetadataOptions.AffectsRender));
		/// <summary>
		/// Identifies the <see cref="Geometry"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty GeometryProperty = CircularPointerNeedle.GeometryProperty.AddOwner(typeof(CircularTickMarkBase));
		/// <summary>
		/// Identifies the <see cref="ImageSource"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ImageSourceProperty = CircularPointerNeedle.ImageSourceProperty.AddOwner(typeof(CircularTickMarkBase));
		/// <summary>
		/// Identifies the <see cref="TickMarkAscent"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TickMarkAscentProperty = DependencyProperty.Register("TickMarkAscent", typeof(QuaneniaSoftware.Windows.Unit), typeof(CircularTickMarkBase), new FrameworkPropertyMetadata(QuaneniaSoftware.Windows.Unit.Pixel(1), FrameworkPropertyMetadataOptions.AffectsRender));
		/// <summary>
		/// Identifies the <see cref="TickMarkExtent"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TickMarkExtentProperty = DependencyProperty.Register("TickMarkExtent", typeof(QuaneniaSoftware.Windows.Unit), typeof(CircularTickMarkBase), new FrameworkPropertyMetadata(QuaneniaSoftware.Windows.Unit.Pixel(6), FrameworkPropertyMetadataOptions.AffectsRender));
		/// <summary>
		/// Identifies the <see cref="TickMarkType"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TickMarkTypeProperty = DependencyProperty.Register("TickMarkType", typeof(TickMarkType), typeof(CircularTickMarkBase), new FrameworkPropertyMetadata(TickMarkType.Rectangle, FrameworkPropertyMetadataOptions.AffectsRender));

		/// <summary>
		/// Gets or sets a brush description the background of a scale.
		/// </summary>
		/// <value>A brush that describes the background.</value>
		public System.Windows.Media.Brush Background {
			get { return (System.Windows.Media.Brush)GetValue(BackgroundProperty); }
			set { SetValue(BackgroundProperty, value); }
		}

		/// <summary>
		/// Gets or sets the geometry for the tick.
		/// </summary>
		/// <value>A geometry.</value>
		public System.Windows.Media.Geometry Geometry {
			get { return (System.Windows.Media.Geometry)GetValue(GeometryProperty); }
			set { SetValue(GeometryProperty, value); }
		}

		/// <summary>
		/// Gets or sets the image source for the tick.
		/// </summary>
		/// <value>An image source.</value>
		public System.Windows.Media.ImageSource ImageSource {
			get { return (System.Windows.Media.ImageSource)GetValue(ImageSourceProperty); }
			set { SetValue(ImageSourceProperty, value); }
		}

		/// <summary>
		/// Returns a collection of values.
		/// </summary>
		/// <returns>A collection of values.</returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		protected abstract DoubleCollection GetValues();

		/// <summary>
		/// Called to re-draw the visuals associated with this element.
		/// </summary>
		/// <param name="drawingContext">The drawing instructions.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		protected override void OnRender(DrawingContext drawingContext) {
			// Validate
			if (drawingContext == null) throw new ArgumentNullException("drawingContext");

			// Initialize
			Point centerPoint = new Point(this.ActualWidth / 2, this.ActualHeight / 2);
			Pen pen = null;
			if ((this.BorderBrush != null) && (this.BorderWidth != 0)) {
				pen = new Pen();
				pen.Brush = this.BorderBrush;
				pen.DashStyle = this.BorderDashStyle;
				pen.Thickness = this.BorderWidth;
			}

			double tickAscent = this.TickMarkAscent.GetPixels(this.Radius);
			double tickExtent = this.TickMarkExtent.GetPixels(this.Radius);
			Rect rect = Rect.Empty;
			double offsetValue = this.ScaleOffset.GetPixels(this.Radius);
			switch (this.ScalePlacement) {
				case ScalePlacement.Overlay:
					rect = new Rect(centerPoint.X + this.Radius - this.ScaleBarExtent / 2 - tickExtent / 2 + offsetValue, centerPoint.Y - tickAscent / 2, tickExtent, tickAscent);
					break;
				case ScalePlacement.Inside:
					rect = new Rect(centerPoint.X + this.Radius - this.ScaleBarExtent - tickExtent - offsetValue, centerPoint.Y - tickAscent / 2, tickExtent, tickAscent);
					break;
				case ScalePlacement.Outside:
					rect = new Rect(centerPoint.X + this.Radius + offsetValue, centerPoint.Y - tickAscent / 2, tickExtent, tickAscent);
					break;
			}

			Point centerOfTick = new Point(rect.Left + rect.Width / 2, rect.Top + rect.Height / 2);

			Geometry geometry = null;
			System.Windows.Media.ImageSource imageSource = null;
			System.Windows.Media.Transform transform = null;

			switch (this.TickMarkType) {
				case TickMarkType.Diamond:
					geometry = GeometryBase.GetGeometry(new DiamondShape(rect));
					break;
				case TickMarkType.Ellipse:
					geometry = new EllipseGeometry(rect);
					break;
				case TickMarkType.Rectangle:
					geometry = new RectangleGeometry(rect);
					break;
				case TickMarkType.RoundedRectangle:
					geometry = new RectangleGeometry(rect, 2, 2);
					break;
				case TickMarkType.SwordBlunt:
					geometry = GeometryBase.GetGeometry(new SwordShape(rect, MarkerFill.Blunt, this.ScalePlacement == ScalePlacement.Outside ? AnchorPosition.Left : AnchorPosition.Right));
					break;
				case TickMarkType.SwordSharp:
					geometry = GeometryBase.GetGeometry(new SwordShape(rect, MarkerFill.Sharp, this.ScalePlacement == ScalePlacement.Outside ? AnchorPosition.Left : AnchorPosition.Right));
					break;
				case TickMarkType.TriangleBlunt:
					geometry = GeometryBase.GetGeometry(new TriangleShape(rect, MarkerFill.Blunt, this.ScalePlacement == ScalePlacement.Outside ? AnchorPosition.Left : AnchorPosition.Right));
					break;
				case TickMarkType.TriangleSharp:
					geometry = GeometryBase.GetGeometry(new TriangleShape(rect, MarkerFill.Sharp, this.ScalePlacement == ScalePlacement.Outside ? AnchorPosition.Left : AnchorPosition.Right));
					break;
				case TickMarkType.CustomImage:
					imageSource = this.ImageSource;
					break;
				case TickMarkType.CustomGeometry:
					geometry = this.Geometry;
					if (geometry != null) {
						Rect geometryBounds = geometry.Bounds;
						double deltaX = centerOfTick.X - (geometryBounds.Left + geometryBounds.Width / 2);
						double deltaY = centerOfTick.Y - (geometryBounds.Top + geometryBounds.Height / 2);
						double scaleX = rect.Width / geometryBounds.Width;
						double scaleY = rect.Height / geometryBounds.Height;

						System.Windows.Media.TransformGroup transformGroup = new System.Windows.Media.TransformGroup();
						transformGroup.Children.Add(new System.Windows.Media.TranslateTransform(deltaX, deltaY));
						transformGroup.Children.Add(new System.Windows.Media.ScaleTransform(scaleX, scaleY, centerOfTick.X, centerOfTick.Y));
						transform = transformGroup;
					}
					break;
			}

			// Draw the tick at the specified angle
			double rotationAngle = AlgorithmHelper.NormalizeAngle(this.Angle);
			DoubleCollection values = this.GetValues();
			if (values != null) {
				foreach (double value in values) {
					double angle = this.CalculateAngle(value);
					drawingContext.PushTransform(new System.Windows.Media.RotateTransform(angle, centerPoint.X, centerPoint.Y));
					try {
						// Rotate the tick itself
						drawingContext.PushTransform(new System.Windows.Media.RotateTransform(rotationAngle, centerOfTick.X, centerOfTick.Y));
						try {
							// Apply transformations
							if (transform != null) drawingContext.PushTransform(transform);
							try {
								if (geometry != null) {
									if (this.HasDropShadow)
										ShadowHelper.DrawAngledShadow(drawingContext, geometry, 2, 2, angle + rotationAngle);
									drawingContext.DrawGeometry(this.Background, pen, geometry);
								}
								else if (imageSource != null) {
									System.Windows.Media.ImageDrawing imageDrawing = new System.Windows.Media.ImageDrawing(imageSource, new Rect(centerOfTick.X - imageSource.Width / 2, centerOfTick.Y - imageSource.Height / 2, imageSource.Width, imageSource.Height));
									drawingContext.DrawDrawing(imageDrawing);
								}
							}
							finally {
								if (transform != null) drawingContext.Pop();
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

			base.OnRender(drawingContext);
		}
		
		/// <summary>
		/// Gets or sets the length of the perpendicular side (width in the case of horizontal) of a tick.
		/// </summary>
		/// <value>The length of the perpendicular side of a tick.</value>
		public QuaneniaSoftware.Windows.Unit TickMarkAscent {
			get { return (QuaneniaSoftware.Windows.Unit)GetValue(TickMarkAscentProperty); }
			set { SetValue(TickMarkAscentProperty, value); }
		}

		/// <summary>
		/// Gets or sets the length of the parallel side (height in the case of horizontal) of a tick.
		/// </summary>
		/// <value>The length of the parallel side of a tick.</value>
		public QuaneniaSoftware.Windows.Unit TickMarkExtent {
			get { return (QuaneniaSoftware.Windows.Unit)GetValue(TickMarkExtentProperty); }
			set { SetValue(TickMarkExtentProperty, value); }
		}

		/// <summary>
		/// Gets or sets the <see cref="QuaneniaSoftware.Windows.Controls.Gauge.TickMarkType"/> of a tick or real-time tick.
		/// </summary>
		/// <value>A <see cref="QuaneniaSoftware.Windows.Controls.Gauge.TickMarkType"/> enumeration value.</value>
		public TickMarkType TickMarkType {
			get { return (TickMarkType)GetValue(TickMarkTypeProperty); }
			set { SetValue(TickMarkTypeProperty, value); }
		}

	}
}
