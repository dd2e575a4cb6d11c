/*
 * A yes/no dialog that carries three dependency properties (CustomSubject, IsDocuSign, Subject),
 * which the caller sets before showing it, and reports the user's choice through DialogResult.
 */
using System.Windows;
using System.Windows.Controls;
namespace Velsatro.StorageCommander.StorageCommanderV5 {
    public partial class EmailConfirmationWindow : Window {
        public EmailConfirmationWindow() {
            InitializeComponent();
        }
        /// <summary>
        /// Registered without metadata, so the value is false until a caller sets it.
        /// </summary>
        public static DependencyProperty CustomSubjectProperty = DependencyProperty.Register("CustomSubject", typeof(bool), typeof(EmailConfirmationWindow));
        public bool CustomSubject {
            get {
                return (bool)GetValue(CustomSubjectProperty);
            }
            set {
                SetValue(CustomSubjectProperty, value);
            }
        }

        public static DependencyProperty IsDocuSignProperty = DependencyProperty.Register("IsDocuSign", typeof(bool), typeof(EmailConfirmationWindow));
        public bool IsDocuSign {
            get {
                return (bool)GetValue(IsDocuSignProperty);
            }
            set {
                SetValue(IsDocuSignProperty, value);
            }
        }
        /// <summary>
        /// Null until set, since no default is registered.
        /// </summary>
        public static DependencyProperty SubjectProperty = DependencyProperty.Register("Subject", typeof(string), typeof(EmailConfirmationWindow));
        public string Subject {
            get {
                return (string)GetValue(SubjectProperty);
            }
            set {
                SetValue(SubjectProperty, value);
            }
        }

        private void buttonNo_Click(object sender, RoutedEventArgs e) {
            // Setting DialogResult hands false back to ShowDialog; WPF throws if the window was
            // opened with Show, so it must be shown modally.
            DialogResult = false;
            this.Close();
        }
        private void buttonYes_Click(object sender, RoutedEventArgs e) {
            // ShowDialog returns true to the caller.
            DialogResult = true;
            this.Close();
        }
    }
}
