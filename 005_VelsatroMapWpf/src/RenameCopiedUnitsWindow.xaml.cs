using System.Windows;

namespace Velsatro.Map.Wpf
{
    /// <summary>
    /// Names the copy of a unit by replacing part of the source unit's name, e.g. replacing "A"
    /// with "B" names the copy of A101 B101. With ApplyToAll the same replacement names the
    /// following copies without asking.
    /// </summary>
    public partial class RenameCopiedUnitsWindow : Window
    {
        public RenameCopiedUnitsWindow()
        {
            InitializeComponent();
        }

        public string SourceName { get; set; }

        public bool ApplyToAll
        {
            get { return applyChkBx.IsChecked.GetValueOrDefault(); }
        }

        /// <summary>
        /// SourceName with the replacement made; SourceName itself while nothing is to be replaced.
        /// </summary>
        public string Result
        {
            get { return string.IsNullOrEmpty(findTxtBx.Text) ? SourceName : SourceName.Replace(findTxtBx.Text, withTxtBx.Text); }
        }

        /// <summary>
        /// A closed window cannot be shown again, and Copy asks once per unit through the same
        /// window, so each ask shows a new window starting from the last answer and keeps the
        /// accepted answer here.
        /// </summary>
        public new bool? ShowDialog()
        {
            RenameCopiedUnitsWindow ask = new RenameCopiedUnitsWindow { Owner = Owner, Topmost = Topmost, WindowStartupLocation = WindowStartupLocation.CenterScreen };
            ask.sourceTxtBlk.Text = SourceName;
            ask.findTxtBx.Text = findTxtBx.Text;
            ask.withTxtBx.Text = withTxtBx.Text;
            bool? result = ((Window)ask).ShowDialog();
            if (result.GetValueOrDefault())
            {
                findTxtBx.Text = ask.findTxtBx.Text;
                withTxtBx.Text = ask.withTxtBx.Text;
                applyChkBx.IsChecked = ask.applyChkBx.IsChecked;
            }
            return result;
        }

        private void acceptBtn_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
