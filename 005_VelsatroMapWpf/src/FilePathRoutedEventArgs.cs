using System.Windows;

namespace Velsatro.Map.Wpf
{
    /// <summary>
    /// Carries the full path of the map file for MapSaved.
    /// </summary>
    public class FilePathRoutedEventArgs : RoutedEventArgs
    {
        public FilePathRoutedEventArgs(RoutedEvent routedEvent, string filePath)
            : base(routedEvent)
        {
            FilePath = filePath;
        }

        public string FilePath { get; private set; }
    }
}
