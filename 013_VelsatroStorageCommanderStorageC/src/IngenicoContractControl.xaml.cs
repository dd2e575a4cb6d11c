/*
 * Shows a storage contract summary on an Ingenico terminal and reports the customer's answer back
 * in the window. When the control loads, LoadEntityData builds DisplayItems from the bound Cart:
 * unit and rate lines, then one line per transaction and a right-aligned total, all sized to the
 * terminal's FormColumns. DisplayData later clears the terminal, draws those lines on the receipt
 * form and turns on form key events, so it relies on the Loaded step having run first. Between
 * SetAsActive and SetAsNotActive, key presses on the terminal arrive in Ing_FormDataEvent, which
 * updates textStatus and, on confirm, moves the enclosing TabControl to its next tab.
 */
using Velsatro.Ingenico;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public partial class IngenicoContractControl : UserControl
    {
        /// <summary>
        /// Dependency property backing Cart; LoadEntityData reads the contract and its transactions
        /// through it.
        /// </summary>
        public static readonly DependencyProperty CartProperty = DependencyProperty.Register("Cart", typeof(_CartContainer), typeof(IngenicoContractControl));
        public static readonly DependencyProperty DisplayItemsProperty = DependencyProperty.Register("DisplayItems", typeof(List<string>), typeof(IngenicoContractControl));
        /// <summary>
        /// Defaults to true when nothing sets it.
        /// </summary>
        public static readonly DependencyProperty IngenicoReadyProperty = DependencyProperty.Register("IngenicoReady", typeof(bool), typeof(IngenicoContractControl), new PropertyMetadata(true));

        public _CartContainer Cart
        {
            get
            {
                return (_CartContainer)this.GetValue(CartProperty);
            }
            set
            {
                this.SetValue(CartProperty, value);
            }
        }

        public List<string> DisplayItems
        {
            get
            {
                return (List<string>)this.GetValue(DisplayItemsProperty);
            }
            set
            {
                this.SetValue(DisplayItemsProperty, value);
            }
        }

        public bool IngenicoReady
        {
            get
            {
                return (bool)this.GetValue(IngenicoReadyProperty);
            }
            set
            {
                this.SetValue(IngenicoReadyProperty, value);
            }
        }

        public IngenicoContractControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Resets the status text, then writes each DisplayItems line, in list order, onto the
        /// terminal's receipt form. Form data events are enabled even when DisplayForm returns
        /// false, so key presses can still arrive with no lines drawn.
        /// </summary>
        public void DisplayData()
        {
            this.textStatus.Text = "Waiting For Customer...";
            this.textStatus.Foreground = Brushes.Black;
            App.Ing.ClearScreen();
            if (App.Ing.DisplayForm(31, App.Ing.GetFormName("Receipt")))
            {
                App.Ing.SetFontTypeface(13);
                foreach (var line in DisplayItems)
                {
                    App.Ing.DisplayText(line);
                }
            }
            App.Ing.EnableFormDataEvents(true);
        }

        /// <summary>
        /// Subscribes the key handler to the shared App.Ing terminal; each call adds another
        /// subscription, so calling it twice without SetAsNotActive makes every key press run the
        /// handler twice.
        /// </summary>
        public void SetAsActive()
        {
            App.Ing.FormDataEvent += new Ingenico.Ingenico.IngenicoEventHandler(Ing_FormDataEvent);
        }

        public void SetAsNotActive()
        {
            // A new delegate for the same method on the same instance compares equal, so this
            // removes the one added by SetAsActive.
            App.Ing.FormDataEvent -= new Ingenico.Ingenico.IngenicoEventHandler(Ing_FormDataEvent);
        }

        /// <summary>
        /// Confirm keys (ENTER or FCT1) move the outer tab forward, stopping at the last tab, and
        /// show a green confirmation; cancel keys (CANCEL or FCT2) only show a red decline. Any
        /// other key is ignored.
        /// </summary>
        private void Ing_FormDataEvent(object o, Ingenico.IngenicoEventArgs e)
        {
            switch (e.nKeyValue)
            {
                case (int)Ingenico.Ingenico.KEYNUMBER.ENTER:
                case (int)Ingenico.Ingenico.KEYNUMBER.FCT1:
                    if (this.Parent != null && App.GetTopParent(this, typeof(TabControl)) != null)
                    {
                        TabControl tc = (TabControl)App.GetTopParent(this, typeof(TabControl));
                        // With three tabs and index 2 selected, 2 is not below 2, so the selection
                        // stays on the last tab.
                        if (tc.SelectedIndex < tc.Items.Count - 1)
                            tc.SelectedIndex++;
                    }
                    this.textStatus.Text = "Customer Confirmed";
                    this.textStatus.Foreground = Brushes.Green;
                    break;
                case (int)Ingenico.Ingenico.KEYNUMBER.CANCEL:
                case (int)Ingenico.Ingenico.KEYNUMBER.FCT2:
                    this.textStatus.Text = "Customer Declined";
                    this.textStatus.Foreground = Brushes.Red;
                    break;
            }
        }

        private void LoadEntityData()
        {
            // One less than the terminal width; the transaction, underline and total lines below
            // are laid out to fit it.
            var formWidth = App.Ing.FormColumns - 1;
            this.DisplayItems = new List<string>();
            this.DisplayItems.Add("Contract Details");
            this.DisplayItems.Add("".PadRight(30, '-'));
            this.DisplayItems.Add(string.Format("Unit:{0}  Size:{1}", this.Cart.TransactionCart.Contract.Unit.Name, this.Cart.TransactionCart.Contract.Unit.Size.Description));
            switch (this.Cart.TransactionCart.Contract.BillingPlan.BillingPeriod)
            {
                case EnumBillingPeriodTypes.Daily:
                    // Daily plans show the monthly rate under a Monthly label, and Hourly plans
                    // show the monthly rate under a Monthly label. Any other period adds no rate
                    // line.
                    this.DisplayItems.Add(string.Format("Type:{0}  Monthly Rate:{1}", this.Cart.TransactionCart.Contract.Unit.Type.ToString(), this.Cart.TransactionCart.Contract.Unit.Size.StandardMonthlyRate.ToString("C")));
                    break;
                case EnumBillingPeriodTypes.Hourly:
                    this.DisplayItems.Add(string.Format("Type:{0}  Monthly Rate:{1}", this.Cart.TransactionCart.Contract.Unit.Type.ToString(), this.Cart.TransactionCart.Contract.Unit.Size.StandardMonthlyRate.ToString("C")));
                    break;
                case EnumBillingPeriodTypes.Monthly:
                    this.DisplayItems.Add(string.Format("Type:{0}  Monthly Rate:{1}", this.Cart.TransactionCart.Contract.Unit.Type.ToString(), this.Cart.TransactionCart.Contract.Unit.Size.StandardMonthlyRate.ToString("C")));
                    break;
                case EnumBillingPeriodTypes.Weekly:
                    this.DisplayItems.Add(string.Format("Type:{0}  Weekly Rate:{1}", this.Cart.TransactionCart.Contract.Unit.Type.ToString(), this.Cart.TransactionCart.Contract.Unit.Size.StandardWeeklyRate.ToString("C")));
                    break;
                
            }
            this.DisplayItems.Add("".PadRight(30, '-'));
            if (this.Cart.TransactionCart != null && this.Cart.TransactionCart.Transactions != null)
            {
                foreach (var transaction in this.Cart.TransactionCart.Transactions)
                {
                    // Each row is the description padded or cut to formWidth minus 9 characters,
                    // then the currency amount padded left to 8. With FormColumns 40, formWidth is
                    // 39, so 30 description characters plus 8 amount characters make a
                    // 38-character row.
                    this.DisplayItems.Add(string.Format("{0}{1}", ((formWidth - 9) > transaction.Description.Length ? transaction.Description.PadRight(formWidth - 9) : transaction.Description.Substring(0, formWidth - 9)), transaction.Amount.ToString("C").PadLeft(8)));
                }
                // A 10-dash underline under the amounts: with FormColumns 40 this is 29 spaces
                // then 10 dashes, 39 characters in all.
                this.DisplayItems.Add(string.Format("{0}{1}", "".PadLeft(App.Ing.FormColumns - 11, ' '), "".PadRight(10, '-')));
                // With FormColumns 40 the amount is padded to 32, so "Total:" plus the amount
                // fills 38 characters and lines up with the transaction amounts above.
                this.DisplayItems.Add(string.Format("Total:{0}", this.Cart.TransactionCart.TotalDue.ToString("C").PadLeft(formWidth - 7)));
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Skipped in the designer, where there is no terminal or cart to read.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                LoadEntityData();
            }
        }
    }
}
