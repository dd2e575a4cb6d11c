using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public class ConfirmAccountNumberWindow : Window, System.Windows.Markup.IComponentConnector
    {
        public string AccountNumber;

        internal TextBox textAccountNumber;

        internal Button buttonOK;

        internal Button buttonCancel;

        private bool _contentLoaded;

        string errorMessagePaste = string.Concat("To ensure the security of the account holder, we kindly request that you manually enter the account number into the confirmation field rather than copying and pasting it.", App.GetNewLines(2), "Thank you for your cooperation.");

        public ConfirmAccountNumberWindow()
        {
            InitializeComponent();
            textAccountNumber.ContextMenu = null;
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            textAccountNumber.Text = string.Empty;
            AccountNumber = string.Empty;
            DialogResult = false;
            Close();
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(textAccountNumber.Text))
            {
                AccountNumber = textAccountNumber.Text;
                DialogResult = true;
                Close();
            }
        }

        private void UserInputTextBox_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            App.MessageBoxShow(errorMessagePaste);
            e.Handled = true;
        }

        private void UserInputTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (Keyboard.Modifiers == ModifierKeys.Control && e.Key == Key.V)
            {
                App.MessageBoxShow(errorMessagePaste);
                e.Handled = true;
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            textAccountNumber.Focus();
        }

        [DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            Uri resourceLocator = new Uri("/StorageCommanderV5;component/misc/confirmaccountnumberwindow.xaml", UriKind.Relative);
            Application.LoadComponent(this, resourceLocator);
        }

        [DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    {
                        ((ConfirmAccountNumberWindow)target).Loaded += Window_Loaded;
                        break;
                    }
                case 2:
                    {
                        textAccountNumber = (TextBox)target;
                        textAccountNumber.PreviewKeyDown += UserInputTextBox_PreviewKeyDown;
                        textAccountNumber.ContextMenuOpening += UserInputTextBox_ContextMenuOpening;
                        break;
                    }
                case 3:
                    {
                        buttonOK = (Button)target;
                        buttonOK.Click += buttonOK_Click;
                        break;
                    }
                case 4:
                    {
                        buttonCancel = (Button)target;
                        buttonCancel.Click += buttonCancel_Click;
                        break;
                    }
                default:
                    {
                        _contentLoaded = true;
                        break;
                    }
            }
        }
    }
}
