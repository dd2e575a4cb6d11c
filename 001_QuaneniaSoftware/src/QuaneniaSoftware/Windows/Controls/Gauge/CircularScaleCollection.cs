using System.Windows;

namespace QuaneniaSoftware.Windows.Controls.Gauge {
	/// <summary>
	/// Represents a collection of <see cref="CircularScale"/> instances.
	/// </summary>
	public class CircularScaleCollection : LogicalChildrenCollection<CircularScale> {

		/// <summary>
		/// Initializes a new instance of the <see cref="CircularScaleCollection"/> class.
		/// </summary>
		/// <param name="parent">The <see cref="ILogicalParent"/> that parents the collection.</param>
		public CircularScaleCollection(ILogicalParent parent)
			: base(parent, true) {
		}
	}
}
