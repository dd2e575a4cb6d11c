using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;

using QuaneniaSoftware.Windows; // Version 10.2

namespace QuaneniaSoftware.Windows.Controls.Gauge {
	/// <summary>
	/// Represents a set of tickmarks for a <see cref="CircularGauge" />.
	/// </summary>
	[DesignTimeVisible(false)]
	public class CircularTickSet : TickSetBase {
		private CircularPointerCollection pointers;
		private CircularRangeCollection ranges;
		private CircularTickCollection ticks;

		/// <summary>
		/// Initializes a new instance of the <see cref="CircularTickSet"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public CircularTickSet() {
			this.pointers = new CircularPointerCollection(this);
			this.ranges = new CircularRangeCollection(this);
			this.ticks = new CircularTickCollection(this);
		}

		/// <summary>
		/// Operation an arrange all the pointers, ranges, and tickmarks.
		/// Returns the actual arrange <see cref="Size" />.
		/// </summary>
		/// <param name="finalSize">The final area within the parent that this object should use to arrange itself and its children.</param>
		protected override Size ArrangeOverride(Size finalSize) {
			Rect containerRect = new Rect(new Point(0, 0), finalSize);
			foreach (CircularPointerBase pointer in this.Pointers) pointer.Arrange(containerRect);
			foreach (CircularRange range in this.Ranges) range.Arrange(containerRect);
			foreach (CircularTickBase tick in this.Ticks) tick.Arrange(containerRect);
			return base.ArrangeOverride(finalSize);
		}

		/// <summary>
		/// Gets an enumerator for the logical child elements of this object.
		/// </summary>
		protected override IEnumerator LogicalChildren {
			get {
				return LogicalTreeHelperExtended.Merge(base.LogicalChildren, this.Pointers, this.Ranges, this.Ticks);
			}
		}

		/// <summary>
		/// Operation measure all the pointers, ranges, and tickmarks.
		/// Returns the desired <see cref="Size" />.
		/// </summary>
		/// <param name="availableSize">The available size that was given by the parent on measurement.</param>
		protected override Size MeasureOverride(Size availableSize) {
			Size containerSize = new Size(double.PositiveInfinity, double.PositiveInfinity);
			foreach (CircularPointerBase pointer in this.Pointers) pointer.Measure(containerSize);
			foreach (CircularRange range in this.Ranges) range.Measure(containerSize);
			foreach (CircularTickBase tick in this.Ticks) tick.Measure(containerSize);
			return base.MeasureOverride(availableSize);
		}

		/// <summary>
		/// Gets the collection of <see cref="CircularPointer" /> instances belonging to this tickset.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CircularPointerCollection Pointers {
			get { return this.pointers; }
		}

		/// <summary>
		/// Returns the <see cref="CircularRangeCollection" />.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CircularRangeCollection Ranges {
			get { return this.ranges; }
		}

		/// <summary>
		/// Gets the collection of <see cref="CircularTick" /> instances belonging to this tickset.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CircularTickCollection Ticks {
			get { return this.ticks; }
		}
	}
}
