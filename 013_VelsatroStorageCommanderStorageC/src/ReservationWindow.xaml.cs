/*
 * Builds and submits a storage reservation, either from scratch or by converting an existing
 * contact, using an in-memory cart (MoveIn) that InitData creates and every child editor is bound
 * to. The user moves through tabs for units, customer, billing and payment.
 * tabMain_SelectionChanged checks the tab being left, copies the selected unit and billing plan
 * into the contract, and starts a background Do Not Rent search after the customer is verified. A
 * 250 ms timer keeps calling Recalculate, and three dirty flags (window, merchandise, billing)
 * block payment and Finish until a calculation clears them. FinishButton_Clicked runs a fixed
 * series of gates, posts payment transactions, calls ProcessReservation, then attaches photos,
 * fingerprints and comments to the returned contract id. The required order is constructor (with
 * InitData), then Window_Loaded (location, workers, timer), then Window_Closing, which refuses to
 * close while either worker is busy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Controls;
using System.Windows.Input;
using System.ComponentModel;
using System.Windows.Threading;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using Velsatro.StorageCommander.StorageCommanderV5.Misc;
using Velsatro.StorageCommander.StorageCommanderV5.Properties;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
	/// <summary>
	/// Interaction logic for ReservationWindow.xaml
	/// </summary>
	public partial class ReservationWindow : Window
	{
		#region Data

		/// <summary>
		/// Data worker started once in Window_Loaded: it fills the insurance, source, reason and
		/// category lists and any contact comments off the UI thread. Window_Closing cancels the
		/// close while it is still busy.
		/// </summary>
		BackgroundWorker _worker = null;
		/// <summary>
		/// Do Not Rent search worker, created in Window_Loaded but only started from
		/// tabMain_SelectionChanged when the Customer tab is left and it is idle. Cancellation
		/// works through both CancelAsync and the bCancelDNR flag, which the worker polls between
		/// server calls.
		/// </summary>
		BackgroundWorker _workerDNR = null;

		public _Products selectedInsuranceItem;
		/// <summary>
		/// Loaded by the data worker only when converting an existing contact. The completed
		/// handler hands it to notesCtrl and then clears it.
		/// </summary>
		private _Comment[] _comments = null;
		private _Contact _contact = null;
		/// <summary>
		/// Set in Window_Loaded before the data worker starts. The worker uses it to scope the
		/// source and reason lists; categories use the current facility setting instead.
		/// </summary>
		private Guid _locationId;
		private _DescriptionListItem[] _sources = null;
		private _DescriptionListItem[] _reasons = null;
		private _DescriptionListItem[] _categories = null;
		/// <summary>
		/// Holds the vehicle tab while it is removed from tabMain for a non-vehicle unit, so the
		/// same TabItem can be inserted again after the Customer tab.
		/// </summary>
		TabItem _tempVehicleTabItem = null;

		/// <summary>
		/// Created in Window_Loaded; Window_Closing calls PostPageView on it, so closing assumes
		/// the window has loaded.
		/// </summary>
		private ApplicationInsightWindow aiw;
		/// <summary>
		/// Written on the UI thread by FinishButton_Clicked and read by the DNR worker between
		/// server calls. The worker's completed handler resets it when Finish has been re-enabled,
		/// so a later search is not cancelled at once.
		/// </summary>
		private bool bCancelDNR;
		/// <summary>
		/// Set just before the window closes itself after the user agrees to cancel over a Do Not
		/// Rent match; Window_Loaded resets it.
		/// </summary>
		private bool bCloseSilent;
		/// <summary>
		/// True only while tabMain_SelectionChanged forces the selection back to the Customer tab,
		/// so the nested SelectionChanged this raises skips the leave-tab checks.
		/// </summary>
		private bool bRevertingTab;
		private _Products[] insuranceItems;
		/// <summary>
		/// Fallback list for the data worker's completed handler: when Location is still null, its
		/// first entry becomes Location and the array is released.
		/// </summary>
		private _Location[] locations;
		/// <summary>
		/// Every facility location returned for Guid.Empty in Window_Loaded. It supplies the
		/// location ids for the DNR search and the Locations shown in DoNotRentWindow.
		/// </summary>
		private _Location[] Locations;
		/// <summary>
		/// Ticks every 250 ms from Window_Loaded onward, calling Recalculate each time.
		/// </summary>
		private DispatcherTimer TimerRecalc;

		#endregion
		#region Dependency Props

		/// <summary>
		/// These dependency properties let the XAML bind to the window's data. Window_Loaded reads
		/// Units and Sizes for the unit selector, and looks Location up itself when it is still
		/// null.
		/// </summary>
		public static DependencyProperty AlternateProperty = DependencyProperty.Register("Alternate", typeof(_Entity), typeof(ReservationWindow));
		public _Entity Alternate
		{
			get { return (_Entity)GetValue(AlternateProperty); }
			set { SetValue(AlternateProperty, value); }
		}

		/// <summary>
		/// Filled from the DNR worker's result: the Do Not Rent contract list items matched by last
		/// name or phone.
		/// </summary>
		public static DependencyProperty ContractListItemsProperty = DependencyProperty.Register("ContractListItems", typeof(_ContractListItem[]), typeof(ReservationWindow));
		public _ContractListItem[] ContractListItems
		{
			get { return (_ContractListItem[])GetValue(ContractListItemsProperty); }
			set { SetValue(ContractListItemsProperty, value); }
		}

		public static DependencyProperty EmployerProperty = DependencyProperty.Register("Employer", typeof(_Entity), typeof(ReservationWindow));
		public _Entity Employer
		{
			get { return (_Entity)GetValue(EmployerProperty); }
			set { SetValue(EmployerProperty, value); }
		}

		/// <summary>
		/// Defaults to true, so a new window counts as needing recalculation. IsDirtyNow ORs it
		/// with the merchandise and billing flags, and Recalculate copies the billing flag back
		/// into it.
		/// </summary>
		public static DependencyProperty IsDirtyProperty = DependencyProperty.Register("IsDirty", typeof(bool), typeof(ReservationWindow), new PropertyMetadata(true));
		public bool IsDirty
		{
			get { return (bool)GetValue(IsDirtyProperty); }
			set { SetValue(IsDirtyProperty, value); }
		}

		public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(_Location), typeof(ReservationWindow));
		public _Location Location
		{
			get { return (_Location)GetValue(LocationProperty); }
			set { SetValue(LocationProperty, value); }
		}

		/// <summary>
		/// Root of the reservation graph built by InitData. The child editors are pointed at its
		/// parts, and FinishButton_Clicked sends it whole to ProcessReservation.
		/// </summary>
		public static DependencyProperty MoveInProperty = DependencyProperty.Register("MoveIn", typeof(_CartContainer), typeof(ReservationWindow));
		public _CartContainer MoveIn
		{
			get { return (_CartContainer)GetValue(MoveInProperty); }
			set { SetValue(MoveInProperty, value); }
		}
		public static DependencyProperty SizesProperty = DependencyProperty.Register("Sizes", typeof(_Size[]), typeof(ReservationWindow));
		public _Size[] Sizes
		{
			get { return (_Size[])GetValue(SizesProperty); }
			set { SetValue(SizesProperty, value); }
		}

		public static DependencyProperty UnitsProperty = DependencyProperty.Register("Units", typeof(_Space[]), typeof(ReservationWindow));
		public _Space[] Units
		{
			get { return (_Space[])GetValue(UnitsProperty); }
			set { SetValue(UnitsProperty, value); }
		}

		#endregion
		#region Construction

		/// <summary>
		/// Converts an existing contact into a reservation. contact must not be null, because its
		/// ContactId and Source are read directly. The entity has to reach customerEdit before
		/// InitData, because InitData copies customerEdit.Entity into the new contract.
		/// </summary>
		public ReservationWindow(_Contact contact, _Entity contactEntity)
		{
			InitializeComponent();

			// to get around binding issues
			if (contactEntity == null) { customerEdit.Entity = new _Entity(); }
			else { customerEdit.Entity = contactEntity; }
			// A non-null _contact makes the data worker load the contact's comments and makes
			// Finish process the move-in as ConvertContact instead of Reservation.
			_contact = contact;

			// InitData generates a fresh contract id, which the three assignments below overwrite
			// with the contact id.
			InitData();

			// safe to assume these things on reservations
			MoveIn.TransactionCart.ContractId = contact.ContactId;
			// The cart, the contract and the payment must all carry the same contract id. Here
			// that id is the contact's own id rather than a new Guid.
			MoveIn.TransactionCart.Contract.ContractId = contact.ContactId;
			MoveIn.Payment.ContractId = contact.ContactId;

			// set to contact guid
			if (contactEntity != null) { MoveIn.TransactionCart.Contract.Entity = contactEntity; }
			// When contactEntity is null, the entity is the blank one InitData took from
			// customerEdit, so EntityId is read from that placeholder.
			MoveIn.TransactionCart.Contract.EntityId = MoveIn.TransactionCart.Contract.Entity.EntityId;
			MoveIn.TransactionCart.Contract.Source = contact.Source;

			reservationBillingCtrl.IsDirtyChanged += new ReservationBilling.IsDirtyChanged_EventHandler(reservation_IsDirtyChanged);
		}

		/// <summary>
		/// Starts a reservation for a new customer. After InitData, it overwrites the entity and
		/// vehicle date fields with one fixed placeholder date, replacing the today values InitData
		/// wrote for the vehicle.
		/// </summary>
		public ReservationWindow()
		{
			// instantiate new reservation window
			InitializeComponent();

			// set data
			InitData();

			// to get around binding issues
			if (customerEdit.Entity == null)
			{
				MoveIn.TransactionCart.Contract.Entity = new _Entity();
			}
			else
			{
				MoveIn.TransactionCart.Contract.Entity = customerEdit.Entity;
			}

			// safe to assume these things on reservations
			_Entity myEntity = MoveIn.TransactionCart.Contract.Entity;

			// set date time defaults
			myEntity.Birthday = myEntity.DriversLicenseExpiration = MoveIn.TransactionCart.Contract.Vehicle.BoatInsuranceExpiration = MoveIn.TransactionCart.Contract.Vehicle.BoatRegistrationExpiration = MoveIn.TransactionCart.Contract.Vehicle.InsuranceExpiration =
			MoveIn.TransactionCart.Contract.Vehicle.RegistrationExpiration = MoveIn.TransactionCart.Contract.Vehicle.TrailerInsuranceExpiration = MoveIn.TransactionCart.Contract.Vehicle.TrailerLicenseExpiration = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Local);

			// The contract never expires in practice: it is set to January 1 of the year one
			// hundred years after the current year.
			MoveIn.TransactionCart.Contract.ExpirationDate = new DateTime(DateTime.Now.Year + 100, 1, 1, 0, 0, 0, DateTimeKind.Local);

			// to get around binding issues
			customerEdit.Entity = MoveIn.TransactionCart.Contract.Entity;
			// Points the child editors at the contract's current entity, first alternate, first
			// employer and cart again, so each editor works on the object that is finally sent.
			notesCtrl.Entity = MoveIn.TransactionCart.Contract.Entity;
			reservationBillingCtrl.MoveIn = MoveIn;
			alternateEdit.Entity = MoveIn.TransactionCart.Contract.Alternates[0];
			employeeEdit.Entity = MoveIn.TransactionCart.Contract.Entity.Employer[0];
			merchCtrl.ShoppingCart = MoveIn.ShoppingCart;

			reservationBillingCtrl.IsDirtyChanged += new ReservationBilling.IsDirtyChanged_EventHandler(reservation_IsDirtyChanged);
		}

		#endregion
		#region Methods

		/// <summary>
		/// Runs off the UI thread and touches only fields. A server failure is logged and
		/// swallowed, so any lists not yet fetched stay null and the completed handler passes those
		/// nulls on to the billing control.
		/// </summary>
		private void _worker_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				// Insurance products for the current facility; the result is kept in
				// insuranceItems.
				insuranceItems = App.estClient.GetProductsForByType(Settings.Default.CurrentFacility, Guid.Empty, EnumProductTypes.Insurance, true, false, App.RegistrationAuthorization);
				_sources = App.estClient.GetContractSourceListFor(new Guid[] { _locationId }, EnumMarketType.Source, App.RegistrationAuthorization);
				_reasons = App.estClient.GetContractSourceListFor(new Guid[] { _locationId }, EnumMarketType.Reason, App.RegistrationAuthorization);
				_categories = App.estClient.GetContractSourceListFor(new Guid[] { Settings.Default.CurrentFacility }, EnumMarketType.Category, App.RegistrationAuthorization);
				// Comments are fetched only for a real existing contact; a new reservation has no
				// contact id to look up.
				if (_contact != null && _contact.ContactId != Guid.Empty)
					_comments = App.estClient.GetComments(_contact.ContactId, true, false, App.RegistrationAuthorization);
			}
			catch (Exception x) { App.LogError(x); }
		}

		/// <summary>
		/// Runs on the UI thread after the data worker ends, which makes it the place to push the
		/// fetched lists into controls.
		/// </summary>
		private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// set data now that edit controls have been rendered
			// for containership with binding during reservation and contact conversion
			reservationBillingCtrl.Sources = _sources;
			reservationBillingCtrl.Reasons = _reasons;
			reservationBillingCtrl.Categories = _categories;
			// Fallback when Window_Loaded left Location null: take the first candidate, then drop
			// the array so this runs at most once.
			if (Location == null && locations != null)
			{
				if (locations.Length > 0)
					Location = locations[0];
				locations = null;
			}
			reservationBillingCtrl.Location = Location;

			// Comments are handed over once and then cleared.
			if (_comments != null)
			{
				notesCtrl.Comments = _comments;
				_comments = null;
			}
		}
		/// <summary>
		/// Searches contracts at every facility by the customer's last name, then by each phone
		/// number. It collects only items flagged DoNotRent, skipping any that List.Contains
		/// already finds. Example: the name search returns three contracts with one flagged, and a
		/// phone search returns that same item plus one other flagged item; the result then holds
		/// two items, assuming Contains matches the repeated one.
		/// </summary>
		private void _workerDNR_DoWork(object sender, DoWorkEventArgs e)
		{
			// get the entity and contractlistitems
			SearchObject so = e.Argument as SearchObject;
			// The cancel flag is checked before and after each server call, so Finish can stop the
			// search between requests.
			if (bCancelDNR)
			{
				e.Cancel = true;
				return;
			}

			Response_Search rs = null;
			try
			{
				// check by last name
				rs = App.estClient.SearchOnContractInfo(so._locationList, so._entity.LastName, App.RegistrationAuthorization);
			}
			catch (Exception x) { App.LogError(x); }
			if (bCancelDNR)
			{
				e.Cancel = true;
				return;
			}

			// Only a successful search with at least one contract changes the collected list. A
			// failed or empty search leaves it as it was.
			if (rs != null && rs.Success && rs.Contracts != null && rs.Contracts.Length > 0)
			{
				// When there are earlier results, this merges into them; otherwise it starts a new
				// list of flagged items.
				if (so._contractListItems != null && so._contractListItems.Length > 0)
				{
					List<_ContractListItem> li = new List<_ContractListItem>(so._contractListItems);
					foreach (_ContractListItem i in rs.Contracts)
					{
						if (!li.Contains(i))
						{
							if (i.DoNotRent) li.Add(i); // ad all DnR to collection
						}
					}
					so._contractListItems = li.ToArray();
					rs = null;
				}
				else
				{
					List<_ContractListItem> li = new List<_ContractListItem>();
					foreach (_ContractListItem i in rs.Contracts)
					{
						if (i.DoNotRent) li.Add(i); // ad all DnR to collection
					}
					so._contractListItems = li.ToArray();
					rs = null;
				}
			}

			// check by phone
			if (bCancelDNR)
			{
				e.Cancel = true;
				return;
			}
			// Each phone number is searched separately. rs is set to null after each merge, so a
			// phone search that throws does not merge the previous phone's results a second time.
			if (so._entity.Phones != null && so._entity.Phones.Length > 0)
			{
				foreach (_PhoneNumber i in so._entity.Phones)
				{
					try
					{
						rs = App.estClient.SearchOnContractInfo(so._locationList, i.Number, App.RegistrationAuthorization);
						if (bCancelDNR)
						{
							e.Cancel = true;
							return;
						}
					}
					catch (Exception x) { App.LogError(x); }
					if (rs != null && rs.Success && rs.Contracts != null)
					{
						if (so._contractListItems != null && so._contractListItems.Length > 0)
						{
							List<_ContractListItem> li = new List<_ContractListItem>(so._contractListItems);
							foreach (_ContractListItem c in rs.Contracts)
							{
								if (!li.Contains(c))
								{
									if (c.DoNotRent)
										li.Add(c); // ad all DnR to collection
								}
							}
							so._contractListItems = li.ToArray();
							rs = null;
						}
						else
						{
							List<_ContractListItem> li = new List<_ContractListItem>();
							foreach (_ContractListItem c in rs.Contracts)
							{
								if (c.DoNotRent)
									li.Add(c); // ad all DnR to collection
							}
							so._contractListItems = li.ToArray();
							rs = null;
						}
					}
				}
			}

			if (bCancelDNR)
			{
				e.Cancel = true;
				return;
			}

			// e.Result stays null when nothing was flagged, and the completed handler then shows
			// nothing.
			if (so._contractListItems != null && so._contractListItems.Length > 0)
			{
				e.Result = so._contractListItems;
			}
		}
		/// <summary>
		/// On a real result, this loads each flagged contract in full and shows DoNotRentWindow
		/// modally. If the user confirms that dialog, it then offers to cancel the whole
		/// reservation.
		/// </summary>
		private void _workerDNR_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (!e.Cancelled)
			{
				if (e.Result != null)
				{
					ContractListItems = (_ContractListItem[])e.Result;

					//if DnR...
					if (ContractListItems != null && ContractListItems.Length > 0)
					{
						List<_Contract> lc = null;
						foreach (_ContractListItem li in ContractListItems)
						{
							if (li.ContractId != Guid.Empty)
							{
								try
								{
									// The first call keeps every contract it returns; later calls
									// add only the first element. Example: if the first id returns
									// two contracts and the next returns one, lc holds three.
									_Contract[] cs = App.estClient.GetContracts(li.ContractId, true, true, App.RegistrationAuthorization);
									if (lc != null)
										lc.Add(cs[0]);
									else
										lc = cs.ToList<_Contract>();
									cs = null;
								}
								catch (Exception x) { App.LogError(x); }
							}
						}
						//show
						DoNotRentWindow dnrw = new DoNotRentWindow() { Owner = this, Contracts = (lc != null ? lc.ToArray() : new _Contract[0]), Locations = Locations };
						Application.Current.Dispatcher.Invoke(new Action(() =>
						{
							dnrw.ShowDialog();
						}));

						// A true DialogResult from DoNotRentWindow leads to the cancel question.
						// Closing still goes through Window_Closing and its checks.
						if (dnrw.DialogResult.GetValueOrDefault())
						{
							MessageBoxResult mbr = App.MessageBoxShow("Would you like to cancel the current Reservation?", "Cancel", MessageBoxButton.YesNo, MessageBoxImage.Question);
							App.Log(mbr);
							if (mbr == MessageBoxResult.Yes)
							{
								bCloseSilent = true;
								Close();
							}
						}
					}
				}
			}
			else
			{
				// A cancelled search means Finish asked the worker to stop. The window is closed
				// here only when Finish went through; otherwise the search can run again.
				Mouse.OverrideCursor = null;
				if (!buttons.EnableFinish)
					this.Close();
				else
					bCancelDNR = false;
			}
		}

		/// <summary>
		/// Checks a fixed series of gates in order: recalculated, extra login, DNR search, source,
		/// reason, card, check, debit, cash. Any failing gate restores the cursor, re-enables
		/// Finish where it was already disabled, and returns. After that it applies a manually
		/// edited rate, processes the reservation, attaches photos, fingerprints and comments to
		/// the new contract id, shows the receipt, refreshes the owner and closes.
		/// </summary>
		private void FinishButton_Clicked(object sender, RoutedEventArgs e)
		{
			Mouse.OverrideCursor = Cursors.AppStarting;
			Response_PayTran payTran;
			// Once the server has saved the reservation, an exception must not re-enable Finish,
			// or the same reservation could be submitted a second time.
			bool contractSaved = false;
			try
			{
				// Payments and totals depend on a current calculation, so any of the three dirty
				// flags stops the finish.
				if (IsDirtyNow())
				{
					Mouse.OverrideCursor = null;
					e.Handled = true;
					App.MessageBoxShow("Please re-calculate before processing the reservation.");
					return;
				}

				// check for location setting, if authenticate with bay
				if ((Location.AdditionalLogins & EnumAdditionalLogins.Reservation) == EnumAdditionalLogins.Reservation)
				{
					// Owner must be a MainWindow here. The extra login is required only when the
					// location's AdditionalLogins flags include the Reservation bit.
					if (!((MainWindow)Owner).AdditionalEmployeeLogin())
					{
						Mouse.OverrideCursor = null;
						return;
					}
				}

				// if the dnr worker is busy, warn
				if (_workerDNR.IsBusy)
				{
					// Answering yes sets bCancelDNR so the worker stops at its next check. Its
					// completed handler then closes the window if Finish is still disabled, or
					// clears the flag if a later gate has re-enabled Finish.
					MessageBoxResult mbr = App.MessageBoxShow(this, "Storage Commander is still checking the Do Not Rent list against this reservation. Would you like to finish the reservation anyways?", "Do Not Rent", MessageBoxButton.YesNo, MessageBoxImage.Question);
					App.Log(mbr);
					if (mbr == MessageBoxResult.No)
					{
						Mouse.OverrideCursor = null;
						e.Handled = true;
						return;
					}
					// else cancel the dnr worker...
					bCancelDNR = true;
					Mouse.OverrideCursor = Cursors.AppStarting;
					_workerDNR.CancelAsync();
					_workerDNR.Dispose();
				}

				// Disabling Finish prevents a second submission while this runs. DoEvents lets the
				// UI repaint and lets queued handlers run, including a DNR completion.
				buttons.EnableFinish = false;
				App.DoEvents();

				// check for contract source
				if (MoveIn.TransactionCart.Contract.SourceId.Equals(Guid.Empty) && reservationBillingCtrl.comboSources.Items != null && reservationBillingCtrl.comboSources.Items.Count > 0)
				{
					// A source is required only when the source list has items; with an empty
					// list, Guid.Empty is accepted.
					Mouse.OverrideCursor = null;
					buttons.EnableFinish = true;
					App.MessageBoxShow("The contact source is required.");
					tabMain.SelectedItem = tabitemContract;
					reservationBillingCtrl.comboSources.IsDropDownOpen = true;
					return;
				}
				// check for contract Reason
				if (MoveIn.TransactionCart.Contract.ReasonId.Equals(Guid.Empty) && reservationBillingCtrl.comboReasons.Items != null && reservationBillingCtrl.comboReasons.Items.Count > 0)
				{
					// The same rule as for sources: a reason is required only when reasons exist.
					Mouse.OverrideCursor = null;
					buttons.EnableFinish = true;
					App.MessageBoxShow("Please select the reason for renting.");
					tabMain.SelectedItem = tabitemContract;
					reservationBillingCtrl.comboReasons.IsDropDownOpen = true;
					return;
				}

				// verify everything for moveout
				if (moneyControl.creditcardControl.checkTermPhoneCharge.IsChecked.GetValueOrDefault() && !string.IsNullOrEmpty(MoveIn.Payment.CreditCardApproval))
				{
					// On a phone charge the card approval is already recorded, so only at least
					// four card digits are required. For example, "1234" passes and "123" stops
					// the finish.
					if (string.IsNullOrEmpty(moneyControl.creditcardControl.textCreditCardNumber.Text) || moneyControl.creditcardControl.textCreditCardNumber.Text.Length < 4)
					{
						Mouse.OverrideCursor = null;
						buttons.EnableFinish = true;
						App.MessageBoxShow("Please enter at least the last four digits of the credit card.");
						moneyControl.creditcardControl.textCreditCardNumber.Focus();
						return;
					}

					// This obtains the server transaction id that marks the phone-charged card
					// payment as processed on the cart.
					payTran = App.estClient.GetPaymentTransaction(MoveIn.TransactionCart.Contract.ContractId, EnumTransactionTypes.PaymentCreditCard, App.RegistrationAuthorization);
					if (!payTran.Success)
					{
						// ideally this transaction would be "undone" if true
						buttons.EnableFinish = true;
						Mouse.OverrideCursor = null;
						App.MessageBoxShow(payTran.ErrorDescription[0]);
						return;
					}

					// rectify payment
					MoveIn.Payment.CreditCardTransaction = payTran.TransactionId;
					MoveIn.Payment.CreditCardProcessed = true;

					// update the payment status
					App.estClient.UpdatePaymentStatus(payTran.TransactionId, "", "", App.RegistrationAuthorization);
				}
				else if (MoveIn.Payment.CreditCardBalance > 0 && !MoveIn.Payment.CreditCardProcessed)
				{
					// A card amount was entered but never charged through the card control.
					Mouse.OverrideCursor = null;
					buttons.EnableFinish = true;
					App.MessageBoxShow("An amount has been entered for a credit card, yet it has not been processed.\n\nClick the \"Charge Card\" button to process the card.",
						"Payment Error", MessageBoxButton.OK, MessageBoxImage.Hand);
					moneyControl.tabitemCredit.Focus();
					return;
				}

				// check
				if (MoveIn.Payment.CheckBalance > 0 && !MoveIn.Payment.CheckProcessed)
				{
					// A check amount needs a check number before its payment transaction is
					// created.
					if (string.IsNullOrEmpty(MoveIn.Payment.CheckPayment.m_CheckNumber))
					{
						Mouse.OverrideCursor = null;
						buttons.EnableFinish = true;
						App.MessageBoxShow("Check number is required.", "Payment Error", MessageBoxButton.OK, MessageBoxImage.Hand);
						moneyControl.checkControl.textboxCheckNumber.Focus();
						return;
					}

					// This records a check payment transaction and marks the check as processed,
					// so the payment is not posted twice.
					payTran = App.estClient.GetPaymentTransaction(MoveIn.TransactionCart.Contract.ContractId, EnumTransactionTypes.PaymentCheck, App.RegistrationAuthorization);
					if (!payTran.Success)
					{
						// ideally this transaction would be "undone" if true
						Mouse.OverrideCursor = null;
						buttons.EnableFinish = true;
						App.MessageBoxShow(payTran.ErrorDescription[0]);
						return;
					}

					MoveIn.Payment.CheckTransaction = payTran.TransactionId;
					MoveIn.Payment.CheckProcessed = true;

					// update the payment status
					App.estClient.UpdatePaymentStatus(payTran.TransactionId, "Non-ACH", "", App.RegistrationAuthorization);
				}


				// Debit must already have been processed in the money control; nothing is posted
				// for it here.
				if (MoveIn.Payment.DebitCardBalance > 0 && !MoveIn.Payment.DebitCardProcessed)
				{
					Mouse.OverrideCursor = null;
					buttons.EnableFinish = true;
					App.MessageBoxShow("An amount has been entered for a debit card, but the transaction has not been processed.", "Payment Error", MessageBoxButton.OK, MessageBoxImage.Hand);
					moneyControl.tabitemDebit.Focus();
					return;
				}

				// cash is verified
				if (MoveIn.Payment.CashBalance > 0)
				{
					// Cash has no processing step: any positive cash amount is posted directly as
					// a cash transaction.
					payTran = App.estClient.GetPaymentTransaction(MoveIn.TransactionCart.Contract.ContractId, EnumTransactionTypes.PaymentCash, App.RegistrationAuthorization);
					if (!payTran.Success)
					{
						// ideally this transaction would be "undone" if true
						Mouse.OverrideCursor = null;
						buttons.EnableFinish = true;
						App.MessageBoxShow(payTran.ErrorDescription[0]);
						return;
					}

					MoveIn.Payment.CashTransaction = payTran.TransactionId;
				}

				// set these things here
				MoveIn.TransactionCart.Contract.WebAvailable = true;

				// check to see if there was a change to the rate
				if (Convert.ToDecimal(reservationBillingCtrl.doubleRate.Value) != MoveIn.TransactionCart.Contract.MonthlyRate)
				{
					// The rate box value is written to the field of the plan's billing period,
					// although the change test compares it with MonthlyRate for every period.
					// Example: a weekly plan with a monthly rate of 100 and 25 in the box sets
					// WeeklyRate to 25 and leaves MonthlyRate at 100.
					switch (MoveIn.TransactionCart.Contract.BillingPlan.BillingPeriod)
					{
						case EnumBillingPeriodTypes.Annual:
							MoveIn.TransactionCart.Contract.AnnualRate = Convert.ToDecimal(reservationBillingCtrl.doubleRate.Value);
							break;
						case EnumBillingPeriodTypes.Daily:
							MoveIn.TransactionCart.Contract.DailyRate = Convert.ToDecimal(reservationBillingCtrl.doubleRate.Value);
							break;
						case EnumBillingPeriodTypes.Hourly:
							MoveIn.TransactionCart.Contract.HourlyRate = Convert.ToDecimal(reservationBillingCtrl.doubleRate.Value);
							break;
						case EnumBillingPeriodTypes.Weekly:
							MoveIn.TransactionCart.Contract.WeeklyRate = Convert.ToDecimal(reservationBillingCtrl.doubleRate.Value);
							break;
						default:
							MoveIn.TransactionCart.Contract.MonthlyRate = Convert.ToDecimal(reservationBillingCtrl.doubleRate.Value);
							break;
					}
				}

				// process reservation
				Response_Reservation rr = App.estClient.ProcessReservation(MoveIn, (_contact == null ? EnumMoveInType.Reservation : EnumMoveInType.ConvertContact), App.RegistrationAuthorization);

				// Process the result
				if (rr.Success)
				{
					// From here on, the reservation exists on the server.
					contractSaved = true;

					// insert photos if there were any
					if (photoCtrl.Photos != null)
					{
						// Each photo is re-owned by the new contract. A failed upload shows its
						// error, but the loop and the finish continue.
						foreach (_BinaryObject bo in photoCtrl.Photos)
						{
							bo.OwnerId = rr.ContractId;
							Response_BinaryObject rbo = App.estClient.UpdateBinaryObject(bo, App.RegistrationAuthorization);
							if (!rbo.Success)
							{
								Mouse.OverrideCursor = null;
								App.MessageBoxShow(rbo.ErrorDescription[0]);
							}
						}
					}
					// insert fingireprints if there were any
					if (fingerprint.Fingerprints != null)
					{
						// Both the fingerprint image and its template are re-owned by the new
						// contract before upload.
						foreach (_Fingerprint fp in fingerprint.Fingerprints)
						{
							fp.Image.OwnerId = rr.ContractId;
							fp.Template.OwnerId = rr.ContractId;
							App.estClient.UpdateFingerprint(fp, App.RegistrationAuthorization);
						}
					}
					// if comments...
					if (notesCtrl.Comments != null && notesCtrl.Comments.Length > 0)
					{
						// Notes typed before saving had no contract id, so each one is pointed at
						// the new contract before the batch update.
						foreach (_Comment c in notesCtrl.Comments)
						{
							c.ContractId = rr.ContractId;
						}
						App.estClient.UpdateComments(notesCtrl.Comments, App.RegistrationAuthorization);
					}

					// receipt display
					if (rr.RespPayment != null && (rr.RespPayment.RecieptNoticeID != Guid.Empty || rr.ConfirmationId != Guid.Empty))
					{
						// Chosen when the payment response carries a receipt notice or a
						// confirmation. The next branch covers a confirmation with no payment
						// response. Example: a receipt only lists "Receipt"; both ids list
						// "Receipt" then "Confirmation".
						Mouse.OverrideCursor = null;

						// create receipt window
						ReceiptWindow rw = new ReceiptWindow() { DocList = new List<_DescriptionListItem>() };

						// add conf and receipt
						_DescriptionListItem di;
						if (rr.RespPayment.RecieptNoticeID != Guid.Empty)
						{
							di = new _DescriptionListItem() { Description = "Receipt", Identifier = rr.RespPayment.RecieptNoticeID };
							rw.DocList.Add(di);
						}
						if (rr.ConfirmationId != Guid.Empty)
						{
							di = new _DescriptionListItem() { Description = "Confirmation", Identifier = rr.ConfirmationId };
							rw.DocList.Add(di);
						}

						// set location;
						rw.Location = Location;

						// set entity from contract
						_Contract[] rrContract = App.estClient.GetContracts(rr.ContractId, true, false, App.RegistrationAuthorization);
						// The receipt shows the entity as saved on the server, when the contract
						// can be read back.
						if (rrContract != null && rrContract.Length > 0)
						{
							rw.Entity = rrContract[0].Entity;
						}

						// show
						rw.Owner = this;
						// Called from the UI thread, Dispatcher.Invoke runs the modal dialog
						// synchronously, so the code below waits for it to close.
						Application.Current.Dispatcher.Invoke(new Action(() =>
						{
							rw.ShowDialog();
						}));
						rrContract = null;
					}
					else if (rr.ConfirmationId != Guid.Empty)
					{
						// create receipt window
						ReceiptWindow rw = new ReceiptWindow() { DocList = new List<_DescriptionListItem>() };

						// add conf and receipt
						_DescriptionListItem di;
						// Always true here, because the enclosing else-if already tested the
						// confirmation id.
						if (rr.ConfirmationId != Guid.Empty)
						{
							di = new _DescriptionListItem() { Description = "Confirmation", Identifier = rr.ConfirmationId };
							rw.DocList.Add(di);
						}

						// set location;
						rw.Location = Location;

						// set entity from contract
						_Contract[] rrContract = App.estClient.GetContracts(rr.ContractId, true, false, App.RegistrationAuthorization);
						if (rrContract != null && rrContract.Length > 0)
						{
							rw.Entity = rrContract[0].Entity;
						}

						// show
						rw.Owner = this;
						Application.Current.Dispatcher.Invoke(new Action(() =>
						{
							rw.ShowDialog();
						}));
						rrContract = null;
					}
					// Restarting the owner's refresh timer and refreshing the unit list for the
					// new contract makes the main window show the reserved unit.
					Mouse.OverrideCursor = null;
					(this.Owner as MainWindow).StopRefreshTimer();
					(this.Owner as MainWindow).StartRefreshTimer();
					App.RefreshUnitList(new Guid[] { rr.ContractId });
					Close();
				}
				else
				{
					// The server rejected the reservation; its first error is shown and Finish is
					// allowed again.
					Mouse.OverrideCursor = null;
					buttons.EnableFinish = true;
					App.MessageBoxShow(rr.ErrorDescription[0]);
				}
			}
			catch (Exception x)
			{
				// An exception after contractSaved leaves Finish disabled, so the saved
				// reservation cannot be submitted again.
				if (!contractSaved) { buttons.EnableFinish = true; }
				Mouse.OverrideCursor = null;
				App.LogError(x);
			}
		}

		/// <summary>
		/// Builds a complete empty reservation graph, sets its defaults, and points each child
		/// editor at its part. It must run after InitializeComponent because it uses the named
		/// controls, and it is called once per window, so Calculated is subscribed only once.
		/// </summary>
		private void InitData()
		{
			MoveIn = new _CartContainer();
			MoveIn.TransactionCart = new _TransactionCart();
			MoveIn.TransactionCart.Contract = new _Contract();
			MoveIn.TransactionCart.Contract.Unit = new _Space();
			MoveIn.TransactionCart.Contract.Vehicle = new _VehicleInfo();

			// The constructor for an existing contact sets customerEdit.Entity first, so the
			// contract reuses that entity object.
			if (customerEdit.Entity == null)
				MoveIn.TransactionCart.Contract.Entity = new _Entity();
			else
				MoveIn.TransactionCart.Contract.Entity = customerEdit.Entity;

			// Rent falls due on day 1, and the first period is prorated.
			MoveIn.TransactionCart.Contract.PayOnDay = 1;
			MoveIn.TransactionCart.ChargeProrate = true;
			MoveIn.TransactionCart.Contract.MovedIn = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Local);

			//set billingplan to the facility reservaBion plan by default
			MoveIn.TransactionCart.Contract.BillingPlanId = (Application.Current.MainWindow as MainWindow).CurrentFacility.ReservationPlanId;
			// The editors bind to element 0, so exactly one employer and one alternate slot are
			// created.
			MoveIn.TransactionCart.Contract.Entity.Employer = new _Entity[1];
			MoveIn.TransactionCart.Contract.Entity.Employer[0] = new _Entity();
			MoveIn.TransactionCart.Contract.Alternates = new _Entity[1];
			MoveIn.TransactionCart.Contract.Alternates[0] = new _Entity();
			MoveIn.ShoppingCart = new _ShoppingCart();

			// Vehicle dates default to today; the parameterless constructor then replaces them
			// with its placeholder date.
			MoveIn.TransactionCart.Contract.Vehicle.InsuranceExpiration = DateTime.SpecifyKind(DateTime.Today, DateTimeKind.Local);
			MoveIn.TransactionCart.Contract.Vehicle.RegistrationExpiration = DateTime.SpecifyKind(DateTime.Today, DateTimeKind.Local);
			MoveIn.TransactionCart.Contract.Vehicle.TrailerLicenseExpiration = DateTime.SpecifyKind(DateTime.Today, DateTimeKind.Local);
			MoveIn.Payment = new _PaymentBucket();
			MoveIn.Payment.CheckPayment = new Check();
			MoveIn.Payment.CheckPayment.m_AccountType = AccountType.Checking;
			MoveIn.Payment.CreditCardPayment = new CreditCard();
			MoveIn.Payment.DebitCardPayment = new DebitCard();

			// to get around binding issues... i am sure that I shouldn't have to do any of this..
			customerEdit.Entity = MoveIn.TransactionCart.Contract.Entity;
			notesCtrl.Entity = MoveIn.TransactionCart.Contract.Entity;
			reservationBillingCtrl.MoveIn = MoveIn;
			alternateEdit.Entity = MoveIn.TransactionCart.Contract.Alternates[0];
			employeeEdit.Entity = MoveIn.TransactionCart.Contract.Entity.Employer[0];
			merchCtrl.ShoppingCart = MoveIn.ShoppingCart;

			vehicleEdit.Vehicle = MoveIn.TransactionCart.Contract.Vehicle;

			// set contract MoveInDate
			MoveIn.TransactionCart.Contract.MovedIn = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Local);

			// set contractId henceforth not changed by server
			MoveIn.TransactionCart.ContractId = MoveIn.Payment.ContractId = MoveIn.TransactionCart.Contract.ContractId = Guid.NewGuid();

			// Each completed calculation pushes the cart to the customer-facing display.
			reservationBillingCtrl.Calculated += new ReservationBilling.Calculated_EventHandler(ReservationBillingCtrl_Calculated);

			// this sets IsDirty = false, so we have to set it as true here
			// on the codebehind of ReservationBilling
			reservationBillingCtrl.IsDirty = true;
		}

		/// <summary>
		/// The window needs recalculation if any one of the three parts has changed.
		/// </summary>
		private bool IsDirtyNow()
		{
			return IsDirty || merchCtrl.IsDirty || reservationBillingCtrl.IsDirty;
		}

		/// <summary>
		/// The transaction cart takes the merchandise cart when focus leaves it, and a merchandise
		/// change marks the window dirty.
		/// </summary>
		private void merchCtrl_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
		{
			MoveIn.TransactionCart.Cart = merchCtrl.ShoppingCart;
			if (merchCtrl.IsDirty) IsDirty = true;
			UpdateCustomerWindow();
		}

		/// <summary>
		/// Leaving the billing tab through Next is refused while unsaved changes need a
		/// calculation.
		/// </summary>
		private void NextButton_Clicked(object sender, RoutedEventArgs e)
		{
			if (tabMain.SelectedItem == tabitemContract && IsDirtyNow())
			{
				// set handled
				e.Handled = true;

				App.MessageBoxShow("Please re-calculate before proceeding to the payment screen.");
			}
		}

		/// <summary>
		/// Called by the 250 ms timer. On the billing tab it first moves focus to the calculate
		/// button, so edits in focus-bound fields are committed, and it calculates only if focus
		/// actually arrived there. On the payment tab it moves the user back to billing instead.
		/// </summary>
		private void Recalculate()
		{
			try
			{
				if (IsDirtyNow())
				{
					if (tabMain.SelectedItem == tabitemContract && reservationBillingCtrl.IsVisible)
					{
						reservationBillingCtrl.buttonCalculate.Focus();
						if (reservationBillingCtrl.buttonCalculate.IsFocused)
						{
							reservationBillingCtrl.ReCalculate();
							// The billing flag after ReCalculate is copied into the window and
							// merchandise flags, so a successful calculation clears all three
							// together.
							IsDirty = merchCtrl.IsDirty = reservationBillingCtrl.IsDirty;
						}
					}
					else if (this.IsLoaded && tabMain.SelectedItem == moneyControl)
					{
						App.MessageBoxShow("You must go to the \"Move-Out Options\" tab before making a payment in order to recalculate the transaction items after making changes.",
							"Reminder", MessageBoxButton.OK, MessageBoxImage.Asterisk);
						tabMain.SelectedItem = tabitemContract;
						tabitemContract.BringIntoView();
					}
				}
			}
			catch (Exception x)
			{
				App.LogError(x);
			}
		}

		private void reservation_IsDirtyChanged(object sender, RoutedEventArgs e)
		{

		}

		/// <summary>
		/// Runs after each billing calculation.
		/// </summary>
		private void ReservationBillingCtrl_Calculated(object sender, RoutedEventArgs e)
		{
			UpdateCustomerWindow();
		}

		/// <summary>
		/// Any focus inside the billing control re-enables Finish.
		/// </summary>
		private void reservationBillingCtrl_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
		{
			buttons.EnableFinish = true;
		}

		/// <summary>
		/// Copies the selected unit and its size's standard rates into the contract and marks
		/// billing dirty. It also shows or hides the vehicle tab depending on whether the unit is a
		/// vehicle space.
		/// </summary>
		private void TabItem_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
		{
			if (unitSelector.SelectedUnit != null)
			{
				MoveIn.TransactionCart.Contract.Unit = unitSelector.SelectedUnit;
				MoveIn.TransactionCart.Contract.UnitId = unitSelector.SelectedUnit.UnitId;
				MoveIn.TransactionCart.Contract.MonthlyRate = MoveIn.TransactionCart.Contract.Unit.Size.StandardMonthlyRate;
				MoveIn.TransactionCart.Contract.DailyRate = MoveIn.TransactionCart.Contract.Unit.Size.StandardDailyRate;
				MoveIn.TransactionCart.Contract.HourlyRate = MoveIn.TransactionCart.Contract.Unit.Size.StandardHourlyRate;
				MoveIn.TransactionCart.Contract.WeeklyRate = MoveIn.TransactionCart.Contract.Unit.Size.StandardWeeklyRate;

				reservationBillingCtrl.IsDirty = true;
				vehicleEdit.Vehicle = MoveIn.TransactionCart.Contract.Vehicle;

				// hide vehicle editor iff not vehicle
				if (!MoveIn.TransactionCart.Contract.Unit.IsVehicle)
				{
					// The removed tab is kept so it can be re-inserted later.
					_tempVehicleTabItem = tabitemVehicleInfo;
					tabMain.Items.Remove(tabitemVehicleInfo);
				}
				else
				{
					// this is something of a hack.. normally should be ok
					if (_tempVehicleTabItem == null) _tempVehicleTabItem = tabitemVehicleInfo;
					// Inserted just after the Customer tab. Example: with Units at 0 and Customer
					// at 1, the vehicle tab goes back to index 2.
					if (!tabMain.Items.Contains(_tempVehicleTabItem))
						tabMain.Items.Insert(tabMain.Items.IndexOf(tabitemCustomer) + 1, _tempVehicleTabItem);
				}
				UpdateCustomerWindow();
			}
		}

		/// <summary>
		/// Takes the customer editor's entity as the contract entity.
		/// </summary>
		private void tabitemCustomer_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
		{
			MoveIn.TransactionCart.Contract.Entity = customerEdit.Entity;
			UpdateCustomerWindow();
		}

		/// <summary>
		/// OriginalSource filters out SelectionChanged events bubbling up from lists and combo
		/// boxes inside the tabs. The handler then syncs the unit and billing plan, checks the tab
		/// being left, and guards entry to the payment tab.
		/// </summary>
		private void tabMain_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (e.OriginalSource == tabMain)
			{
				// set billing calc button to being enabled at the current selection as we should be taking moving away from reservationbilling
				// control... if all other things are equal i.e. no dirtyness
				reservationBillingCtrl.IsDirty = false;

				// The contract unit follows the selector and becomes null when nothing is
				// selected.
				MoveIn.TransactionCart.Contract.Unit = unitSelector.SelectedUnit;
				if (MoveIn.TransactionCart.Contract.Unit != null)
				{
					// The billing plan is looked up on every tab change; a plan with an empty id
					// leaves the current plan in place.
					_DescriptionListItem billingplan = App.estClient.GetBillingPlanForUnitTypeByLocation(Location.LocationId, MoveIn.TransactionCart.Contract.Unit.UnitTypeId, App.RegistrationAuthorization);
					if (billingplan != null && billingplan.Identifier != Guid.Empty)
					{
						MoveIn.TransactionCart.Contract.BillingPlanId = billingplan.Identifier;
					}
					// Rates are reset to the size's standard rates only when the unit really
					// changed, so a manually typed rate survives tab changes that keep the same
					// unit.
					if (MoveIn.TransactionCart.Contract.UnitId != MoveIn.TransactionCart.Contract.Unit.UnitId)
					{
						MoveIn.TransactionCart.Contract.UnitId = MoveIn.TransactionCart.Contract.Unit.UnitId;
						MoveIn.TransactionCart.Contract.MonthlyRate = MoveIn.TransactionCart.Contract.Unit.Size.StandardMonthlyRate;
						MoveIn.TransactionCart.Contract.DailyRate = MoveIn.TransactionCart.Contract.Unit.Size.StandardDailyRate;
						MoveIn.TransactionCart.Contract.HourlyRate = MoveIn.TransactionCart.Contract.Unit.Size.StandardHourlyRate;
						MoveIn.TransactionCart.Contract.WeeklyRate = MoveIn.TransactionCart.Contract.Unit.Size.StandardWeeklyRate;
						reservationBillingCtrl.GetRateFromContract();
					}
				}

				// While a failed Customer check moves back to its tab, the tab being left is not
				// checked again, so two failing checks cannot send the selection back and forth.
				if (e.RemovedItems != null && e.RemovedItems.Count > 0 && !bRevertingTab)
				{
					// The customer must pass VerifyCustomerInfo before any other tab can be
					// reached.
					if ((TabItem)e.RemovedItems[0] == tabitemCustomer)
					{
						if (!VerifyCustomerInfo())
						{
							e.Handled = true;
							bRevertingTab = true;
							tabMain.SelectedItem = tabitemCustomer;
							bRevertingTab = false;
							return;
						}

						// The merchandise cart takes the customer's tax exemption, and taxes are
						// recalculated when it already has items.
						merchCtrl.ShoppingCart.IsTaxExempt = MoveIn.TransactionCart.Contract.Entity.IsTaxExempt;
						merchCtrl.ShoppingCart.TaxExemptId = MoveIn.TransactionCart.Contract.Entity.TaxIdNumber;

						if (merchCtrl.listCart.HasItems)
							merchCtrl.CalcTotals(); // init the taxes and subtotals

						// run dnr worker
						if (!string.IsNullOrEmpty(MoveIn.TransactionCart.Contract.Entity.LastName) &&
							_workerDNR != null && !_workerDNR.IsBusy)
						{
							// new runner object
							SearchObject so = new SearchObject();
							// A Do Not Rent search starts only with a last name and an idle
							// worker. It covers the contract lists of every facility in Locations.
							List<Guid> sl = new List<Guid>();
							foreach (_Location l in Locations) sl.Add(l.LocationId);
							so._locationList = sl.ToArray();
							so._entity = MoveIn.TransactionCart.Contract.Entity;
							// do worker
							_workerDNR.RunWorkerAsync(so);
						}
					}

					else if ((TabItem)e.RemovedItems[0] == tabitemUnits)
					{
						// Leaving the Units tab requires a selected unit, and confirmation if that
						// unit is dirty.
						if (!VerifyUnitSelection())
						{
							e.Handled = true;
							tabMain.SelectedItem = tabitemUnits;
							return;
						}
					}

					else if (e.RemovedItems[0] == tabitemContract && unitSelector.SelectedUnit != null)
					{
						// check for contract source
						if (MoveIn.TransactionCart.Contract.SourceId.Equals(Guid.Empty) && reservationBillingCtrl.comboSources.Items != null && reservationBillingCtrl.comboSources.Items.Count > 0)
						{
							// The same source and reason rules as in Finish, applied only when a
							// unit is selected.
							App.MessageBoxShow("The contact source is required.");
							tabMain.SelectedItem = tabitemContract;
							reservationBillingCtrl.comboSources.IsDropDownOpen = true;
							e.Handled = true;
							return;
						}
						// check for contract Reason
						if (MoveIn.TransactionCart.Contract.ReasonId.Equals(Guid.Empty) && reservationBillingCtrl.comboReasons.Items != null && reservationBillingCtrl.comboReasons.Items.Count > 0)
						{
							App.MessageBoxShow("Please select the reason for renting.");
							tabMain.SelectedItem = tabitemContract;
							reservationBillingCtrl.comboReasons.IsDropDownOpen = true;
							e.Handled = true;
							return;
						}
					}
					else if (e.RemovedItems[0] == tabitemMoney)
					{
						// Leaving the payment tab clears cash and check, and clears any card
						// option that has no approval code, so only completed card payments stay
						// selected.
						moneyControl.checkCash.IsChecked = false;
						moneyControl.checkCheck.IsChecked = false;

						//  some may be true, but payment data not entered.
						if (moneyControl.checkDebitCard.IsChecked.GetValueOrDefault() && string.IsNullOrEmpty(moneyControl.debitcardControl.textboxDebitApproval.Text))
						{
							moneyControl.checkDebitCard.IsChecked = false;
						}
						if (moneyControl.checkCreditCard.IsChecked.GetValueOrDefault() && string.IsNullOrEmpty(moneyControl.creditcardControl.textboxCCApproval.Text))
						{
							moneyControl.checkCreditCard.IsChecked = false;
						}
					}
				}
				// Entering the payment tab switches the customer display to its payment screen,
				// starting that display if it is not open.
				if (e.AddedItems != null && e.AddedItems.Count > 0 &&
					e.AddedItems[0] == tabitemMoney)
				{
					// switch customer window to transaction screen
					if (Settings.Default.CustomerWindowEnabled && Settings.Default.CustomerWindowTransactions)
					{
						CustomerWindow cw = App.FindCustomerWindow() as CustomerWindow;
						if (cw != null)
						{
							cw.SwitchContent(CustomerWindow.ScreenContent.Payment);
						}
						else
						{
							// start window
							App.StartCustomerWindow(CustomerWindow.ScreenContent.Payment);
							cw = App.FindCustomerWindow() as CustomerWindow;
						}
						if (cw != null)
						{
							((CustomerPaymentControl)cw.contentMain.Content).TransactionCart = MoveIn.TransactionCart;
						}
					}

					// Payment is not allowed on an uncalculated cart; the user is sent back to the
					// billing tab.
					if (IsDirtyNow())
					{
						App.MessageBoxShow("You must go to the \"Billing Details\" tab before making a payment in order to recalculate the transaction items after making changes.",
							"Reminder", MessageBoxButton.OK, MessageBoxImage.Asterisk);
						tabMain.SelectedItem = tabitemContract;
						tabitemContract.BringIntoView();
					}
				}
			}
		}

		/// <summary>
		/// 250 ms gives about four Recalculate calls per second while the window is open.
		/// </summary>
		private void TimerRecalcInit()
		{
			try
			{
				TimerRecalc = new DispatcherTimer();
				TimerRecalc.Interval = new TimeSpan(0, 0, 0, 0, 250);
				TimerRecalc.Tick += new EventHandler(TimerRecalcTick);
				TimerRecalc.Start();
			}
			catch (Exception x)
			{
				App.LogError(x);
			}
		}
		private void TimerRecalcTick(object sender, EventArgs e)
		{
			Recalculate();
		}

		/// <summary>
		/// The customer display is updated only while it shows the transaction screen; the binding
		/// refresh makes the customer name follow the edited entity.
		/// </summary>
		private void UpdateCustomerWindow()
		{
			if (Settings.Default.CustomerWindowEnabled && Settings.Default.CustomerWindowTransactions)
			{
				// send to customer window.
				CustomerWindow cw = App.FindCustomerWindow() as CustomerWindow;
				if (cw != null && cw.CurrentContent == CustomerWindow.ScreenContent.Transactions)
				{
					((CustomerTransactionControl)cw.contentMain.Content).TransactionCart = MoveIn.TransactionCart;
					((CustomerTransactionControl)cw.contentMain.Content).textCustomerName.GetBindingExpression(TextBlock.TextProperty).UpdateTarget();
				}
			}
		}
		/// <summary>
		/// An email address is optional but must be valid when given. Business customers need a
		/// business name; everyone else needs a last name.
		/// </summary>
		private bool VerifyCustomerInfo()
		{
			if (!string.IsNullOrEmpty(customerEdit.textboxEmail.Text) && !App.IsEmailValid(customerEdit.textboxEmail.Text))
			{
				App.MessageBoxShow("Please input a valid email address.", FindResource("ApplicationTitle").ToString());
				customerEdit.textboxEmail.Focus();
				return false;
			}
			if (customerEdit.Entity.IsBusiness)
			{
				if (string.IsNullOrEmpty(customerEdit.Entity.BusinessName))
				{
					App.MessageBoxShow("Business customers must have a business name.", FindResource("ApplicationTitle").ToString());
					customerEdit.textboxBusiness.Focus();
					return false;
				}
			}
			else
			{
				// The last-name box is pushed into the entity first, so a name typed just before
				// leaving the tab is checked.
				customerEdit.textLast.GetBindingExpression(TextBox.TextProperty).UpdateSource();
				if (string.IsNullOrEmpty(customerEdit.Entity.LastName))
				{
					App.MessageBoxShow("Last name is required for non-business customers.", FindResource("ApplicationTitle").ToString());
					customerEdit.textLast.Focus();
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// Returns false when no unit is selected. A dirty unit needs a Yes, with No as the
		/// default; only a unit that is not dirty gets its billing plan looked up here.
		/// </summary>
		private bool VerifyUnitSelection()
		{
			if (unitSelector.SelectedUnit == null)
			{
				App.MessageBoxShow("Please select a unit.", FindResource("ApplicationTitle").ToString());
				return false;
			}
			if (unitSelector.SelectedUnit.Condition == EnumUnitConditions.Dirty)
			{
				return App.MessageBoxShow("The unit you have selected is dirty. Continue?", FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes;
			}
			else
			{
				_DescriptionListItem billingplan = App.estClient.GetBillingPlanForUnitTypeByLocation(Location.LocationId, unitSelector.SelectedUnit.UnitTypeId, App.RegistrationAuthorization);
				if (billingplan != null && billingplan.Identifier != Guid.Empty)
				{
					MoveIn.TransactionCart.Contract.BillingPlanId = billingplan.Identifier;
				}
				return true;
			}
		}

		/// <summary>
		/// Cancels the close while a processed card awaits Finish or while a worker is busy.
		/// Otherwise it checks the configured card device, detaches and disposes the workers,
		/// resets the customer display, and uninitialises the child editors.
		/// </summary>
		private void Window_Closing(object sender, CancelEventArgs e)
		{
			// Prevent closing if the transaction has not completed for a processed credit card.
			if (moneyControl.creditcardControl.IsCreditCardProcessed && buttons.EnableFinish)
			{
				// Finish is still enabled, so the charged card has not yet been recorded against a
				// reservation.
				App.MessageBoxShow("A credit card has been processed. You must click the 'Finish' button to finalize the payment.");
				e.Cancel = true;
				return;
			}

			//check for cayan connected device with correct info 
			if (MoveIn.TransactionCart.Location.ProcessorType == EnumProcessorTypes.Cayan && Settings.Default.HasCayan)
			{
				// All four processor settings are needed to reach the device; when any is empty,
				// this logs and returns without setting e.Cancel.
				if (String.IsNullOrEmpty(MoveIn.TransactionCart.Location.ProcessorCustomerId) || String.IsNullOrEmpty(MoveIn.TransactionCart.Location.PPIToken) || String.IsNullOrEmpty(MoveIn.TransactionCart.Location.ProcessorPassword) || String.IsNullOrEmpty(MoveIn.TransactionCart.Location.ProcessorDeviceID))
				{
					App.LogError("Device setup not complete for Cayan. Check facility options.", true);
					return;
				}
				//verify device is communicating
				//instantiate
				var cayan = new Velsatro.Financial.Processing.Cayan();
				cayan.SetAuthenticationData(MoveIn.TransactionCart.Location.ProcessorCustomerId, MoveIn.TransactionCart.Location.PPIToken, MoveIn.TransactionCart.Location.ProcessorPassword);
				cayan.DeviceIpAddress = MoveIn.TransactionCart.Location.ProcessorDeviceID;
				//check connectivity
				System.Net.NetworkInformation.Ping pingSender = new System.Net.NetworkInformation.Ping();
				// Ping options for a reachability test of the device address, with fragmentation
				// disabled.
				System.Net.NetworkInformation.PingOptions options = new System.Net.NetworkInformation.PingOptions();
				options.DontFragment = true;
				string data = "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";
				byte[] buffer = Encoding.ASCII.GetBytes(data);
				// The ping timeout is 120 milliseconds.
				int timeout = 120;
				// ProcessorDeviceID is used as the address to ping and as the device IP.
				if (pingSender.Send(MoveIn.TransactionCart.Location.ProcessorDeviceID, timeout, buffer, options).Status != System.Net.NetworkInformation.IPStatus.Success)
				{
					App.LogError("The Cayan device IP address is not correct or active. Please check the device or contact Technical Support.", true);
					return;
				}
				//check status via cayan
				cayan.SendStatusCheck();
				// The device must report Online before the cancel request is sent to it.
				if (cayan.ResponseStatusCheck != Velsatro.Financial.Processing.Cayan.Enum_ResponseStatusCheck.Online)
				{
					App.LogError("The Cayan device is not online or active. Please check the device or contact Technical Support.", true);
					return;
				}
				//send cancel 
				cayan.SendCancelRequest();
			}

			// disposing
			if (_worker != null)
			{
				// A busy worker blocks the close, and the user has to close again later.
				if (_worker.IsBusy)
				{
					e.Cancel = true;
					return;
				}
				// Handlers are detached before Dispose, so a late completion cannot touch the
				// closing window.
				_worker.DoWork -= _worker_DoWork;
				_worker.RunWorkerCompleted -= _worker_RunWorkerCompleted;
				_worker.Dispose();
				_worker = null;
			}

			if (_workerDNR != null)
			{
				if (_workerDNR.IsBusy)
				{
					e.Cancel = true;
					return;
				}
				_workerDNR.DoWork -= _workerDNR_DoWork;
				_workerDNR.RunWorkerCompleted -= _workerDNR_RunWorkerCompleted;
				_workerDNR.Dispose();
				_workerDNR = null;
			}

			if (Settings.Default.CustomerWindowEnabled && Settings.Default.CustomerWindowTransactions)
			{
				CustomerWindow cw = App.FindCustomerWindow() as CustomerWindow;
				// switch to image marquee
				if (cw != null)
				{
					cw.SwitchContent(CustomerWindow.ScreenContent.ImageMarquee);
				}
			}

			// Each child editor gets UnInit as the window closes.
			customerEdit.UnInit();
			alternateEdit.UnInit();
			employeeEdit.UnInit();
			moneyControl.UnInit();
			merchCtrl.UnInit();

			// aiw exists only after Window_Loaded has run.
			aiw.PostPageView();

			//Give the controlling window focus as a courtesy.
			Application.Current.MainWindow.Focus();
		}

		/// <summary>
		/// Needs Owner to be set, because the icon is copied from it. It chooses the first tab,
		/// resolves Location, and starts the data worker. It also prepares the DNR worker and the
		/// facility list, sets up the customer display and starts the recalc timer.
		/// </summary>
		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			// set the icon so double clicking the start taskbar isn't the default winform icon
			this.Icon = this.Owner.Icon;

			// as well as the filter
			unitSelector.bFilterUnitStatus = true;

			// The unit selector gets the Units and Sizes set by the caller.
			unitSelector.Spaces = Units;
			unitSelector.Sizes = Sizes;
			try
			{
				// A pre-selected unit skips straight to the Customer tab; without one, or when the
				// plan lookup fails, the Units tab opens.
				if (MoveIn.TransactionCart.Contract.Unit != null)
				{
					_DescriptionListItem billingplan = App.estClient.GetBillingPlanForUnitTypeByLocation(Location.LocationId, MoveIn.TransactionCart.Contract.Unit.UnitTypeId, App.RegistrationAuthorization);
					if (billingplan != null && billingplan.Identifier != Guid.Empty)
					{
						MoveIn.TransactionCart.Contract.BillingPlanId = billingplan.Identifier;
					}
					tabMain.SelectedItem = tabitemCustomer;
				}
				else
				{
					tabMain.SelectedItem = tabitemUnits;
				}
			}
			catch
			{
				tabMain.SelectedItem = tabitemUnits;
			}
			// With no Location supplied, the current facility is fetched and its id kept for the
			// data worker.
			if (Location == null)
			{
				if (Location != null && (Location.Processors == null || Location.Processors.Length == 0))
				{
					if (Location.ProcessorType != EnumProcessorTypes.NoProcessor) //if current-location doesn't have processor info, we have to look deeper
						Location.Processors = new _Processor[] { App.GetProcessorFromLocation(Location) };
				}
				_Location[] locs = App.estClient.GetLocations(new Guid[] { Settings.Default.CurrentFacility }, true, false, EnumLocationTypes.Facility, App.RegistrationAuthorization);
				if (locs != null)
				{
					if (locs.Length > 0)
					{
						Location = locs[0];
						_locationId = Location.LocationId;
					}
					locs = null;
				}
			}
			else
			{
				_locationId = Location.LocationId;
			}
			// The billing control and the cart share the resolved Location.
			reservationBillingCtrl.Location = Location;
			MoveIn.TransactionCart.Location = Location;

			// application insights
			aiw = new ApplicationInsightWindow("Reservation");

			// start the data retrieval worker.
			_worker = new BackgroundWorker();
			// Started before the DNR worker exists; its completed handler fills the billing lists.
			_worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
			_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
			_worker.RunWorkerAsync();

			// start worker for do not rent checks
			_workerDNR = new BackgroundWorker();
			_workerDNR.DoWork += new DoWorkEventHandler(_workerDNR_DoWork);
			_workerDNR.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_workerDNR_RunWorkerCompleted);
			// Needed for CancelAsync in FinishButton_Clicked. The worker is only prepared here and
			// is run from tabMain_SelectionChanged.
			_workerDNR.WorkerSupportsCancellation = true;
			// Guid.Empty asks for the facility locations used by DNR searches and by
			// DoNotRentWindow.
			Locations = App.estClient.GetLocations(new Guid[] { Guid.Empty }, true, false, EnumLocationTypes.Facility, App.RegistrationAuthorization);

			bCloseSilent = false;

			// switch customer window to transaction screen
			if (Settings.Default.CustomerWindowEnabled && Settings.Default.CustomerWindowTransactions)
			{
				// Shows the transaction screen on the customer display, starting the display if
				// needed, and binds it to the billing control's cart.
				CustomerWindow cw = App.FindCustomerWindow() as CustomerWindow;
				if (cw != null)
				{
					cw.SwitchContent(CustomerWindow.ScreenContent.Transactions);
				}
				else
				{
					// start window
					App.StartCustomerWindow(CustomerWindow.ScreenContent.Transactions);
					cw = App.FindCustomerWindow() as CustomerWindow;
				}
				if (cw != null)
				{
					((CustomerTransactionControl)cw.contentMain.Content).TransactionCart = reservationBillingCtrl.MoveIn.TransactionCart;
				}
			}

			// hide extra tabs for one specific company
			if (App.RegistrationAuthorization.CompanyId == Guid.Parse("0d1634f5-1e27-497e-ad2e-d4fcee728039"))
			{
				// For the one company id matched above, six optional tabs are collapsed.
				tabitemVehicleInfo.Visibility = Visibility.Collapsed;
				tabitemPhotos.Visibility = Visibility.Collapsed;
				tabitemFingerprint.Visibility = Visibility.Collapsed;
				tabitemAlternate.Visibility = Visibility.Collapsed;
				tabitemEmployer.Visibility = Visibility.Collapsed;
				tabitemMerchandise.Visibility = Visibility.Collapsed;
			}

			// init recalculate timer
			TimerRecalcInit();
		}
		#endregion
		/// <summary>
		/// dnr search object
		/// </summary>
		public class SearchObject
		{
			/// <summary>
			/// _contractListItems starts null and collects the merged Do Not Rent matches; _entity
			/// supplies the last name and phone numbers; _locationList limits the search to those
			/// locations.
			/// </summary>
			public _ContractListItem[] _contractListItems { get; set; }
			public _Entity _entity { get; set; }
			public Guid[] _locationList { get; set; }
		}
	}
}
