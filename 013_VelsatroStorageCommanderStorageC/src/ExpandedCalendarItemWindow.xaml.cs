/*
 * Shows a calendar item control in its own window, titled with the control's date in long date
 * form once the window loads. Errors from building the XAML or reading the date are logged instead
 * of being thrown to the caller.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for ExpandedCalendarItemWindow.xaml
    /// </summary>
    public partial class ExpandedCalendarItemWindow : Window
    {
        public ExpandedCalendarItemWindow()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception exc)
            {
                App.LogError(exc);
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Set title
                this.Title = this.calendarItemControl.Date.ToLongDateString();
            }
            catch (Exception exc)
            {
                App.LogError(exc);
            }
        }
    }
}
