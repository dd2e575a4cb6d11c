/*
 * Edits one storage space bound through the Space dependency property. The control tracks unsaved
 * changes with a plain IsDirty field. It is false after construction, and clicking the vehicle
 * check box sets it to true.
 */
using System.Windows;
using System.Windows.Controls;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for UnitEditControl.xaml
    /// </summary>
    public partial class UnitEditControl : UserControl
    {
        public static DependencyProperty SpaceProperty
            = DependencyProperty.Register("Space", typeof(_Space), typeof(UnitEditControl));

        public _Space Space
        {
            get { return (_Space)GetValue(SpaceProperty); }
            set { SetValue(SpaceProperty, value); }
        }

        /// <summary>
        /// A public field rather than a dependency property, so it sends no change notification and
        /// cannot be bound. Callers must read it directly.
        /// </summary>
        public bool IsDirty;
        public UnitEditControl()
        {
            InitializeComponent();
            IsDirty = false;
        }



        private void checkIsVehicle_Clicked(object sender, RoutedEventArgs e)
        {
            IsDirty = true;
        }


    }
}
