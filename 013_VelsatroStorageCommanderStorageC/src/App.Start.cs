using System.Windows;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// The windows the start opens: the registration code window and the main window.
    /// </summary>
    public partial class App
    {
        partial void ShowRegistrationWindow()
        {
            RegistrationCodeWindow rg = new RegistrationCodeWindow();
            rg.ShowDialog();
        }

        partial void ShowMainWindow()
        {
            // RegistrationCodeWindow creates the main window when it registers this computer;
            // otherwise it is created here.
            if (!(Application.Current.MainWindow is MainWindow))
            {
                Application.Current.MainWindow = new MainWindow();
            }
            Application.Current.ShutdownMode = ShutdownMode.OnMainWindowClose;
            Application.Current.MainWindow.Show();
        }
    }
}
