using System.Windows;
using System.Windows.Controls;

namespace Velsatro.StorageCommander.StorageCommanderV5.Misc
{
    /// <summary>
    /// Compares two fingerprints on the reader: the first is enrolled into a template on the
    /// left, which the right-hand verifier then matches the next scanned finger against.
    /// </summary>
    public partial class CompareAFingerprintControl : UserControl
    {
        public CompareAFingerprintControl()
        {
            InitializeComponent();
        }

        private void buttonCompare_Click(object sender, RoutedEventArgs e)
        {
            if (registerFingerprint.FPTemplate == null)
            {
                App.MessageBoxShow("Please scan the first finger until its template is ready.");
                return;
            }
            verifyFingerprint.FPTemplate = registerFingerprint.FPTemplate;
        }
    }
}
