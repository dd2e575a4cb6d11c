/*
 * A WPF editor control for one vehicle record, which it exposes as the Vehicle dependency property
 * along with an IsDirty flag. Text changes and the date box's routed value-change handler set the
 * flag. When the control loads, a boat registration expiration equal to DateTime.MaxValue is
 * replaced with the current time plus one year.
 */
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Velsatro.StorageCommander.StorageCommanderV5 {
    /// <summary>
    /// Interaction logic for VehicleEditControl.xaml
    /// </summary>
    public partial class VehicleEditControl : UserControl {
        /// <summary>
        /// Defaults to false; the handlers below only ever set it to true, and nothing in this
        /// control clears it.
        /// </summary>
        public static DependencyProperty IsDirtyProperty = DependencyProperty.Register( "IsDirty", typeof( bool ), typeof( VehicleEditControl ), new PropertyMetadata( false ) );
        public bool IsDirty {
            get { return (bool)GetValue( IsDirtyProperty ); }
            set { SetValue( IsDirtyProperty, value ); }
        }
        /// <summary>
        /// Registered without a default, so Vehicle stays null until assigned, which the Loaded
        /// handler checks for.
        /// </summary>
        public static DependencyProperty VehicleProperty = DependencyProperty.Register( "Vehicle", typeof( _VehicleInfo ), typeof( VehicleEditControl ) );
        public _VehicleInfo Vehicle {
            get { return (_VehicleInfo)GetValue( VehicleProperty ); }
            set { SetValue( VehicleProperty , value ); }
        }

        public VehicleEditControl() {
            InitializeComponent();
        }

        private void DateTimeEditBox_ValueChanged( object sender, RoutedEventArgs e ) {
            IsDirty = true;
        }

        private void DateTimeEditBox_ValueChanged( object sender, QuaneniaSoftware.Windows.PropertyChangedRoutedEventArgs<DateTime?> e ) {

        }

        private void TextBox_TextChanged( object sender, TextChangedEventArgs e ) {
            IsDirty = true;
        }
        private void UserControl_Loaded( object sender, RoutedEventArgs e ) {
            if( Vehicle != null ) {
                // Loaded can fire again when the control re-enters the visual tree, but after one
                // replacement the value is no longer MaxValue, so it is kept. For example, a load
                // at noon stores noon on the same day next year.
                if( Vehicle.BoatRegistrationExpiration == DateTime.MaxValue ) {
                    Vehicle.BoatRegistrationExpiration = DateTime.Now.AddYears( 1 );
                }
            }
        }
    }
}
