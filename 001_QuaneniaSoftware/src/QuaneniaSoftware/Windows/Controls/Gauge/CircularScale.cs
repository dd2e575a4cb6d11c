using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;
using QuaneniaSoftware.Windows.Data;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace QuaneniaSoftware.Windows.Controls.Gauge {
	/// <summary>
	/// Represents a configurable scale along a circular arc.
	/// </summary>
	[DesignTimeVisible(false)]
	[System.Windows.Markup.ContentProperty("TickSets")]
	public class CircularScale : ScaleBase {

		private CircularTickSetCollection tickSetsField;

		/// <summary>
		/// Identifies the <see cref="Radius"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty RadiusProperty = CircularGaugeBase.RadiusProperty.AddOwner(typeof(CircularScale), new FrameworkPropertyMetadata(Unit.Pixel(30), FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>
		/// Identifies the <see cref="StartAngle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty StartAngleProperty = DependencyProperty.RegisterAttached("StartAngle", typeof(double), typeof(CircularScale), new FrameworkPropertyMetadata(0d, FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.Inherits), (value) => ValidationHelper.ValidateDoubleIsBetweenInclusive(value, 0, 360));

		/// <summary>
		/// Identifies the <see cref="SweepAngle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SweepAngleProperty = DependencyProperty.RegisterAttached("SweepAngle", typeof(double), typeof(CircularScale), new FrameworkPropertyMetadata(360d, FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.Inherits), (value) => ValidationHelper.ValidateDoubleIsBetweenInclusive(value, 0, 360));

		/// <summary>
		/// Initializes a new instance of the <see cref="CircularScale"/> class.
		/// </summary>
		public CircularScale()
			: base() {
			this.BarExtent = Unit.Pixel(5);
			this.tickSetsField = new CircularTickSetCollection(this);
		}

		/// <summary>
		/// Arranges and sizes the content of a System.Windows.Controls.Control object.
		/// </summary>
		/// <param name="finalSize">The size that this object should use to arrange its child elements.</param>
		protected override Size ArrangeOverride(Size finalSize) {
			var innerBounds = new Rect(new Point(0, 0), finalSize);
			foreach (var tickSet in this.TickSets) tickSet.Arrange(innerBounds);
			return base.ArrangeOverride(finalSize);
		}

		/// <summary>
		/// Gets the <see cref="Radius"/> value for a specified object.
		/// </summary>
		/// <param name="obj">A <see cref="DependencyObject"/> from which the property value is read.</param>
		[AttachedPropertyBrowsableForChildren(IncludeDescendants = true)]
		public static Unit GetRadius(DependencyObject obj) {
			if (obj == null) throw new ArgumentNullException("obj");
			return (Unit)obj.GetValue(RadiusProperty);
		}

		/// <summary>
		/// Gets the <see cref="StartAngle"/> value for a specified object.
		/// </summary>
		/// <param name="obj">A <see cref="DependencyObject"/> from which the property value is read.</param>
		[AttachedPropertyBrowsableForChildren(IncludeDescendants = true)]
		public static double GetStartAngle(DependencyObject obj) {
			if (obj == null) throw new ArgumentNullException("obj");
			return (double)obj.GetValue(StartAngleProperty);
		}

		/// <summary>
		/// Gets the <see cref="SweepAngle"/> value for a specified object.
		/// </summary>
		/// <param name="obj">A <see cref="DependencyObject"/> from which the property value is read.</param>
		[AttachedPropertyBrowsableForChildren(IncludeDescendants = true)]
		public static double GetSweepAngle(DependencyObject obj) {
			if (obj == null) throw new ArgumentNullException("obj");
			return (double)obj.GetValue(SweepAngleProperty);
		}

		/// <summary>
		/// Gets an enumerator for the logical child elements of this element.
		/// </summary>
		/// <returns>An enumerator for the logical child elements of this element.</returns>
		protected override System.Collections.IEnumerator LogicalChildren { get { return LogicalTreeHelperExtended.Merge(base.LogicalChildren, this.TickSets); } }

		/// <summary>
		/// Provides the behavior for the Measure pass of layout. Classes can override this method to define their own Measure pass behavior.
		/// </summary>
		/// <param name="availableSize">The available size that was given by the parent object.</param>
		/// <returns>The size that this object determines it needs during layout, based on its calculations of the allotted available size.</returns>
		protected override Size MeasureOverride(Size availableSize) {
			var maxSize = new Size(double.PositiveInfinity, double.PositiveInfinity);
			foreach (var tickSet in this.TickSets) tickSet.Measure(maxSize);
			return base.MeasureOverride(availableSize);
		}

		/// <summary>
		/// When overridden in a derived class, participates in rendering operations that are directed by the layout system. The rendering instructions for this element are not used directly when this method is invoked, and are instead preserved for later asynchronous use by layout and drawing.
		/// </summary>
		/// <param name="drawingContext">The <see cref="DrawingContext"/> used to draw the element.</param>
		protected override void OnRender(DrawingContext drawingContext) {
			if (drawingContext == null) throw new ArgumentNullException("drawingContext");
			if (this.IsBarVisible && (this.SweepAngle != 0)) {
				var radiusInPixels = this.Radius.GetPixels(Math.Min(this.ActualWidth / 2, this.ActualHeight / 2));
				var center = new Point(this.ActualWidth / 2, this.ActualHeight / 2);
				var barExtentInPixels = this.BarExtent.GetPixels(radiusInPixels);
				var geometry = GeometryBase.GetGeometry(new DonutArc(center, radiusInPixels, barExtentInPixels, this.StartAngle, this.SweepAngle));
				Pen pen = null;
				if ((this.BorderWidth != 0) && (this.BorderBrush != null)) {
					pen = new Pen() {
						Brush = this.BorderBrush,
						Thickness = this.BorderWidth,
						DashStyle = this.BorderDashStyle
					};
				}

				drawingContext.DrawGeometry(this.Background, pen, geometry);
			}
			base.OnRender(drawingContext);
		}

		/// <summary>
		/// Gets or sets the radius.
		/// </summary>
		public Unit Radius {
			get { return (Unit)this.GetValue(RadiusProperty); }
			set { this.SetValue(RadiusProperty, value); }
		}

		/// <summary>
		/// Sets the <see cref="Radius"/> value for a specified object.
		/// </summary>
		/// <param name="obj">A <see cref="DependencyObject"/> on which to set the attached property value.</param>
		[AttachedPropertyBrowsableForChildren(IncludeDescendants = true)]
		public static void SetRadius(DependencyObject obj, Unit value) {
			if (obj == null) throw new ArgumentNullException("obj");
			obj.SetValue(RadiusProperty, value);
		}

		/// <summary>
		/// Sets the <see cref="StartAngle"/> value for a specified object.
		/// </summary>
		/// <param name="obj">A <see cref="DependencyObject"/> on which to set the attached property value.</param>
		[AttachedPropertyBrowsableForChildren(IncludeDescendants = true)]
		public static void SetStartAngle(DependencyObject obj, double value) {
			if (obj == null) throw new ArgumentNullException("obj");
			obj.SetValue(StartAngleProperty, value);
		}

		/// <summary>
		/// Sets the <see cref="SweepAngle"/> value for a specified object.
		/// </summary>
		/// <param name="obj">A <see cref="DependencyObject"/> on which to set the attached property value.</param>
		[AttachedPropertyBrowsableForChildren(IncludeDescendants = true)]
		public static void SetSweepAngle(DependencyObject obj, double value) {
			if (obj == null) throw new ArgumentNullException("obj");
			obj.SetValue(SweepAngleProperty, value);
		}

		/// <summary>
		/// Gets or sets the start angle.
		/// </summary>
		public double StartAngle {
			get { return (double)this.GetValue(StartAngleProperty); }
			set { this.SetValue(StartAngleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the sweep angle.
		/// </summary>
		public double SweepAngle {
			get { return (double)this.GetValue(SweepAngleProperty); }
			set { this.SetValue(SweepAngleProperty, value); }
		}

		/// <summary>
		/// Gets the tick sets.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CircularTickSetCollection TickSets {
			get { return this.tickSetsField; }
		}

	}
}
