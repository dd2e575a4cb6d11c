using System;
using System.Windows;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Raised by the calendar when the range of dates it shows changes: the first and last date shown.
    /// </summary>
    public class DatesDisplayedChangedEventArgs : RoutedEventArgs
    {
        public DatesDisplayedChangedEventArgs(DateTime firstDate, DateTime lastDate)
        {
            FirstDate = firstDate;
            LastDate = lastDate;
        }

        public DateTime FirstDate { get; private set; }

        public DateTime LastDate { get; private set; }
    }
}
