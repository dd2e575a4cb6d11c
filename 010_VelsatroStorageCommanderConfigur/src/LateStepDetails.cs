/*
 * Edits one _LateStep that the caller supplies through the lateStep field, which Window_Loaded
 * makes the DataContext. Fees are added through a ProductSelection dialog limited to fee products
 * and removed by the list selection. Each add or remove replaces lateStep.Fees with a new array.
 * OK requires DaysLate of at least 1, warns when the range-based fees do not chain end to start,
 * and clears the charge-return box when return is unchecked. Two CollectionViewSource filters
 * split notice items into text messages and the other notice kinds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Velsatro.Registration;
using System.Windows;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    /// <summary>
    /// Interaction logic for LateStepDetails.xaml
    /// </summary>
    public partial class LateStepDetails : Window
    {
        #region Fields (3)

        public string GroupName
        {
            get { return (string)GetValue(GroupNameProperty); }
            set { SetValue(GroupNameProperty, value); }
        }

        public static DependencyProperty GroupNameProperty =
                DependencyProperty.Register("GroupName", typeof(string), typeof(LateStepDetails));

        /// <summary>
        /// Must be set before the window loads; every handler reads it without a null check.
        /// </summary>
        public _LateStep lateStep;
        /// <summary>
        /// The filter handlers below split this into two lists: text messages in one, the accepted
        /// notice kinds in the other.
        /// </summary>
        public _NoticeDescriptionListItem[] Notices
        {
            get { return (_NoticeDescriptionListItem[])GetValue(NoticesProperty); }
            set { SetValue(NoticesProperty, value); }
        }

        public static DependencyProperty NoticesProperty =
                DependencyProperty.Register("Notices", typeof(_NoticeDescriptionListItem[]), typeof(LateStepDetails));

        #endregion

        #region Constructors (1)
        public LateStepDetails()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods (7)
        // Private Methods (7) 

        private void buttonAddFee_Click(object sender, RoutedEventArgs e)
        {
            ProductSelection prodSel = new ProductSelection();
            // With bSelectAllProducts false and the type set to Fee, ProductSelection both fetches
            // and filters down to fee products only.
            prodSel.bSelectAllProducts = false;
            prodSel.SelectedProductType = EnumProductTypes.Fee;
            prodSel.Owner = this;
            Nullable<bool> bResult;
            bResult = prodSel.ShowDialog();
            if (bResult.HasValue && bResult.Value == true)
            {
                // SelectedProducts stays null when the user confirms with nothing selected, so
                // nothing is added.
                if( prodSel.SelectedProducts != null )
                {
                    List<_Products> Fees;
                    if(lateStep.Fees != null)
                    {
                        Fees = new List<_Products>(lateStep.Fees);
                    }
                    else
                    {
                        Fees = new List<_Products>();
                    }

                    // New fees are appended without checking for ones already present, so picking
                    // the same fee twice gives two entries.
                    foreach (_Products newProduct in prodSel.SelectedProducts)
                    {
                        Fees.Add(newProduct);                
                    }
                    // The list is turned back into a new array because Fees is a fixed-length
                    // array and cannot grow in place.
                    lateStep.Fees = Fees.ToArray();
                    DataContext = lateStep;
                }
            }
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            // Zero and negative day counts are rejected, and the dialog stays open.
            if (lateStep.DaysLate < 1)
            {
                MessageBox.Show("Late steps must be defined for at least 1 day late.");
                e.Handled = true;
                return;
            }

            if( lateStep.Fees != null && lateStep.Fees.Length > 0 )
            {
                // Sorting by StartOfRange lets each fee be compared only with the previous
                // range-based one. Example: 0-100 then 100-250 passes; 0-100 then 150-250 shows
                // the gap warning because 100 differs from 150.
                IOrderedEnumerable<_Products> ordered = lateStep.Fees.OrderBy(r=>r.StartOfRange);
                decimal oldRange = 0;
                int I = 0;
                foreach( _Products fee in ordered )
                {
                    // Fees with both bounds zero take no part in the chain and are skipped
                    // entirely.
                    if( fee.StartOfRange == 0 && fee.EndOfRange == 0 )
                    {
                        continue;
                    }

                    // The first range-based fee only seeds oldRange; its own start is not checked,
                    // so the chain may begin at any value.
                    if( I == 0 )
                    {
                        oldRange = fee.EndOfRange;
                        I++;
                        continue;
                    }
                    
                    // check other fees to make sure they are in the same sequence
                    if (oldRange != fee.StartOfRange )
                    {
                        MessageBox.Show( "The range values for these fees have gaps. Please check the start and end range values.  The end of one fee must "
                                        + "be the start of the next fee.\nGo to the Fees screen to edit the range values.",
                                        FindResource("ApplicationTitle").ToString(),
                                         MessageBoxButton.OK,
                                         MessageBoxImage.Exclamation );
                        // Only the first gap is reported because the loop stops after the message.
                        break;
                    }
                    oldRange = fee.EndOfRange;
                }
            }

            // Charging for a return is kept only when return itself is checked.
            if (checkReturn.IsChecked == false)
            {
                checkChargeReturn.IsChecked = false;
            }


            buttonOK.Focus();
            this.DialogResult = true;
            this.Close();
        }

        private void buttonRemoveFee_Click(object sender, RoutedEventArgs e)
        {
            if (lateStep.Fees == null)
            {
                return;
            }

            List<_Products> Fees = new List<_Products>(lateStep.Fees);
            foreach (_Products product in Fees)
            {
                // Removes at most one entry, the first that equals the selected item by ==; with
                // no selection SelectedItem is null and a non-null fee never matches.
                if (product == (_Products)listFees.SelectedItem)
                {
                    Fees.Remove(product);
                    break;
                }
            }

            // Fees is replaced with a new array even when nothing was removed.
            lateStep.Fees = Fees.ToArray();
            DataContext = lateStep;
        }

        private void CollectionViewSource_Filter_Messages(object sender, System.Windows.Data.FilterEventArgs e)
        {
            // Accepts only text-message notices, which the other filter rejects.
            if (((_NoticeDescriptionListItem)e.Item).NoticeType == ESTServices.EnumNoticeType.TextMessage)
            {
                e.Accepted = true;
            }
            else
            {
                e.Accepted = false;
            }
        }

        private void CollectionViewSource_Filter_Notices(object sender, System.Windows.Data.FilterEventArgs e)
        {
            // Six notice types are shown; TextMessage and any type not listed here are hidden, so
            // a new enum value stays hidden until it is added to this switch.
            switch (((_NoticeDescriptionListItem)e.Item).NoticeType)
            {
                case Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumNoticeType.TextMessage:
                    e.Accepted = false;
                    break;

                case Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumNoticeType.Late:
                case Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumNoticeType.Invoice:
                case Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumNoticeType.NSF:
                case Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumNoticeType.CreditCard:
                case ESTServices.EnumNoticeType.PartialPayment:
                case ESTServices.EnumNoticeType.Auction:
                    e.Accepted = true;
                    break;

                default:
                    e.Accepted = false;
                    break;
            }
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.DataContext = null;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Owner must be set by the caller; a null Owner throws here with no catch.
            this.Icon = this.Owner.Icon;

            this.DataContext = lateStep;
        }
        #endregion
    }
}
