using System.Windows;
using System.ComponentModel;
using System.Windows.Markup;
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;
using System.Diagnostics.CodeAnalysis;
using System.Collections;

using System.Security;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Resources;

namespace QuaneniaSoftware.Windows.Controls.Gauge
{
	/// <summary>
	/// Represents a control that displays values on a circular scale and supports additional features such as pointers and panels.
	/// </summary>
	[ContentProperty("Scales")]
	public class CircularGauge : CircularGaugeBase
	{
		private CircularScaleCollection scales;

		/// <summary>
		/// Initializes a new instance of the <see cref="CircularGauge"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public CircularGauge()
			: base()
		{
			this.scales = new CircularScaleCollection(this);
		}
		
		/// <summary>
		/// Positions the child scales and determines the size of the <see cref="CircularGauge"/>.
		/// </summary>
		/// <param name="finalSize">The final area within the parent that the control should use to arrange itself and its children.</param>
		/// <returns>
		/// The actual size used.
		/// </returns>
		protected override Size ArrangeOverride(Size finalSize)
		{
			foreach (CircularScale scale in this.Scales)
			{
				if (scale != null)
					scale.Arrange(new Rect(this.GetLocation(scale, finalSize), finalSize));
			}
			return base.ArrangeOverride(finalSize);
		}

		/// <summary>
		/// Returns an enumerator to the logical children of the element.
		/// </summary>
		protected override IEnumerator LogicalChildren
		{
			get
			{
				return LogicalTreeHelperExtended.Merge(new object[] { base.LogicalChildren, this.Scales });
			}
		}

		/// <summary>
		/// Calculates size that alignment and content properties will use to arrange the child elements.
		/// </summary>
		/// <param name="availableSize">The available size to use for measuring the control.</param>
		/// <returns>
		/// The size that the control requires to arrange its contents, subject to potential constraints by the parent.
		/// </returns>
		protected override Size MeasureOverride(Size availableSize)
		{
			// Measure all child scales
			foreach (CircularScale scale in this.Scales)
			{
				scale.Measure(availableSize);
			}

			return base.MeasureOverride(availableSize);
		}

		/// <summary>
		/// Gets the collection of scales hosted by the <see cref="CircularGauge"/>.
		/// </summary>
		/// <value>A collection of <see cref="CircularScale"/> objects.</value>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CircularScaleCollection Scales
		{
			get { return this.scales; }
		}
	}
}
