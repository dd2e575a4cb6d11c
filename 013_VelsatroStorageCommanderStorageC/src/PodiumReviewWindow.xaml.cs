/*
 * Asks whether to reach the contract's entity by text or by email. On load each choice is enabled
 * only if the entity has a phone that can take texts or a non-empty email. OK reports the choice
 * in Result and sets DialogResult, true for a choice and false for none.
 */
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Velsatro.StorageCommander.StorageCommanderV5 {
    /// <summary>
    /// Interaction logic for PodiumReviewWindow.xaml
    /// </summary>
    public partial class PodiumReviewWindow : Window {
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Contract Contract {
            get { return (Velsatro.StorageCommander.ConfigurationManager.ESTServices._Contract)GetValue(ContractProperty); }
            set { SetValue(ContractProperty, value); }
        }
        public static DependencyProperty ContractProperty = DependencyProperty.Register("Contract", typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Contract), typeof(PodiumReviewWindow));

        /// <summary>
        /// Stays "None" unless OK is pressed with a radio checked; text is tested before email.
        /// </summary>
        public string Result = "None";
        public PodiumReviewWindow() {
            InitializeComponent();
            
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e) {
            if (radioText.IsChecked.GetValueOrDefault()) {
                this.Result = "Text";
                this.DialogResult = true;
            } else if (radioEmail.IsChecked.GetValueOrDefault()) {
                this.Result = "Email";
                this.DialogResult = true;
            } else {
                this.DialogResult = false;
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e) {
            // Reads Contract.Entity without a null check, so the contract and its entity must be
            // set before the window loads; when Phones is null, radioText keeps its XAML state.
            if (Contract.Entity.Phones != null) {
                // Any phone with CanText whose type is Primary or Cell enables texting.
                radioText.IsEnabled = Contract.Entity.Phones.FirstOrDefault(p => p.CanText && (p.Type == EnumPhoneTypes.Primary || p.Type == EnumPhoneTypes.Cell)) != null;
            }
            radioEmail.IsEnabled = !string.IsNullOrEmpty(Contract.Entity.Email);
        }
    }
}
