using System.Windows;
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Gauge {
    /// <summary>
    /// Represents a collection of <see cref="CircularPointer"/>s.
    /// </summary>
    public class CircularPointerCollection : LogicalChildrenCollection<CircularPointerBase> {

        /// <summary>
        /// Initializes a new instance of the <see cref="CircularPointerCollection"/> class.
        /// </summary>
        /// <param name="parent">The <see cref="ILogicalParent"/> that is the collection parent.</param>
        public CircularPointerCollection(ILogicalParent parent) : base(parent, true /* shouldInitialize */) {
        }

    }
}
