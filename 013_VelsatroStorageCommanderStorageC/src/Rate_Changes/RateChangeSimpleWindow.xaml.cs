/*
 * Dialog that asks for a new rate: currentRate, set before the window loads, is shown as the old
 * rate, and Apply stores the entered amount in newRate and returns DialogResult true only when
 * that amount is nonzero. Close returns false and leaves newRate at its previous value.
 */
using QuaneniaSoftware.Windows.Controls.Editors;
using System;
using System.Data.SqlClient;
using System.Windows;

using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
namespace Velsatro.StorageCommander.StorageCommanderV5.Rate_Changes
{
    /// <summary>
    /// Interaction logic for RateChangeSimpleWindow.xaml
    /// </summary>
    public partial class RateChangeSimpleWindow : Window
    {
        #region Vars

        public _Contract Contract;
        public decimal currentRate { get; set; }
        public decimal newRate = 00.00m;
        ApplicationInsightWindow aiw;

        #endregion Vars

        #region Main

        public RateChangeSimpleWindow()
        {
            InitializeComponent();
        }

        private void buttonApply_Click(object sender, RoutedEventArgs e)
        {
            // With no value entered, Apply does nothing and the window stays open.
            if (dNewRate.Value.HasValue)
            {
                try
                {
                    newRate = Convert.ToDecimal(dNewRate.Value);
                    // Zero is rejected and the window stays open, so a true result never carries a
                    // $0.00 rate.
                    if (newRate == 0.00m)
                    {
                        App.MessageBoxShow("The rate may not be $0.00. Assign a 100% discount or as a Company unit");
                        return;
                    }

                }
                catch (Exception ex)
                {
                    App.MessageBoxShow(String.Format("Please enter a valid number."));
                    App.LogError(ex);
                    return;
                }
                this.DialogResult = true;
                this.Close();
            }
        }

        private void buttonClose_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        private void cdRateChangeWindow_Loaded(object sender, RoutedEventArgs e)
        {
            aiw = new ApplicationInsightWindow("Simple Rate Change");
            // Shows the value set before loading; if it was never set, the decimal default
            // displays as "$0".
            textblockCurrentRate.Text = "$" + currentRate.ToString();
        }
        #endregion Main
    }
}
