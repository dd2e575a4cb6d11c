/*
 * Shows one contract and works out two display values from it. Assigning Contract runs
 * ContractChanged, which fills DaysLate and ContractStatus from the contract's paid-through date,
 * delinquency state, late step and unit status. Bindings on those properties then update without
 * the caller computing anything. ContractChanged clears ContractImage only for a null contract or
 * one with an empty id.
 */
using System;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Threading;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for ContractInfo.xaml
    /// </summary>
    public partial class ContractInfo : UserControl
    {
        public static DependencyProperty ContractProperty
            = DependencyProperty.Register("Contract", typeof(_Contract), typeof(ContractInfo), new PropertyMetadata(ContractChanged));

        public _Contract Contract
        {
            get { return (_Contract)GetValue(ContractProperty); }
            set { SetValue(ContractProperty, value); }
        }

        public static DependencyProperty ContractImageProperty
            = DependencyProperty.Register("ContractImage", typeof(_BinaryObject), typeof(ContractInfo));

        public _BinaryObject ContractImage
        {
            get { return (_BinaryObject)GetValue(ContractImageProperty); }
            set { SetValue(ContractImageProperty, value); }
        }

        public static DependencyProperty ContractStatusProperty
            = DependencyProperty.Register("ContractStatus", typeof(string), typeof(ContractInfo));

        public string ContractStatus
        {
            get { return (string)GetValue(ContractStatusProperty); }
            set { SetValue(ContractStatusProperty, value); }
        }

        public static DependencyProperty DaysLateProperty
            = DependencyProperty.Register("DaysLate", typeof(int), typeof(ContractInfo));

        public int DaysLate
        {
            get { return (int)GetValue(DaysLateProperty); }
            set { SetValue(DaysLateProperty, value); }
        }




        /// <summary>
        /// Runs each time Contract changes and writes the derived properties back through SetValue
        /// on the same control. Any exception is caught, so assigning a badly formed contract never
        /// throws to the caller.
        /// </summary>
        private static void ContractChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // A null contract resets the image and DaysLate but leaves ContractStatus at its
            // previous text.
            if (e.NewValue == null)
            {
                d.SetValue(ContractImageProperty, null);
                d.SetValue(DaysLateProperty, 0);
                return;
            }
            else if (((_Contract)e.NewValue).ContractId == Guid.Empty)
            {
                // An empty ContractId is treated as a unit with no real contract, so only the
                // unit's own status is shown.
                d.SetValue(ContractImageProperty, null);
                d.SetValue(DaysLateProperty, 0);
                d.SetValue(ContractStatusProperty, ((_Contract)e.NewValue).Unit.Status.ToString());
                return;
            }

            // Determine 'Days Late'
            try {
                // A PaidThrough of DateTime.MinValue counts as no paid-through date, and DaysLate
                // becomes zero.
                if (((_Contract)e.NewValue).PaidThrough != DateTime.MinValue)
                {
                    if (((_Contract)e.NewValue).DelinquencyStatus != EnumDelinquencyTypes.Current)
                    {
                        // Rebuilding the date from year, month and day drops the time of day, so
                        // whole calendar days are counted. For example, paid through the 10th at
                        // 15:00 and today the 15th gives 5.
                        DateTime pt = new DateTime(((_Contract)e.NewValue).PaidThrough.Year, ((_Contract)e.NewValue).PaidThrough.Month, ((_Contract)e.NewValue).PaidThrough.Day);
                        d.SetValue(DaysLateProperty, (DateTime.Today - pt).Days);
                    }
                    else
                        d.SetValue(DaysLateProperty, 0);
                }
                else
                    d.SetValue(DaysLateProperty, 0);

                // Determine Status

                if (((_Contract)e.NewValue).Unit.Status == EnumUnitStatus.Rented)
                {
                    // Only rented units with a non-current delinquency show a late step
                    // description, and only when LateStepId is set. Otherwise the unit status text
                    // is used.
                    if (((_Contract)e.NewValue).DelinquencyStatus == EnumDelinquencyTypes.Current)
                        d.SetValue(ContractStatusProperty, "Current");
                    else if (((_Contract)e.NewValue).LateStepId == Guid.Empty)
                        d.SetValue(ContractStatusProperty, ((_Contract)e.NewValue).Unit.Status.ToString());
                    else
                        d.SetValue(ContractStatusProperty, ((_Contract)e.NewValue).CurrentLateStep.Description);
                }
                else
                    d.SetValue(ContractStatusProperty, ((_Contract)e.NewValue).Unit.Status.ToString());
            }
            catch
            {
                // Values set before the failure stay in place. For example, if Unit is null,
                // DaysLate has already been written but ContractStatus keeps its old value.
                System.Console.WriteLine("Days Late Error - " + (((_Contract)e.NewValue).Unit != null ? ((_Contract)e.NewValue).Unit.Name : ""));
            }
        }


        public ContractInfo()
        {
            InitializeComponent();
        }

        



        static void LoadImage(_Contact contract)
        {}
    }
}
