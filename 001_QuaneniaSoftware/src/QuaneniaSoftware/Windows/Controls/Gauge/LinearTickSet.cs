using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Gauge {
	/// <summary>
	/// Represents a set of tickmarks, ranges and pointers for a <see cref="LinearGauge" />.
	/// </summary>
	[DesignTimeVisible(false)]
	public class LinearTickSet : TickSetBase {
		private LinearPointerCollection pointers;
		private LinearRangeCollection ranges;
		private LinearTickCollection ticks;

		/// <summary>
		/// Initializes a new instance of the <see cref="LinearTickSet"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public LinearTickSet() {
			this.pointers = new LinearPointerCollection(this);
			this.ranges = new LinearRangeCollection(this);
			this.ticks = new LinearTickCollection(this);
		}

		/// <summary>
		/// Arranges all the pointers, ranges and tickmarks over the whole tick set.
		/// </summary>
		/// <param name="finalSize">The final area within the parent that this object should use to arrange itself and its children.</param>
		protected override Size ArrangeOverride(Size finalSize) {
			Rect containerRect = new Rect(new Point(0, 0), finalSize);
			foreach (LinearPointerBase pointer in this.Pointers) pointer.Arrange(containerRect);
			foreach (LinearRange range in this.Ranges) range.Arrange(containerRect);
			foreach (LinearTickBase tick in this.Ticks) tick.Arrange(containerRect);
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
		/// Measures all the pointers, ranges and tickmarks.
		/// </summary>
		/// <param name="availableSize">The available size that was given by the parent on measurement.</param>
		protected override Size MeasureOverride(Size availableSize) {
			Size containerSize = new Size(double.PositiveInfinity, double.PositiveInfinity);
			foreach (LinearPointerBase pointer in this.Pointers) pointer.Measure(containerSize);
			foreach (LinearRange range in this.Ranges) range.Measure(containerSize);
			foreach (LinearTickBase tick in this.Ticks) tick.Measure(containerSize);
			return base.MeasureOverride(availableSize);
		}

		/// <summary>
		/// Gets the collection of pointers belonging to this tick set.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public LinearPointerCollection Pointers {
			get { return this.pointers; }
		}

		/// <summary>
		/// Gets the collection of ranges belonging to this tick set.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public LinearRangeCollection Ranges {
			get { return this.ranges; }
		}

		/// <summary>
		/// Gets the collection of tickmarks and labels belonging to this tick set.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public LinearTickCollection Ticks {
			get { return this.ticks; }
		}
	}
}
