using System.Windows;

namespace Velsatro.Map.Wpf
{
    /// <summary>
    /// Carries the unit's name, its ObjectText on the map, for the unit events.
    /// </summary>
    public class VelsatroUnitEventArgs : RoutedEventArgs
    {
        public VelsatroUnitEventArgs(RoutedEvent routedEvent, string unitName)
            : base(routedEvent)
        {
            UnitName = unitName;
        }

        public string UnitName { get; private set; }
    }
}
