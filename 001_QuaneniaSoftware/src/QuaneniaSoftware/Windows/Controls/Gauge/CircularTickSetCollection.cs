using System;

using QuaneniaSoftware.Windows; // Version 10.2

namespace QuaneniaSoftware.Windows.Controls.Gauge {
	/// <summary>
	/// Represents a collection of <see cref="CircularTickSet" /> instances.
	/// </summary>
	public class CircularTickSetCollection : LogicalChildrenCollection<CircularTickSet> {

		/// <summary>
		/// Initializes a new instance of the <see cref="CircularTickSetCollection"/> class.
		/// </summary>
        /// <param name="parent">The <see cref="ILogicalParent" /> that is the parent for this collection.</param>
		public CircularTickSetCollection(ILogicalParent parent) : base(parent, true) {}
	}
}
