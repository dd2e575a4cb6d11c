using QuaneniaSoftware.Windows;

namespace QuaneniaSoftware.Windows.Controls.Gauge {

	/// <summary>
	/// Defines a collection specifically for <see cref="LinearTickSet"/> objects.
	/// </summary>
	public class LinearTickSetCollection : LogicalChildrenCollection<LinearTickSet> {

		/// <summary>
		/// Initializes a new instance of the LinearTickSetCollection class.
		/// </summary>
		/// <param name="parent">The parent of the collection.</param>
		public LinearTickSetCollection(ILogicalParent parent)
			: base(parent, true) {
		}
	}
}
