/*
 * Lets a user record merchandise as lost or found at the current facility. On load the window
 * builds an empty cart, shows a wait cursor and starts a background worker that fetches the
 * facility's locations. The completion handler takes the first location as Location and restores
 * the cursor. The merchandise control fills the cart. The OK button turns each cart line into a
 * quantity item for that location, sends all of them in one lost-and-found call, then reloads the
 * main window's facility data and closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using Velsatro.StorageCommander.StorageCommanderV5.Properties;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
	/// <summary>
	/// Interaction logic for AdjustMerchandiseWindow.xaml
	/// </summary>
	public partial class AdjustMerchandiseWindow : Window
	{
		/// <summary>
		/// These are registered as dependency properties so the XAML can bind to the cart, the
		/// adjustment location and the mode flag; SalesMode defaults to true.
		/// </summary>
		public static DependencyProperty CartProperty = DependencyProperty.Register("Cart", typeof(_CartContainer), typeof(AdjustMerchandiseWindow));
		public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(_Location), typeof(AdjustMerchandiseWindow));
		public static DependencyProperty SalesModeProperty = DependencyProperty.Register("SalesMode", typeof(bool), typeof(AdjustMerchandiseWindow), new PropertyMetadata(true));

		private BackgroundWorker _worker;
		private ApplicationInsightWindow aiw;
		/// <summary>
		/// Carries the worker's result to the completion handler, which clears it again once
		/// Location has been taken from it.
		/// </summary>
		private _Location[] locations;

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
		public _Location Location
		{
			get
			{
				return (_Location)this.GetValue(LocationProperty);
			}
			set
			{
				this.SetValue(LocationProperty, value);
			}
		}
		public bool SalesMode
		{
			get
			{
				return (bool)this.GetValue(SalesModeProperty);
			}
			set
			{
				this.SetValue(SalesModeProperty, value);
			}
		}

		public AdjustMerchandiseWindow()
		{
			InitializeComponent();
		}
		private void _worker_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				// Runs on the worker thread. On failure the error is only logged and locations
				// stays null, so Location is left unset.
				locations = App.estClient.GetLocations(new Guid[] { Settings.Default.CurrentFacility }, true, false, EnumLocationTypes.Facility, App.RegistrationAuthorization);
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}
		private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Only the first returned location is used; a null or empty result leaves Location as
			// it was.
			if (locations != null && locations.Length > 0)
			{
				Location = locations[0];
			}

			locations = null;

			App.WaitCursorChange(true);
		}
		private void buttonCancel_Click(object sender, RoutedEventArgs e)
		{
			Close();
		}
		private void buttonOK_Click(object sender, RoutedEventArgs e)
		{
			if (SaveInventory())
			{
				((MainWindow)Application.Current.MainWindow).LoadFacilityBasic(false);
				Close();
			}
		}
		/// <summary>
		/// Returns true when the cart is empty or the service accepts the adjustment. Returns false
		/// on a missing explanation, a service error or an exception, which keeps the window open.
		/// For example, a cart with two lines produces two items sent in a single call.
		/// </summary>
		private bool SaveInventory()
		{
			try
			{
				if (String.IsNullOrEmpty(textNotes.Text))
				{
					App.MessageBoxShow("Explanation is required.");
					textNotes.Focus();
					return false;
				}

				// Every return path below clears the busy cursor, including the catch.
				Mouse.OverrideCursor = Cursors.AppStarting;

				if (merchandiseControl.ShoppingCart.MerchandiseItems != null && merchandiseControl.ShoppingCart.MerchandiseItems.Length != 0)
				{
					List<_QOHListItem> lostFound = new List<_QOHListItem>(merchandiseControl.ShoppingCart.MerchandiseItems.Length);
					foreach (var item in merchandiseControl.ShoppingCart.MerchandiseItems)
					{
						_QOHListItem lost = new _QOHListItem();
						// If the location fetch failed, Location is null here; the exception is
						// logged by the catch and the save returns false.
						lost.LocationId = this.Location.LocationId;
						lost.ProductId = item.MerchandiseId;
						lost.Quantity = item.Quantity;
						// Cost is copied from the first control item whose product matches the
						// cart line; with no match the item keeps its default cost.
						foreach (PurchasedItem i in merchandiseControl.Items)
						{
							if (i.product.ProductId == item.MerchandiseId)
							{
								lost.Cost = i.product.Cost;
								break;
							}
						}
						lostFound.Add(lost);
					}

					// The second argument is true only when the Lost radio is explicitly false, so
					// an indeterminate IsChecked also sends false.
					var response = App.estClient.LostAndFoundInventory(lostFound.ToArray(), radioLost.IsChecked == false, textNotes.Text, App.RegistrationAuthorization);
					Mouse.OverrideCursor = null;
					if (response.Success == false)
					{
						// Only the first error description is shown to the user.
						App.MessageBoxShow(response.ErrorDescription[0]);
						return false;
					}
					else
					{
						return true;
					}
				}
				else
				{
					Mouse.OverrideCursor = null;
					return true;
				}
			}
			catch (Exception ex)
			{
				Mouse.OverrideCursor = null;
				App.LogError(ex);
				return false;
			}
		}
		private void Window_Closing(object sender, CancelEventArgs e)
		{
			if (_worker != null)
			{
				// Handlers are detached even while a fetch is still running, so a late completion
				// no longer sets Location; the worker is disposed only when it is idle.
				_worker.DoWork -= new DoWorkEventHandler(_worker_DoWork);
				_worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
				if (!_worker.IsBusy)
				{
					_worker.Dispose();
					_worker = null;
				}
			}

			merchandiseControl.UnInit();

			this.aiw.PostPageView();
			Application.Current.MainWindow.Focus();
		}
		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			this.Icon = this.Owner.Icon;

			this.Cart = new _CartContainer();
			this.Cart.TransactionCart = new _TransactionCart() { EngineMode = EnumTransactionEngineMode.Payment };
			this.Cart.Payment = new _PaymentBucket { CheckPayment = new Check { m_AccountType = AccountType.Checking }, CreditCardPayment = new CreditCard(), DebitCardPayment = new DebitCard() };
			this.Cart.ShoppingCart = new _ShoppingCart();

			aiw = new ApplicationInsightWindow("Merchandise Adjustment");
			App.WaitCursorChange();

			_worker = new BackgroundWorker();
			_worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
			_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);

			_worker.RunWorkerAsync();
		}
	}
}
