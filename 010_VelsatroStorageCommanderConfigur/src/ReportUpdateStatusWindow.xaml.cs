/*
 * Switches the status window's cursor to the busy-with-arrow pointer right after the XAML loads,
 * replacing any cursor the markup set.
 */
using System.Windows;
using System.Windows.Input;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    /// <summary>
    /// Interaction logic for ReportUpdateStatusWindow.xaml
    /// </summary>
    public partial class ReportUpdateStatusWindow
    {
        public ReportUpdateStatusWindow()
        {
            InitializeComponent();
            this.Cursor = Cursors.AppStarting;
        }

    }
}
