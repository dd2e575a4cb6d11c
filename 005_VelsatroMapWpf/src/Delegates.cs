/*
 * Declares three event delegate types, each taking the sender and its own event-arguments type.
 */
namespace Velsatro.Map.Wpf
{
    public delegate void VelsatroUnitEventHandler(object sender, VelsatroUnitEventArgs e);

    public delegate void FilePathEventHandler(object sender, FilePathRoutedEventArgs e);

    public delegate void ValueChangedEventHandler(object sender, ValueChangedEventArgs e);
}
