/*
 * Edits one fee, discount or deposit product in a dialog and saves it on a background worker. The
 * caller sets pType, and optionally product, before showing the window. Loaded shapes the form for
 * the type, and ContentRendered creates a default product if none was given, binds it and loads
 * the accounts. OK validates the bound product, then DoWork calls UpdateProduct and stores the
 * reply in res. The completion handler reads res on the UI thread and either closes with a true
 * result or reports the error.
 */
using System;
using System.ComponentModel;
using System.Windows;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using Velsatro.StorageCommander.ConfigurationManager.Cultures;
using System.Windows.Data;
using System.Windows.Controls;

namespace Velsatro.StorageCommander.ConfigurationManager
{
	/// <summary>
	/// Interaction logic for FeeDiscountDetails.xaml
	/// </summary>
	public partial class FeeDiscountDetails : Window
	{
		#region Properties

		/// <summary>
		/// The account list offered for selection, set once in Window_ContentRendered and narrowed
		/// by the income filter below according to product type.
		/// </summary>
		public static DependencyProperty AccountsProperty = DependencyProperty.Register("Accounts", typeof(_Account[]), typeof(FeeDiscountDetails));
		public _Account[] Accounts
		{
			get { return (_Account[])GetValue(AccountsProperty); }
			set { SetValue(AccountsProperty, value); }
		}

		/// <summary>
		/// A caller may set this before the window renders, otherwise Window_ContentRendered
		/// creates one; a successful save writes the returned ProductId into it.
		/// </summary>
		public _Products product;
		/// <summary>
		/// Must be Fee, Discount or Deposit by the time Window_Loaded runs, and becomes the Type of
		/// a newly created product.
		/// </summary>
		public EnumProductTypes pType;

		#endregion

		#region Private Variables

		private BackgroundWorker _worker;
		/// <summary>
		/// Written on the worker thread and read only in the completion handler; stays null when
		/// UpdateProduct throws.
		/// </summary>
		private Response_Product res;
		/// <summary>
		/// Null until ContentRendered copies product.IsPercent; lets the radio handlers rescale
		/// Amount only on an actual mode switch.
		/// </summary>
		private bool? _lastPercent;

		#endregion

		#region Ctor

		public FeeDiscountDetails()
		{
			InitializeComponent();
		}

		#endregion

		private void _worker_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				res = App.estClient.UpdateProduct(product, App.RegistrationAuthorization);
			}
			catch (Exception ex)
			{
				// The exception is logged, not rethrown, so the completion handler sees a null res
				// and reports the failure.
				App.LogError(ex);
			}
		}

		private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Called with true here, pairing with the argument-free call made in buttonOK_Click
			// before the worker started.
			App.WaitCursorChange(true);

			if (res == null)
			{
				App.MessageBoxShow("Error saving item.");
				App.MessageBoxShow("Response product on add == null ");
			}
			else
			{
				if (res.Success)
				{
					product.ProductId = res.ProductId;

					// Only the success path closes the window, so a failed save leaves the user's
					// edits in place.
					this.DialogResult = true;
					this.Close();
				}
				else
				{
					App.MessageBoxShow("Error saving item. " + res.ErrorDescription[0]);
					App.MessageBoxShow(res.ErrorDescription[0]);
				}
			}
		}

		#region Events

		private void buttonDelete_Click(object sender, RoutedEventArgs e)
		{

		}

		private void buttonOK_Click(object sender, RoutedEventArgs e)
		{
			// validate
			if (string.IsNullOrEmpty(product.Description))
			{
				MessageBox.Show("The product name is required.", FindResource("ApplicationTitle").ToString(), MessageBoxButton.OK, MessageBoxImage.Exclamation);
				textboxName.Focus();
				return;
			}
			if (product.AccountId == 0)
			{
				MessageBox.Show("Please select an account.", FindResource("ApplicationTitle").ToString(), MessageBoxButton.OK, MessageBoxImage.Exclamation);
				comboAccounts.IsDropDownOpen = true;
				comboAccounts.Focus();
				return;
			}
			// A zero amount needs an explicit Yes; No or Cancel returns focus to the amount field
			// without saving.
			if (product.Amount == 0)
			{
				if (MessageBox.Show("The amount is zero, do you want to continue?", FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNoCancel, MessageBoxImage.Question) != MessageBoxResult.Yes)
				{
					dAmount.Focus();
					return;
				}
			}

			App.WaitCursorChange();

			// A new worker per click; Window_Closing keeps the window open while it is busy and
			// detaches and disposes it afterwards.
			_worker = new BackgroundWorker();
			_worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
			_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
			_worker.RunWorkerAsync();
		}

		private void checkRecurring_Checked(object sender, RoutedEventArgs e)
		{
			UpdateCurrentMonthCheckbox();
		}

		private void CollectionViewSource_Filter_Income(object sender, FilterEventArgs e)
		{
			// Gets the account object linked to the current binding source item. 
			var account = e.Item as _Account;
			// Items that are not _Account keep the filter's default Accepted value; product types
			// other than Discount and Deposit, such as Fee, fall to the last branch.
			if (account != null)
			{
				// If the filter expression matches, displays the binding source item.
				if (product.Type == EnumProductTypes.Discount)
				{
					// debit normally, income accounts only.
					if (account.Type == EnumAccountTypes.Income && account.NormalBalance == EnumNormalBalance.Debit)	e.Accepted = true;
					else e.Accepted = false;
				}
				else if(product.Type == EnumProductTypes.Deposit)
				{
					// deposit accounts only.
					if (account.Type == EnumAccountTypes.Deposit) e.Accepted = true;
					else e.Accepted = false;
				}
				else
				{
					// credit normally, income accounts only.
					if (account.Type == EnumAccountTypes.Income && account.NormalBalance == EnumNormalBalance.Credit) e.Accepted = true;
					else e.Accepted = false;
				}
			}
		}

		private void iStartPeriod_ValueChanged(object sender, QuaneniaSoftware.Windows.PropertyChangedRoutedEventArgs<int?> e)
		{
			UpdateCurrentMonthCheckbox();
		}

		private void radioFixed_Click(object sender, RoutedEventArgs e)
		{
			// Switching to fixed multiplies Amount by 100 and switching to percent divides it, so
			// 12 becomes 0.12 and back to 12; clicking the current mode again changes nothing.
			if (_lastPercent == false)
				return;
			_lastPercent = false;
			if (product.Amount != 0)
				product.Amount *= 100;
		}

		private void radioPercent_Click(object sender, RoutedEventArgs e)
		{
			if (_lastPercent == true)
				return;
			_lastPercent = true;
			if (product.Amount != 0)
				product.Amount /= 100;
		}

		private void UpdateCurrentMonthCheckbox()
		{
			// A null period counts as not above 1. Period 2 clears and disables the box; otherwise
			// it is enabled only when neither checkRecurring nor checkExpires is unchecked, and a
			// disabled box keeps its checked state.
			if (iStartPeriod.Value > 1)
			{
				checkCurrentMonth.IsChecked = false;
				checkCurrentMonth.IsEnabled = false;
			}
			else
			{
				if (checkRecurring.IsChecked == false || checkExpires.IsChecked == false)
				{
					checkCurrentMonth.IsEnabled = false;
				}
				else
				{
					checkCurrentMonth.IsEnabled = true;
				}
			}
		}

		private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (_worker != null)
			{
				if (_worker.IsBusy)
				{
					// Cancelling while the save runs keeps the window alive for the completion
					// handler, which closes it itself.
					e.Cancel = true;
					return;
				}
				else
				{
					_worker.DoWork -= new DoWorkEventHandler(_worker_DoWork);
					_worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
					_worker.Dispose();
					_worker = null;
				}
			}

			comboAccounts.DataContext = null;
			this.DataContext = null;
		}

		private void Window_ContentRendered(object sender, EventArgs e)
		{
			if (product == null)
			{
				product = new _Products() { IsPercent = true, Vendor = new _Entity(), ActiveStart = DateTime.Today, Type = pType };
			}
			_lastPercent = product.IsPercent;
			// Accounts are fetched synchronously on the UI thread after the product is bound.
			this.DataContext = product;

			// get accounts
			Accounts = App.estClient.GetAccounts(0, true, false, App.RegistrationAuthorization);
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			// Owner must be set before showing, since its icon is read here.
			this.Icon = this.Owner.Icon;

			// Each supported type sets the title and shows or hides type-specific fields; any
			// other pType throws, so the window cannot open for it.
			switch (pType)
			{
				case EnumProductTypes.Fee:
					textTitle.Text = Cultures.Resources.Universal_Fees;
					Title = Cultures.Resources.Universal_Fees;
					checkWaiveable.Visibility = Visibility.Visible;
					textRange.Visibility = System.Windows.Visibility.Visible;
					borderRange.Visibility = System.Windows.Visibility.Visible;
					break;
				case EnumProductTypes.Discount:
					textTitle.Text = Cultures.Resources.Universal_Discounts;
					Title = Cultures.Resources.Universal_Discounts;
					borderTriggerByOcc.Visibility = Visibility.Visible;
					checkWaiveable.Visibility = Visibility.Hidden;
					break;
				case EnumProductTypes.Deposit:
					textTitle.Text = Cultures.Resources.Universal_Deposits;
					checkWaiveable.Visibility = Visibility.Visible;
					labelFrequency.Visibility = Visibility.Hidden;
					borderFrequency.Visibility = Visibility.Hidden;
					checkAfterDiscounts.Visibility = Visibility.Hidden;
					Title = Cultures.Resources.Universal_Deposits;
					break;
				default:
					textTitle.Text = "Error";
					throw new Exception("product type not supported by this window.");
			}
		}

		#endregion

	}
}
