using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;
using System.Windows;

namespace QuaneniaSoftware.Windows.Controls.Gauge {
	/// <summary>
	/// Represents a collection of <see cref="CircularTickBase"/> instances.
	/// </summary>
	public class CircularTickCollection : LogicalChildrenCollection<CircularTickBase> {

		/// <summary>
		/// Initializes a new instance of the <see cref="CircularTickCollection"/> class.
		/// </summary>
		/// <param name="parent">The <see cref="ILogicalParent"/> that parents the collection.</param>
		public CircularTickCollection(ILogicalParent parent)
			: base(parent, true) {
		}
	}
}
