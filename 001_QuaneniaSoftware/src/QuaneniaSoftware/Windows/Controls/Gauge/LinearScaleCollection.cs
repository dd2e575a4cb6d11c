using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Gauge {

	/// <summary>
	/// Defines a collection specifically for <see cref="LinearScale"/> objects.
	/// </summary>
	public class LinearScaleCollection : LogicalChildrenCollection<LinearScale> {

		/// <summary>
		/// Initializes a new instance of the LinearScaleCollection class.
		/// </summary>
		/// <param name="parent">The parent of the collection.</param>
		public LinearScaleCollection(ILogicalParent parent)
			: base(parent, true) {
		}
	}
}
