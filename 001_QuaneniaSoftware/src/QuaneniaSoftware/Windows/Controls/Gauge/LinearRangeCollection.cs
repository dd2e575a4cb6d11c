using QuaneniaSoftware.Windows;

namespace QuaneniaSoftware.Windows.Controls.Gauge {

	/// <summary>
	/// Defines a collection specifically for <see cref="LinearRange"/> objects.
	/// </summary>
	public class LinearRangeCollection : LogicalChildrenCollection<LinearRange> {

		/// <summary>
		/// Initializes a new instance of the LinearRangeCollection class.
		/// </summary>
		/// <param name="parent">The parent of the collection.</param>
		public LinearRangeCollection(ILogicalParent parent)
			: base(parent, true) {
		}
	}
}
