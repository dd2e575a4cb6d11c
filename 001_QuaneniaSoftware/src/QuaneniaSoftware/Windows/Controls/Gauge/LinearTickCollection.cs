using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Gauge {

	/// <summary>
	/// Defines a collection specifically for <see cref="LinearTickBase"/> objects.
	/// </summary>
	public class LinearTickCollection : LogicalChildrenCollection<LinearTickBase> {

		/// <summary>
		/// Initializes a new instance of the LinearTickCollection class.
		/// </summary>
		/// <param name="parent">The parent of the collection.</param>
		public LinearTickCollection(ILogicalParent parent)
			: base(parent, true) {
		}
	}
}
