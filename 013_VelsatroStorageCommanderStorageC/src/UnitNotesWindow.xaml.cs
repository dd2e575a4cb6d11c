/*
 * Saves notes for a unit. The caller supplies the Space, and OK sends it to the service through
 * UpdateUnit, closing with DialogResult true on success.
 */
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

using System;
using System.Windows;


namespace Velsatro.StorageCommander.StorageCommanderV5 {
    public partial class UnitNotesWindow : Window {
        public static DependencyProperty SpaceProperty = DependencyProperty.Register("Space", typeof(_Space), typeof(UnitNotesWindow));

        public _Space Space {
            get { return (_Space)GetValue(SpaceProperty); }
            set { SetValue(SpaceProperty, value); }
        }

        ApplicationInsightWindow aiw;

        public UnitNotesWindow() {
            InitializeComponent();
        }


        void buttonOK_Click(object sender, RoutedEventArgs e) {
            try {
                App.estClient.UpdateUnit(Space, App.RegistrationAuthorization);
                DialogResult = true;
                Close();
            } catch (Exception ex) {
                App.LogError(ex);
                return;
            }
            // Reached only when the update succeeded. aiw is created in Window_Loaded.
            aiw.PostPageView();
        }

        void Window_Loaded(object sender, RoutedEventArgs e) {
            Icon = Owner.Icon;
            aiw = new ApplicationInsightWindow("Unit Notes");
        }
    }
}
