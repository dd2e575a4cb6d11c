/*
 * Declares two event-handler delegate types, each taking a sender and its own event-args class.
 */
using System.Windows;
using System.Windows.Controls;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public delegate void DatesDisplayedChangedEventHandler(object sender, DatesDisplayedChangedEventArgs e);
    public delegate void UnitDoubleClickEventHandler(object sender, UnitDoubleClickEventArgs e);
}
