/*
 * Dialog for viewing or editing a _Notice exposed through dependency properties, with an
 * IsTextMessage flag that defaults to false. A TX Text Control stream format field is fixed to the
 * internal Unicode format in the constructor. A collection view filter drops the TextMessage entry
 * from the notice-type choices. OK closes with DialogResult set to true.
 */
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    /// <summary>
    /// Interaction logic for NoticeDetailsWindow.xaml
    /// </summary>
    public partial class NoticeDetailsWindow : Window
    {
        /// <summary>
        /// The PropertyMetadata default makes the flag read false until it is set.
        /// </summary>
        public static DependencyProperty IsTextMessageProperty = DependencyProperty.Register("IsTextMessage", typeof(bool), typeof(NoticeDetailsWindow), new PropertyMetadata(false));

        public bool IsTextMessage
        {
            get { return (bool)GetValue(IsTextMessageProperty); }
            set { SetValue(IsTextMessageProperty, value); }
        }

        public static DependencyProperty NoticeProperty = DependencyProperty.Register("Notice", typeof(_Notice), typeof(NoticeDetailsWindow));
        public _Notice Notice
        {
            get { return (_Notice)GetValue(NoticeProperty); }
            set { SetValue(NoticeProperty, value); }
        }
        public TXTextControl.BinaryStreamType StreamType;

        public NoticeDetailsWindow()
        {
            InitializeComponent();

            // Assigned after InitializeComponent, and nothing in this class changes it later.
            StreamType = TXTextControl.BinaryStreamType.InternalUnicodeFormat;
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }

        private void CollectionViewSourceNoticeType_Filter(object sender, FilterEventArgs e)
        {
            // Each item is cast directly, so the filtered source must hold only EnumNoticeType
            // values or the cast throws.
            EnumNoticeType value = (EnumNoticeType)e.Item;
            if (value == EnumNoticeType.TextMessage)
            {
                e.Accepted = false;
            }
            else
            {
                e.Accepted = true;
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Owner is read with no null check, so it must be assigned before showing.
            Icon = Owner.Icon;
        }

    }
}
