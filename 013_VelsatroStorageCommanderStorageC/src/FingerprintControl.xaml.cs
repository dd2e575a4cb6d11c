/*
 * Holds a contract's fingerprints in dependency properties for binding. Deleting removes the
 * selected fingerprint, assigns a new array and sets the public IsDirty flag, which the
 * constructor resets to false, so callers can tell whether the list was edited. Double-clicking an
 * image opens the selected fingerprint's image in a modal ImageWindow.
 */
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Velsatro.StorageCommander.StorageCommanderV5 {
    /// <summary>
    /// Interaction logic for FingerprintControl.xaml
    /// </summary>
    public partial class FingerprintControl : UserControl {
        /// <summary>
        /// The field is named EntityIdProperty but is registered as "ContractId", the name the
        /// ContractId wrapper and any XAML binding use. It defaults to Guid.Empty.
        /// </summary>
        public static DependencyProperty EntityIdProperty = DependencyProperty.Register("ContractId", typeof(Guid), typeof(FingerprintControl), new PropertyMetadata(Guid.Empty));
        public static DependencyProperty FingerprintProperty = DependencyProperty.Register("Fingerprint", typeof(_Fingerprint), typeof(FingerprintControl));
        public static DependencyProperty FingerprintsProperty = DependencyProperty.Register("Fingerprints", typeof(_Fingerprint[]), typeof(FingerprintControl));
        /// <summary>
        /// A plain field, not a dependency property, so setting it raises no change notification.
        /// </summary>
        public bool IsDirty = false;

        public Guid ContractId {
            get { return (Guid)GetValue(EntityIdProperty); }
            set { SetValue(EntityIdProperty, value); }
        }

        public _Fingerprint Fingerprint {
            get { return (_Fingerprint)GetValue(FingerprintProperty); }
            set { SetValue(FingerprintProperty, value); }
        }

        public _Fingerprint[] Fingerprints {
            get { return (_Fingerprint[])GetValue(FingerprintsProperty); }
            set { SetValue(FingerprintsProperty, value); }
        }

        public FingerprintControl() {
            InitializeComponent();
            IsDirty = false;
        }

        private void buttonAdd_Click(object sender, RoutedEventArgs e) {
        }

        private void buttonDelete_Click(object sender, RoutedEventArgs e) {
            try {
                // Copies the array into a list, removes the first match and assigns a new array.
                // The new instance is what makes the property change and bindings refresh. With
                // nothing selected, Remove(null) removes nothing, yet IsDirty still becomes true.
                // A null Fingerprints throws in the list constructor and is logged.
                List<_Fingerprint> fingerprints = new List<_Fingerprint>(Fingerprints);
                fingerprints.Remove(listFingerprints.SelectedItem as _Fingerprint);
                Fingerprints = fingerprints.ToArray();

                IsDirty = true;
            } catch (Exception ex) {
                App.LogError(ex);
            }
        }

        private void buttonVerify_Click(object sender, RoutedEventArgs e) {
        }

        private void Image_MouseDown(object sender, MouseButtonEventArgs e) {
            // A ClickCount above one means a double-click. The image comes from the list's
            // selected fingerprint, not from the sender.
            if (e.ClickCount > 1) {
                ImageWindow window = new ImageWindow();
                window.Owner = App.GetTopParent(this);
                window.ImageContent = (listFingerprints.SelectedItem as _Fingerprint).Image.Content;
                window.BinaryObject = (listFingerprints.SelectedItem as _Fingerprint).Image;
                window.ShowDialog();
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e) {
        }
    }
}
