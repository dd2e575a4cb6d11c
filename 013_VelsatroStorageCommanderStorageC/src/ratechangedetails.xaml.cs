/*
 * Edits a rate change product in a dialog. The caller supplies the product, notices and contact
 * sources through three dependency properties, and the dialog edits that product object directly.
 * OK runs its checks in a fixed order and stops at the first failure with a message and focus on
 * the control at fault. Only when every check passes does it post a page view, set a true result
 * and close. The fixed and percent radio buttons rescale the amount by 100. A mode flag read in
 * Window_Loaded records which unit the amount is in.
 */
using System.Data;
using System.Windows;
using System;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
	public partial class RateChangeDetails : Window
	{
        /// <summary>
        /// Created in Window_Loaded, so OK depends on the window having loaded.
        /// </summary>
        ApplicationInsightWindow                            aiw;
        /// <summary>
        /// True when Amount holds a percentage as a fraction. A radio click that matches the
        /// current mode returns without touching the amount.
        /// </summary>
        bool                                                percentMode;

        // Dependency property for contact sources
        public static DependencyProperty ContactSourcesProperty = DependencyProperty.Register("ContactSources",
                                                                        typeof(ESTServices._DescriptionListItem[]), 
                                                                        typeof(RateChangeDetails));
        public ESTServices._DescriptionListItem[] ContactSources
		{
			get { return (ESTServices._DescriptionListItem[])this.GetValue(ContactSourcesProperty); }
			set { this.SetValue(ContactSourcesProperty, value); }
		}
        
        public static DependencyProperty NoticesProperty = DependencyProperty.Register("Notices",
                                                                        typeof(ESTServices._NoticeDescriptionListItem[]), 
                                                                        typeof(RateChangeDetails));
		public ESTServices._NoticeDescriptionListItem[] Notices
		{
			get { return (ESTServices._NoticeDescriptionListItem[])this.GetValue(NoticesProperty); }
			set { this.SetValue(NoticesProperty, value); }
		}

        public static DependencyProperty RateChangeProductProperty = DependencyProperty.Register("RateChangeProduct",
                                                                typeof(ESTServices._Products),
                                                                typeof(RateChangeDetails));
        public ESTServices._Products RateChangeProduct
        {
            get { return (ESTServices._Products)this.GetValue(RateChangeProductProperty); }
            set { this.SetValue(RateChangeProductProperty, value); }
        }

        public RateChangeDetails()
		{
			this.InitializeComponent();
		}

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            // A negative amount is refused only for promotional rates. Other products may carry
            // negative changes.
            if (RateChangeProduct.IsPromoRate == true && RateChangeProduct.Amount < 0)
            {
                App.MessageBoxShow("The new amount assigned cannot be less than zero.");
                e.Handled = true;
                return;
            }
            
            if (String.IsNullOrEmpty(RateChangeProduct.Description))
            {
                App.MessageBoxShow("The name is required.");
                e.Handled = true;
                textboxName.Focus();
                return;
            }
            if (String.IsNullOrEmpty(RateChangeProduct.Category))
            {
                App.MessageBoxShow("The category is required.");
                e.Handled = true;
                textboxCategory.Focus();
                return;
            }

            // Checked against the controls themselves rather than the product, since the notice
            // choice lives in the checkbox and combo.
            if (checkPrintNotice.IsChecked == true && comboNotices.SelectedItem == null)
            {
                App.MessageBoxShow("You have checked the box to include a notice but have not selected one. Please select a notice.");
                e.Handled = true;
                comboNotices.Focus();
                comboNotices.IsDropDownOpen = true;
                return;
            }

            // Runs only when the amount is a change rather than a new amount. Percent amounts are
            // fractions, so 0.1m means 10%. A change of 0.15 percent or 15 fixed triggers the
            // prompt, while 0.1 or 10 does not. Promotional rates skip the prompt. Answering No
            // returns with the dialog still open, and Yes falls through to close.
            if (checkNewAmount.IsChecked == false)
            {
                if ((RateChangeProduct.IsPercent == true && Math.Abs(RateChangeProduct.Amount) > 0.1m) ||
                    (RateChangeProduct.IsPercent == false && Math.Abs(RateChangeProduct.Amount) > 10))
                {
                    // check to make sure they didn't forget to assign as a new amount
                    // you can assign a standard increase of 10% or a change of $10
                    if (RateChangeProduct.IsPromoRate == false && 
                        App.MessageBoxShow("You have entered a large amount but did not select the \"Assign As New Amount\" box. " +
                                       "To assign a new rate please check the box. " +
                                       "\n\nContinue as an increase/decrease?", "Confirm Rate", 
                                       MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No)
                                        == MessageBoxResult.No)
                        return;
                }
            }

            aiw.PostPageView();
            DialogResult = true;
            Close();
        }

        private void checkNewAmount_Click(object sender, RoutedEventArgs e)
        {
            if (checkNewAmount.IsChecked == true)
                checkRound.IsChecked = false;
        }

        private void radioFixed_Click(object sender, RoutedEventArgs e)
        {
            // if we previously were in percent, we need to recalculate the amount
            if (!percentMode)
                return;
            percentMode = false;
            // Converts a fraction back to a fixed figure: 0.05 becomes 5.
            if (RateChangeProduct.Amount != 0)
                RateChangeProduct.Amount = RateChangeProduct.Amount * 100;
        }

        private void radioPercent_Click(object sender, RoutedEventArgs e)
        {
            // if we previously were in standard, we need to recalculate the amount
            if (percentMode)
                return;
            percentMode = true;
            // Converts a fixed figure to a fraction: 5 becomes 0.05, matching the 0.1m threshold
            // used in OK.
            if (RateChangeProduct.Amount != 0)
                RateChangeProduct.Amount = RateChangeProduct.Amount / 100;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            aiw = new ApplicationInsightWindow("Rate Change Details");
            // IsChecked is a nullable bool, so an unset radio counts as fixed mode.
            percentMode = radioPercent.IsChecked == true;
            // Owner is dereferenced, so the caller must set it before showing the dialog.
            Icon = Owner.Icon;
        }
    }
}
