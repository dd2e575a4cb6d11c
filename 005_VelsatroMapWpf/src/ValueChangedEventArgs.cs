using System.Windows;

namespace Velsatro.Map.Wpf
{
    /// <summary>
    /// Arguments of ValueChangedEventHandler; no event of the map uses it yet.
    /// </summary>
    public class ValueChangedEventArgs : RoutedEventArgs
    {
    }
}
