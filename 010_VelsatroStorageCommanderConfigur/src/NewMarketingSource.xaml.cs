/*
 * Modal dialog that edits a single source description, opened by MarketingSources both for new
 * entries and for edits. The caller may preset NewSource, reads it back after ShowDialog returns
 * true, and must set Owner first.
 */
using System.Windows;
using System.Windows.Controls;

namespace Velsatro.StorageCommander.ConfigurationManager
{

    /// <summary>
    /// Interaction logic for NewMarketingSource.xaml
    /// </summary>
    public partial class NewMarketingSource : Window
    {
        #region Fields

        public static DependencyProperty NewSourceProperty = DependencyProperty.Register("NewSource", typeof(string), typeof(NewMarketingSource));
        /// <summary>
        /// Defaults to 50 when no value is assigned.
        /// </summary>
        public static DependencyProperty SourceLengthProperty = DependencyProperty.Register("SourceLength", typeof(int), typeof(NewMarketingSource), new PropertyMetadata(50));

        #endregion Fields

        #region Properties

        public string NewSource
        {
            get { return (string)GetValue(NewSourceProperty); }
            set { SetValue(NewSourceProperty, value); }
        }

        public int SourceLength
        {
            get { return (int)GetValue(SourceLengthProperty); }
            set { SetValue(SourceLengthProperty, value); }
        }

        #endregion Properties

        #region Constructors

        public NewMarketingSource() { InitializeComponent(); }

        #endregion Constructors

        #region Methods

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            // Only OK sets DialogResult to true; closing any other way makes ShowDialog return
            // false, so callers ignore NewSource.
            this.DialogResult = true;
            Close();
        }

        /// <summary>
        /// A null Owner would throw here, and both callers in MarketingSources set it.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        { this.Icon = this.Owner.Icon; }

        #endregion Methods
    }
}
