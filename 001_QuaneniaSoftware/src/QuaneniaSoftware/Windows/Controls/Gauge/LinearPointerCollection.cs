/*
 * Holds the linear pointers that belong to one logical parent, passing that parent and a true flag
 * to the shared logical-children collection base.
 */
namespace QuaneniaSoftware.Windows.Controls.Gauge {
    using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;

    /// <summary>Represents a collection of <see cref="LinearPointerBase" /> instances.</summary>
    public class LinearPointerCollection : LogicalChildrenCollection<LinearPointerBase> {
        public LinearPointerCollection(ILogicalParent parent) : base(parent, true) {
        }
    }
}
