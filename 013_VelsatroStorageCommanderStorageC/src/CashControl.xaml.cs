/*
 * Takes a cash amount toward a transaction and checks whether cash plus the check, credit and
 * debit amounts already in Payment exceed the cart's TotalDue. If they do, it shows an
 * over-payment group offering either change back or keeping the excess as pre-payment. Every
 * change to the cash amount or to the radio choice runs CalcChangeBack, which updates the shown
 * change and writes the cash actually kept into Payment.CashBalance. The radio handlers relabel
 * the amount caption before recalculating.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for CashControl.xaml
    /// </summary>
    public partial class CashControl : UserControl
    {
        /// <summary>
        /// BalanceDue and CashPaid default to 0 and trigger a re-render when changed.
        /// </summary>
        public static readonly DependencyProperty BalanceDueProperty = DependencyProperty.Register
                    ("BalanceDue", typeof(decimal), typeof(CashControl), new FrameworkPropertyMetadata(new decimal(0), FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty CashPaidProperty = DependencyProperty.Register
                    ("CashPaid", typeof(decimal), typeof(CashControl), new FrameworkPropertyMetadata(new decimal(0), FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty IsMerchandiseOnlyProperty = DependencyProperty.Register
                    ("IsMerchandiseOnly", typeof(bool), typeof(CashControl), new PropertyMetadata(false));

        public static readonly DependencyProperty PaymentProperty = DependencyProperty.Register
                    ("Payment", typeof(_PaymentBucket), typeof(CashControl));

        public static readonly DependencyProperty TransactionCartProperty = DependencyProperty.Register
                    ("TransactionCart", typeof(_TransactionCart), typeof(CashControl));

        public decimal BalanceDue
        {
            get
            {
                return (decimal)GetValue(BalanceDueProperty);
            }

            set
            {
                SetValue(BalanceDueProperty, value);
            }
        }

        public decimal CashPaid
        {
            get
            {
                return (decimal)GetValue(CashPaidProperty);
            }
            set
            {
                SetValue(CashPaidProperty, value);
            }
        }

        public bool IsMerchandiseOnly
        {
            get
            {
                return (bool)GetValue(IsMerchandiseOnlyProperty);
            }

            set
            {
                SetValue(IsMerchandiseOnlyProperty, value);
            }
        }

        public _PaymentBucket Payment
        {
            get
            {
                return (_PaymentBucket)GetValue(PaymentProperty);
            }
            set
            {
                SetValue(PaymentProperty, value);
            }
        }

        public _TransactionCart TransactionCart
        {
            get
            {
                return (_TransactionCart)GetValue(TransactionCartProperty);
            }
            set
            {
                SetValue(TransactionCartProperty, value);
            }
        }

        public CashControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Example: TotalDue 80, BalanceDue 80, cash 100 and no other tenders give change of 80 -
        /// 100 = -20, shown as a negative currency amount. With change back chosen, CashBalance
        /// becomes 100 - 20 = 80; otherwise the full 100 is kept as pre-payment. Nothing happens
        /// without a TransactionCart.
        /// </summary>
        private void CalcChangeBack()
        {
            decimal tempChange = new decimal(0);
            if (TransactionCart != null)
            {
                if (CashPaid + Payment.CheckBalance + Payment.CreditCardBalance + Payment.DebitCardBalance > TransactionCart.TotalDue)
                {
                    groupOverPayment.Visibility = Visibility.Visible;

                    if (CashPaid > 0)
                    {
                        // Change is computed only when cash alone covers the balance due;
                        // otherwise it stays 0.
                        if (CashPaid >= Math.Abs(BalanceDue))
                            tempChange = TransactionCart.TotalDue - (CashPaid + Payment.CheckBalance + Payment.CreditCardBalance + Payment.DebitCardBalance);
                        else
                            tempChange = 0;
                    }

                    textChangeAmount.Text = tempChange.ToString("C");
                }
                else
                {
                    // With no over-payment, the change text is cleared and tempChange stays 0, so
                    // CashBalance equals CashPaid.
                    groupOverPayment.Visibility = Visibility.Collapsed;
                    textChangeAmount.Text = "";
                }

                if (radioChangeBack.IsChecked.GetValueOrDefault())
                {
                    Payment.CashBalance = CashPaid - Math.Abs(tempChange);
                }
                else
                {
                    Payment.CashBalance = CashPaid;
                }
            }
        }

        private void doublePaymentAmount_ValueChanged(object sender, RoutedEventArgs e)
        {
            CalcChangeBack();
        }

        private void radioChangeBack_Click(object sender, RoutedEventArgs e)
        {
            SetOverpaymentTitle();
            CalcChangeBack();
        }

        private void radioPrepaid_Click(object sender, RoutedEventArgs e)
        {
            SetOverpaymentTitle();
            CalcChangeBack();
        }

        /// <summary>
        /// The caption follows the radio choice. Loaded calls this so the initial state shows the
        /// matching label.
        /// </summary>
        private void SetOverpaymentTitle()
        {
            if (radioChangeBack.IsChecked.GetValueOrDefault())
                textChangePrepaid.Text = "Change:";
            else
                textChangePrepaid.Text = "Pre-Payment:";
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            SetOverpaymentTitle();
        }
    }
}
