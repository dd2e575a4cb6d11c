using System;
using System.Media;
using System.Windows;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
	public partial class NewFingerprint : Window
	{
        /// <summary>
        /// Left public so the caller can read these fields once the dialog closes.
        /// </summary>
        public  System.Windows.Media.Imaging.BitmapImage newBitmap;
        public byte[]                                     newTemplate;
        public String newName;
		
        public NewFingerprint()
		{
			this.InitializeComponent();
		}

        /// <summary>
        /// Hands the enrolled finger's image and template and the name to the caller. Until the
        /// enrolment has made a template, OK closes without a result.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (registerFingerprint.FPTemplate != null)
            {
                newBitmap   = registerFingerprint.fpBitmapImage;
                newTemplate = registerFingerprint.FPTemplate.Bytes;
                newName     = textboxName.Text;
                DialogResult = true;
            }
            Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Owner must be set before the window is shown, or this line throws when the dialog
            // loads.
            Icon = Owner.Icon;
        }
    }
}
