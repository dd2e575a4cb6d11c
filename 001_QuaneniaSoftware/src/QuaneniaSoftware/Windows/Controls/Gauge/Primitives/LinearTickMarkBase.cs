using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Gauge.Primitives
{
	/// <summary>
	/// Represents a base class for linear major ticks and linear minor ticks.
	/// </summary>
	[DesignTimeVisible(false)]
	public abstract class LinearTickMarkBase : LinearTickBase
	{
		// Dependency property identifiers
		/// <summary>
		/// Identifies the dependency property.
		/// </summary>
		public static readonly DependencyProperty BackgroundProperty;
		/// <summary>
		/// Identifies the dependency property.
		/// </summary>
		public static readonly DependencyProperty GeometryProperty;
		/// <summary>
		/// Identifies the dependency property.
		/// </summary>
		public static readonly DependencyProperty ImageSourceProperty;
		/// <summary>
		/// Identifies the dependency property.
		/// </summary>
		public static readonly DependencyProperty TickMarkAscentProperty;
		/// <summary>
		/// Identifies the dependency property.
		/// </summary>
		public static readonly DependencyProperty TickMarkExtentProperty;
		/// <summary>
		/// Identifies the dependency property.
		/// </summary>
		public static readonly DependencyProperty TickMarkTypeProperty;

		/// <summary>
		/// Returns a numeric value collection.
		/// </summary>
		/// <returns>A numeric value collection.</returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		protected abstract DoubleCollection GetValues();

		/// <summary>
		/// Occurs when the render size of the component changes.
		/// </summary>
		/// <param name="drawingContext">The drawing context that is used to render the current tick.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		protected override void OnRender(DrawingContext drawingContext)
		{
			if (drawingContext == null)
				throw new ArgumentNullException("drawingContext");

			Point centerPoint = new Point(this.ActualWidth / 2, this.ActualHeight / 2);
			Pen pen = null;
			if (this.BorderBrush != null && this.BorderWidth != 0)
			{
				pen = new Pen()
					{
						Brush = this.BorderBrush,
						DashStyle = this.BorderDashStyle,
						Thickness = this.BorderWidth
					};
			}

			// Calculate a bounds for the entire tick mark
			Rect bounds = Rect.Empty;
			AnchorPosition anchor = AnchorPosition.Right;
			if (this.Orientation == Orientation.Horizontal)
			{
				var tickMarkWidthPixels = this.TickMarkExtent.GetPixels(this.ActualWidth);
				var tickMarkHeightPixels = this.TickMarkAscent.GetPixels(this.ActualHeight);
				var left = centerPoint.X - ScaleBarExtent / 2 - tickMarkWidthPixels / 2;
				var scaleOffsetPixels = this.ScaleOffset.GetPixels(this.ActualHeight);
				switch (this.ScalePlacement)
				{
					case ScalePlacement.Inside:
						bounds = new Rect(left, centerPoint.Y + ScaleBarAscent / 2 + scaleOffsetPixels, tickMarkWidthPixels, tickMarkHeightPixels);
						anchor = AnchorPosition.Top;
						break;
					case ScalePlacement.Outside:
						bounds = new Rect(left, centerPoint.Y - ScaleBarAscent / 2 - tickMarkHeightPixels - scaleOffsetPixels, tickMarkWidthPixels, tickMarkHeightPixels);
						anchor = AnchorPosition.Bottom;
						break;
					case ScalePlacement.Overlay:
						bounds = new Rect(left, centerPoint.Y - tickMarkHeightPixels / 2 - scaleOffsetPixels, tickMarkWidthPixels, tickMarkHeightPixels);
						anchor = AnchorPosition.Top;
						break;
				}
			}
			else
			{
				var tickMarkWidthPixels = this.TickMarkAscent.GetPixels(this.ActualWidth);
				var tickMarkHeightPixels = this.TickMarkExtent.GetPixels(this.ActualHeight);
				var top = centerPoint.Y + ScaleBarExtent / 2 - tickMarkHeightPixels / 2;
				var scaleOffsetPixels = this.ScaleOffset.GetPixels(this.ActualWidth);
				switch (this.ScalePlacement)
				{
					case ScalePlacement.Inside:
						bounds = new Rect(centerPoint.X - ScaleBarAscent / 2 - tickMarkWidthPixels - scaleOffsetPixels, top, tickMarkWidthPixels, tickMarkHeightPixels);
						anchor = AnchorPosition.Right;
						break;
					case ScalePlacement.Outside:
						bounds = new Rect(centerPoint.X + ScaleBarAscent / 2 + scaleOffsetPixels, top, tickMarkWidthPixels, tickMarkHeightPixels);
						anchor = AnchorPosition.Left;
						break;
					case ScalePlacement.Overlay:
						bounds = new Rect(centerPoint.X - tickMarkWidthPixels / 2 + scaleOffsetPixels, top, tickMarkWidthPixels, tickMarkHeightPixels);
						anchor = AnchorPosition.Right;
						break;
				}
			}

			var tickMarkCenter = new Point(bounds.Left + bounds.Width / 2, bounds.Top + bounds.Height / 2);

			// Get the geometry
			Geometry g = null;
			ImageSource image = null;
			Transform gTransform = null;

			var tickMarkType = this.TickMarkType;
			switch (tickMarkType)
			{
				case TickMarkType.Diamond:
					g = GeometryBase.GetGeometry(new DiamondShape(bounds));
					break;
				case TickMarkType.Ellipse:
					g = new EllipseGeometry(bounds);
					break;
				case TickMarkType.Rectangle:
					g = new RectangleGeometry(bounds);
					break;
				case TickMarkType.RoundedRectangle:
					g = new RectangleGeometry(bounds, 2, 2);
					break;
				case TickMarkType.SwordBlunt:
					g = GeometryBase.GetGeometry(new SwordShape(bounds, MarkerFill.Blunt, anchor));
					break;
				case TickMarkType.SwordSharp:
					g = GeometryBase.GetGeometry(new SwordShape(bounds, MarkerFill.Sharp, anchor));
					break;
				case TickMarkType.TriangleBlunt:
					g = GeometryBase.GetGeometry(new TriangleShape(bounds, MarkerFill.Blunt, anchor));
					break;
				case TickMarkType.TriangleSharp:
					g = GeometryBase.GetGeometry(new TriangleShape(bounds, MarkerFill.Sharp, anchor));
					break;
				case TickMarkType.CustomGeometry:
					g = this.Geometry;
					if (g != null)
					{
						var gBounds = g.Bounds;
						var x = tickMarkCenter.X - (gBounds.Left + gBounds.Width / 2);
						var y = tickMarkCenter.Y - (gBounds.Top + gBounds.Height / 2);
						var widthRatio = bounds.Width / gBounds.Width;
						var heightRatio = bounds.Height / gBounds.Height;
						var tg = new TransformGroup();
						tg.Children.Add(new TranslateTransform(x, y));
						tg.Children.Add(new ScaleTransform(widthRatio, heightRatio, tickMarkCenter.X, tickMarkCenter.Y));
						gTransform = tg;
					}
					break;
				case TickMarkType.CustomImage:
					image = this.ImageSource;
					break;
			}

			// Calculate the rotation angle
			var angle = AlgorithmHelper.NormalizeAngle(this.Angle);

			// Calculate the values and iterate
			var values = this.GetValues();
			if (values != null)
			{
				foreach (var value in values)
				{
					var extent = this.CalculateExtent(value);

					// Draw the geometry with the appropriate transform
					drawingContext.PushTransform(this.Orientation == Orientation.Horizontal ?
						new TranslateTransform(extent, 0) :
						new TranslateTransform(0, -extent));
					try
					{
						drawingContext.PushTransform(new RotateTransform(angle, tickMarkCenter.X, tickMarkCenter.Y));
						try
						{
							if (gTransform != null)
								drawingContext.PushTransform(gTransform);
							try
							{
								if (g != null)
								{
									if (this.HasDropShadow)
										ShadowHelper.DrawAngledShadow(drawingContext, g, 2, 2, angle);
									drawingContext.DrawGeometry(this.Background, pen, g);
								}
								else if (image != null)
								{
									// Draw the custom image
									var imageDrawing = new ImageDrawing(image, new Rect(
										tickMarkCenter.X - image.Width / 2,
										tickMarkCenter.Y - image.Height / 2,
										image.Width,
										image.Height));
									drawingContext.DrawDrawing(imageDrawing);
								}
							}
							finally
							{
								if (gTransform != null)
									drawingContext.Pop();
							}
						}
						finally
						{
							drawingContext.Pop();
						}
					}
					finally
					{
						drawingContext.Pop();
					}
				}
			}
			base.OnRender(drawingContext);
		}

		/// <summary>
		/// Gets or sets the tick mark ascent.
		/// </summary>
		/// <value>
		/// The tick mark ascent.
		/// </value>
		public Unit TickMarkAscent
		{
			get { return (Unit)GetValue(LinearTickMarkBase.TickMarkAscentProperty); }
			set { SetValue(LinearTickMarkBase.TickMarkAscentProperty, value); }
		}

		/// <summary>
		/// Gets or sets the tick mark extent.
		/// </summary>
		/// <value>
		/// The tick mark extent.
		/// </value>
		public Unit TickMarkExtent
		{
			get { return (Unit)GetValue(LinearTickMarkBase.TickMarkExtentProperty); }
			set { SetValue(LinearTickMarkBase.TickMarkExtentProperty, value); }
		}

		/// <summary>
		/// Gets or sets the type of tick mark.
		/// </summary>
		/// <value>
		/// A <see cref="TickMarkType"/> value indication the type of tick mark.
		/// </value>
		public TickMarkType TickMarkType
		{
			get { return (TickMarkType)GetValue(LinearTickMarkBase.TickMarkTypeProperty); }
			set { SetValue(LinearTickMarkBase.TickMarkTypeProperty, value); }
		}

		/// <summary>
		/// Gets or sets the background <see cref="Brush"/>.
		/// </summary>
		/// <value>The background <see cref="Brush"/>.</value>
		public Brush Background
		{
			get { return (Brush)GetValue(LinearTickMarkBase.BackgroundProperty); }
			set { SetValue(LinearTickMarkBase.BackgroundProperty, value); }
		}

		/// <summary>
		/// Gets or sets the <see cref="Geometry"/>.
		/// </summary>
		/// <value>The <see cref="Geometry"/>.</value>
		public Geometry Geometry
		{
			get { return (Geometry)GetValue(LinearTickMarkBase.GeometryProperty); }
			set { SetValue(LinearTickMarkBase.GeometryProperty, value); }
		}

		/// <summary>
		/// Gets or sets the <see cref="ImageSource"/>.
		/// </summary>
		/// <value>The <see cref="ImageSource"/>.</value>
		public ImageSource ImageSource
		{
			get { return (ImageSource)GetValue(LinearTickMarkBase.ImageSourceProperty); }
			set { SetValue(LinearTickMarkBase.ImageSourceProperty, value); }
		}

		/// <summary>
		/// Static constructor.
		/// </summary>
		static LinearTickMarkBase()
		{
			LinearTickMarkBase.BackgroundProperty = ScaleBase.BackgroundProperty.AddOwner(typeof(LinearTickMarkBase), new FrameworkPropertyMetadata(Brushes.WhiteSmoke, FrameworkPropertyMetadataOptions.AffectsRender));
			LinearTickMarkBase.GeometryProperty = CircularPointerNeedle.GeometryProperty.AddOwner(typeof(LinearTickMarkBase));
			LinearTickMarkBase.ImageSourceProperty = CircularTickMarkBase.ImageSourceProperty.AddOwner(typeof(LinearTickMarkBase), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
			LinearTickMarkBase.TickMarkAscentProperty = CircularTickMarkBase.TickMarkAscentProperty.AddOwner(typeof(LinearTickMarkBase), new FrameworkPropertyMetadata(Unit.Pixel(6), FrameworkPropertyMetadataOptions.AffectsRender));
			LinearTickMarkBase.TickMarkExtentProperty = CircularTickMarkBase.TickMarkExtentProperty.AddOwner(typeof(LinearTickMarkBase), new FrameworkPropertyMetadata(Unit.Pixel(1), FrameworkPropertyMetadataOptions.AffectsRender));
			LinearTickMarkBase.TickMarkTypeProperty = CircularTickMarkBase.TickMarkTypeProperty.AddOwner(typeof(LinearTickMarkBase), new FrameworkPropertyMetadata(TickMarkType.Rectangle, FrameworkPropertyMetadataOptions.AffectsRender));
		}
	}
}
