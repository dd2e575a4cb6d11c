namespace QuaneniaSoftware.Windows.Controls.Gauge {
    /// <summary>
    /// Represents a collection of <see cref="T:QuaneniaSoftware.Windows.Controls.Gauge.CircularRange"/> items.
    /// </summary>
    public class CircularRangeCollection : QuaneniaSoftware.Windows.LogicalChildrenCollection<CircularRange> {

        /// <overloads>Initializes a new instance of the CircularRangeCollection class.</overloads>
        /// <summary>Initializes a new instance of the CircularRangeCollection class.</summary>
        /// <param name="parent">The parent of the collection that is managed by the current object.</param>
        /// <exception cref="T:System.ArgumentNullException">
        ///   <para>
        ///     <paramref name="parent"/> is a null reference (<b>Nothing</b> in Visual Basic).</para>
        /// </exception>
        public CircularRangeCollection(QuaneniaSoftware.Windows.ILogicalParent parent)
            : base(parent, true) {
        }
    }
}
