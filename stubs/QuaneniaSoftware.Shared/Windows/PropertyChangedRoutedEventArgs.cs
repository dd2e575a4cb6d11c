// Stand-in for the vendor's shared WPF layer: the value-change event arguments its editors raise.
using System.Windows;

namespace QuaneniaSoftware.Windows
{
    public class PropertyChangedRoutedEventArgs<T> : RoutedEventArgs
    {
        public PropertyChangedRoutedEventArgs(RoutedEvent routedEvent, T oldValue, T newValue) : base(routedEvent) { OldValue = oldValue; NewValue = newValue; }
        public T OldValue { get; private set; }
        public T NewValue { get; private set; }
    }

    public class PropertyChangingRoutedEventArgs<T> : RoutedEventArgs
    {
        public PropertyChangingRoutedEventArgs(RoutedEvent routedEvent, T oldValue, T newValue) : base(routedEvent) { OldValue = oldValue; NewValue = newValue; }
        public T OldValue { get; private set; }
        public T NewValue { get; private set; }
        public bool Cancel { get; set; }
    }
}
