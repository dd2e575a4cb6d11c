using System;
using System.Windows.Controls;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.StorageCommanderV5.Controls
{
    /// <summary>
    /// Drop-down of the phone number types (Primary, Cell, Home, Work...); bind SelectedItem to a
    /// phone number's Type.
    /// </summary>
    public class PhoneNumberTypeSelection : ComboBox
    {
        public PhoneNumberTypeSelection()
        {
            ItemsSource = Enum.GetValues(typeof(EnumPhoneTypes));
        }
    }
}
