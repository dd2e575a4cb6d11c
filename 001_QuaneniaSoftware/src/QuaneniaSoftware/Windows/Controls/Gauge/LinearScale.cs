using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;
using System.Windows.Media;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Windows.Controls.Gauge {
	/// <summary>
	/// Represents a scale in a linear gauge.
	/// </summary>
	[DesignTimeVisible(false)]
	[ContentProperty("TickSets")]
	public class LinearScale : ScaleBase {

		private LinearTickSetCollection tickSets;

		/// <summary>
		/// Identifies the <see cref="BarAscent"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BarAscentProperty = DependencyProperty.RegisterAttached("BarAscent", typeof(Unit), typeof(LinearScale), new FrameworkPropertyMetadata((Unit)Unit.Pixel(5), FrameworkPropertyMetadataOptions.Inherits | FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsRender), new ValidateValueCallback(Unit.ValidateIsPositive));

		/// <summary>
		/// Initializes a new instance of the <see cref="LinearScale"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public LinearScale() {
			tickSets = new LinearTickSetCollection(this);
		}

		/// <summary>
		/// Positions child elements and determines a size for the <see cref="T:System.Windows.Controls.Control"/>. 
		/// </summary>
		/// <param name="finalSize">The final area within the parent that this object should use to arrange itself and its children.</param>
		/// <returns>
		/// The actual size that the <see cref="T:System.Windows.Controls.Control"/> determines it needs after it has finished arranging its children's layout.
		/// </returns>
		protected override Size ArrangeOverride(Size finalSize) {
			Rect rect = new Rect(new Point(0, 0), finalSize);
			foreach (LinearTickSet tickSet in this.TickSets) {
				tickSet.Arrange(rect);
			}
			
			return base.ArrangeOverride(finalSize);
		}

		/// <summary>
		/// Gets or sets the <see cref="BarAscent"/> property.
		/// </summary>
		/// <value>The value of the <see cref="BarAscent"/> property.</value>
		public Unit BarAscent {
			get { return (Unit)GetValue(BarAscentProperty); }
			set { SetValue(BarAscentProperty, value); }
		}

		/// <summary>
		/// Defines the getter component of the <see cref="BarAscent"/> attached property accessor method.
		/// </summary>
		/// <param name="obj">The object for which the <see cref="BarAscent"/> property value is read.</param>
		/// <returns>The value of the <see cref="BarAscent"/> property.</returns>
		[AttachedPropertyBrowsableForChildren(IncludeDescendants = true)]
		public static Unit GetBarAscent(DependencyObject obj) {
			if (obj == null) throw new ArgumentNullException("obj");
			return (Unit)obj.GetValue(BarAscentProperty);
		}

		/// <summary>
		/// Gets an enumerator to the logical children collection.
		/// </summary>
		/// <value>A System.Collections.IEnumerator.</value>
		protected override IEnumerator LogicalChildren {
			get { return LogicalTreeHelperExtended.Merge(base.LogicalChildren, this.TickSets); }
		}

		/// <summary>
		/// Measures the layout size required for child elements and determines a size for the <see cref="T:System.Windows.Controls.Control"/>-derived class.
		/// </summary>
		/// <param name="availableSize">The available size that the parent element can give to the child elements.</param>
		/// <returns>
		/// The size that is required for the control to arrange child elements.
		/// </returns>
		protected override Size MeasureOverride(Size availableSize) {
			Size availableSize2 = new Size(Double.PositiveInfinity, Double.PositiveInfinity);
			foreach (LinearTickSet tickSet in this.TickSets) {
				tickSet.Measure(availableSize2);
			}
			
			return base.MeasureOverride(availableSize);
		}

		/// <summary>
		/// When implemented in a derived class, participates in rendering operations that are directed by the layout system.
		/// </summary>
		/// <param name="drawingContext">The drawing instructions for a specific element.</param>
		protected override void OnRender(DrawingContext drawingContext) {
			if (drawingContext != null) {
				if (IsBarVisible) {
					// Determine the width and height for the bar
					double width, height;
					Point centerPoint = new Point(this.ActualWidth / 2, this.ActualHeight / 2);

					if (this.Orientation == Orientation.Horizontal) {
						Unit barExtent = this.BarExtent;
						Unit barAscent = this.BarAscent;
						
						width = barExtent.GetPixels(this.ActualWidth);
						height = barAscent.GetPixels(this.ActualHeight);
					}
					else {
						Unit barExtent = this.BarExtent;
						Unit barAscent = this.BarAscent;
						
						width = barAscent.GetPixels(this.ActualWidth);
						height = barExtent.GetPixels(this.ActualHeight);
					}

					// Determine the boundaries for the bar
					Rect barBounds = new Rect(centerPoint.X - width / 2, centerPoint.Y - height / 2, width, height);

					// Determine the pen to be used for the border
					Pen barPen;
					if ((this.BorderBrush != null) && (this.BorderWidth != 0)) {
						barPen = new Pen();
						barPen.Brush = this.BorderBrush;
						barPen.Thickness = this.BorderWidth;
						barPen.DashStyle = this.BorderDashStyle;
					}
					else {
						barPen = null;
					}

					// Draw the rectangle for the bar
					Geometry rectangleGeometry = new RectangleGeometry(barBounds, 1, 1);
					drawingContext.DrawGeometry(this.Background, barPen, rectangleGeometry);
				}
			}
			else {
				throw new ArgumentNullException("drawingContext");
			}

			base.OnRender(drawingContext);

		}

		/// <summary>
		/// Gets the orientation of the gauge.
		/// </summary>
		/// <value>The orientation of the gauge.</value>
		protected Orientation Orientation {
			get { return (Orientation)GetValue(LinearGauge.OrientationProperty); }
		}

		/// <summary>
		/// Defines the setter component of the <see cref="BarAscent"/> attached property accessor method.
		/// </summary>
		/// <param name="obj">The object on which the <see cref="BarAscent"/> value is written.</param>
		/// <param name="value">The new value for the <see cref="BarAscent"/> attached property.</param>
		public static void SetBarAscent(DependencyObject obj, Unit value) {
			if (obj == null) throw new ArgumentNullException("obj");
			obj.SetValue(BarAscentProperty, value);
		}

		/// <summary>
		/// Gets the <see cref="LinearTickSet"/> objects that make up the <see cref="LinearScale"/> object.
		/// </summary>
		/// <value>The <see cref="LinearTickSet"/> objects that make up the <see cref="LinearScale"/> object.</value>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public LinearTickSetCollection TickSets {
			get { return this.tickSets; }
		}
	}
}
