using System.Windows;
using System.Windows.Media;
using System.ComponentModel;
using System;
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;

using System.Security;
using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Windows.Controls.Gauge
{
	/// <summary>
	/// Represents a pointer that indicates the current value of a control by drawing a filled shape.
	/// </summary>
	[DesignTimeVisible(false)]
	public class CircularPointerBar : CircularPointerBase
	{
		#region Public Fields
		
		/// <summary>
		/// Identifies the BarOrigin dependency property.
		/// </summary>
		public static readonly DependencyProperty BarOriginProperty;
		
		#endregion
		
		#region Constructors/Destructor / Type Constructor

		/// <summary>
		/// Static class constructor.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static CircularPointerBar()
		{
			
			// Create properties
			BarOriginProperty = DependencyProperty.Register("BarOrigin", typeof(PointerBarOrigin), typeof(CircularPointerBar), new FrameworkPropertyMetadata(PointerBarOrigin.Minimum, FrameworkPropertyMetadataOptions.AffectsRender));
			
			// Override default values if necessary from parent class(es)
			PointerAscentProperty.OverrideMetadata(typeof(CircularPointerBar), new FrameworkPropertyMetadata(Unit.Pixel(5), FrameworkPropertyMetadataOptions.AffectsRender));
			PointerExtentProperty.OverrideMetadata(typeof(CircularPointerBar), new FrameworkPropertyMetadata(Unit.Pixel(10), FrameworkPropertyMetadataOptions.AffectsRender));
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets or sets where the bar originates from.
		/// </summary>
		/// <value>One of the <see cref="PointerBarOrigin"/> values.</value>
		public PointerBarOrigin BarOrigin
		{
			get { return (PointerBarOrigin) this.GetValue(BarOriginProperty); }
			set { this.SetValue(BarOriginProperty, value); }
		}
		
		#endregion

		#region Method Overrides
		
		/// <summary>
		/// Performs the actual drawing logic for the <see cref="CircularPointerBase"/>.
		/// </summary>
		/// <param name="drawingContext">The <see cref="DrawingContext"/> object to draw with.</param>
		protected override void OnRender(System.Windows.Media.DrawingContext drawingContext)
		{
			if (drawingContext == null) throw new ArgumentNullException("drawingContext");

			// Get parameters
			double vvalue = this.ValueAngle;
			Point center = new Point(ActualWidth / 2, ActualHeight / 2);
			Unit extent = this.PointerExtent; 
			double extentValue = extent.GetPixels(Radius);
			Unit offset = this.ScaleOffset;
			double offsetValue = offset.GetPixels(Radius);
			ScalePlacement placement = this.ScalePlacement;

			// Calculate radius
			double radius;
			switch (placement)
			{
				case ScalePlacement.Outside:
					radius = Radius + extentValue + offsetValue;
					break;
				case ScalePlacement.Overlay:
					radius = Radius - ScaleBarExtent/2 + extentValue/2 + offsetValue;
					break;
				case ScalePlacement.Inside:
					radius = Radius - ScaleBarExtent - offsetValue;
					break;
				default:
					radius = Radius + extentValue + offsetValue;
					break;
			}

			if (radius <= 0)
				return;

			PointerBarOrigin origin = this.BarOrigin;
			if (PointerBarOrigin.Zero == this.BarOrigin)
			{
				if ((Maximum <= 0) && (Minimum < 0) && !this.IsReversed)
				{
					origin = PointerBarOrigin.Maximum;
				}
				else if ((Maximum > 0) && (Minimum >= 0) && this.IsReversed)
				{
					origin = PointerBarOrigin.Minimum;
				}
			}

			// Calculate start angle
			double startValue = AlgorithmHelper.NormalizeAngle(this.StartAngle);
			if (this.IsReversed ? (origin == PointerBarOrigin.Minimum) : (origin == PointerBarOrigin.Maximum))
			{
				vvalue = SweepAngle - vvalue;
				startValue = AlgorithmHelper.NormalizeAngle(startValue + SweepAngle - vvalue);
			}
			else if (PointerBarOrigin.Zero == origin)
			{
				double zeroValue = this.CalculateAngle(0);
				if (vvalue < zeroValue)
				{
					startValue = AlgorithmHelper.NormalizeAngle(startValue + vvalue);
					vvalue = zeroValue - vvalue;
				}
				else
				{
					startValue = AlgorithmHelper.NormalizeAngle(startValue + zeroValue);
					vvalue -= zeroValue;
				}
			}

			if (vvalue <= 0)
				return;

			// Create pen
			Pen pen;
			if ((null != this.BorderBrush) && (0 != this.BorderWidth))
			{
				pen = new Pen();
				pen.Brush = this.BorderBrush;
				pen.DashStyle = this.BorderDashStyle;
				pen.Thickness = this.BorderWidth;
			}
			else
			{
				pen = null;
			}

			// Create geometry
			Geometry fill = GeometryBase.GetGeometry(new DonutArc(center, radius, extentValue, startValue, vvalue));

			if (HasDropShadow)
			{
				ShadowHelper.DrawShadow(drawingContext, fill, 2, 2);
			}

			// Draw pointer bar
			drawingContext.DrawGeometry(this.Background, pen, fill);
			
			base.OnRender(drawingContext);
		}

		#endregion
		
	}
}
