/*
 * Shows the contacts of the current facility, loads them off the UI thread, and lets the user
 * filter, sort, edit, create, comment on, text, move in or reserve them. GetContacts starts a
 * reused BackgroundWorker. _worker_DoWork calls the EST service into private staging fields, and
 * on the first run it also loads the outcome, source, reason, category and unit-type lookup lists.
 * _worker_RunWorkerCompleted copies the staged values into the bound dependency properties on the
 * UI thread, clears them and re-sorts. A request made while a fetch is running is queued through
 * _refetchPending. IsDirty makes the owning MainWindow refresh its quick list when this window
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System.ComponentModel;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
	public partial class ContactList : Window
	{
		#region Fields and Properties

		/// <summary>
		/// Bound lists and flags. They are assigned only from _worker_RunWorkerCompleted or by
		/// bindings, so they are only written on the UI thread.
		/// </summary>
		public static DependencyProperty CategoriesProperty = DependencyProperty.Register("Categories", typeof(_DescriptionListItem[]), typeof(ContactList));
        /// <summary>
        /// Per-item routed commands. Their Executed handlers below act only when OriginalSource is
        /// exactly a ListBoxItem, and they read the contact from its Content.
        /// </summary>
        public static RoutedCommand AddCommentCommand = new RoutedCommand();
        public static RoutedCommand EditCommand = new RoutedCommand();
        public static DependencyProperty ContactOutcomesProperty = DependencyProperty.Register("ContactOutcomes", typeof(_ContactOutcome[]), typeof(ContactList));
        public static RoutedCommand MoveInCommand = new RoutedCommand();
        public static RoutedCommand ReservationCommand = new RoutedCommand();
		public static DependencyProperty ReasonsProperty = DependencyProperty.Register("Reasons", typeof(_DescriptionListItem[]), typeof(ContactList));
        /// <summary>
        /// CollectionViewSource_MainFilter reads these dependency properties, while the worker
        /// reads the private _showConverted/_showLost fields instead.
        /// </summary>
        public static DependencyProperty ShowConvertedProperty = DependencyProperty.Register("ShowConverted", typeof(bool), typeof(ContactList));
        public static DependencyProperty ShowLostProperty = DependencyProperty.Register("ShowLost", typeof(bool), typeof(ContactList));
        public static DependencyProperty SortableContactsProperty = DependencyProperty.Register("SortableContacts", typeof(SortableContact[]), typeof(ContactList));
        public static RoutedCommand SendTextCommand = new RoutedCommand();
		public static DependencyProperty SourcesProperty = DependencyProperty.Register("Sources", typeof(_DescriptionListItem[]), typeof(ContactList));
		public static DependencyProperty UnitTypesProperty = DependencyProperty.Register("UnitTypes", typeof(_DescriptionListItem[]), typeof(ContactList));

		#endregion

		#region Properties

		public _DescriptionListItem[] Categories
		{
			get { return (_DescriptionListItem[])GetValue(CategoriesProperty); }
			set { SetValue(CategoriesProperty, value); }
		}

		public _ContactOutcome[] ContactOutcomes
		{
			get { return (_ContactOutcome[])GetValue(ContactOutcomesProperty); }
			set { SetValue(ContactOutcomesProperty, value); }
		}

		public _DescriptionListItem[] Reasons
		{
			get { return (_DescriptionListItem[])GetValue(ReasonsProperty); }
			set { SetValue(ReasonsProperty, value); }
		}

		public bool ShowConverted
		{
			get { return (bool)GetValue(ShowConvertedProperty); }
			set { SetValue(ShowConvertedProperty, value); }
		}

		public bool ShowLost
		{
			get { return (bool)GetValue(ShowLostProperty); }
			set { SetValue(ShowLostProperty, value); }
		}

		public SortableContact[] SortableContacts
		{
			get { return (SortableContact[])GetValue(SortableContactsProperty); }
			set { SetValue(SortableContactsProperty, value); }
		}

		public _DescriptionListItem[] Sources
		{
			get { return (_DescriptionListItem[])GetValue(SourcesProperty); }
			set { SetValue(SourcesProperty, value); }
		}

		public _DescriptionListItem[] UnitTypes
		{
			get { return (_DescriptionListItem[])GetValue(UnitTypesProperty); }
			set { SetValue(UnitTypesProperty, value); }
		}


		#endregion

		#region Global Variables


		/// <summary>
		/// Location is passed to SendTextMessageWindow and sizes to ContactsWindow as Sizes;
		/// neither is assigned in this class.
		/// </summary>
		public _Location Location;

		public _Size[] sizes;
		/// <summary>
		/// Staging fields written on the worker thread. Each is handed to its dependency property
		/// and then nulled in _worker_RunWorkerCompleted, so a later run that loads no lookups
		/// leaves the bound lists as they were.
		/// </summary>
		private _ContactOutcome[] _outcomes;
		private bool _showConverted;
		private bool _showLost;
		private _DescriptionListItem[] _sources;
		private _DescriptionListItem[] _reasons;
		private _DescriptionListItem[] _categories;
		private _DescriptionListItem[] _unitTypes;
		private BackgroundWorker _worker;
		/// <summary>
		/// Set when GetContacts is called while the worker is busy. Many such calls still queue
		/// only one extra fetch.
		/// </summary>
		private bool _refetchPending;

		#endregion

		#region Constructors
		/// <summary>
		/// Default constructor
		/// </summary>
		public ContactList()
		{
			this.InitializeComponent();

			// IsFirstPull starts true so that the first worker run also loads the lookup lists.
			this._showConverted = this._showLost = this.IsDirty = false;
			this.IsFirstPull = true;

			// TemplateRequestedOnContactList picks the item template from the current sort choice.
			this.listContacts.AddHandler(RoutedDataTemplateSelector.TemplateRequestedEvent, new TemplateRequestedEventHandler(this.TemplateRequestedOnContactList));

			// default sort by last name
			if (Properties.Settings.Default.ContactSortSize)
			{
				// Restores the saved sort choice, giving Size priority over First and using Last
				// as the fallback. The settings are normalised so at most one flag stays true.
				this.radioFirst.IsChecked = false;
				this.radioLast.IsChecked = false;
				this.radioSize.IsChecked = true;
				Properties.Settings.Default.ContactSortLast = false;
				Properties.Settings.Default.ContactSortFirst = false;
			}
			else if (Properties.Settings.Default.ContactSortFirst)
			{
				this.radioFirst.IsChecked = true;
				this.radioLast.IsChecked = false;
				this.radioSize.IsChecked = false;
				Properties.Settings.Default.ContactSortLast = false;
				Properties.Settings.Default.ContactSortSize = false;
			}
			else
			{
				this.radioFirst.IsChecked = false;
				this.radioLast.IsChecked = true;
				this.radioSize.IsChecked = false;
				Properties.Settings.Default.ContactSortLast = true;
				Properties.Settings.Default.ContactSortFirst = false;
				Properties.Settings.Default.ContactSortSize = false;
			}
		}

		#endregion

		#region Get/Set Logic

		/// <summary>
		/// Raw service result, written on the worker thread and used only to build sortedContacts.
		/// </summary>
		private _Contact[] contacts;
		private bool IsDirty;
		/// <summary>
		/// Cleared inside DoWork before the lookup calls, so the lookups are attempted once per
		/// window even if one of them throws.
		/// </summary>
		private bool IsFirstPull;
		private SortableContact[] sortedContacts;


		#endregion
		#region Data

		/// <summary>
		/// Runs on a thread-pool thread and touches no UI. History (lost or converted contacts) is
		/// requested whenever either box is checked. If the contact call throws, sortedContacts
		/// stays null, so the completed handler empties the list.
		/// </summary>
		private void _worker_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				contacts = App.estClient.GetContactsByLocation(new Guid[] { Properties.Settings.Default.CurrentFacility }, true, this._showLost || this._showConverted, App.RegistrationAuthorization);

				List<SortableContact> scont = new List<SortableContact>();

				// A null service result gives an empty array rather than null.
				if (contacts != null)
					foreach (var c in contacts)
						scont.Add(new SortableContact(c));

				this.sortedContacts = scont.ToArray();

				if (this.IsFirstPull)
				{
					this.IsFirstPull = false;
					this._outcomes = App.estClient.GetContactOutcomes(true, false, App.RegistrationAuthorization);
					this._sources = App.estClient.GetContractSourceListFor(new Guid[] { Properties.Settings.Default.CurrentFacility }, EnumMarketType.Source, App.RegistrationAuthorization);
					this._reasons = App.estClient.GetContractSourceListFor(new Guid[] { Properties.Settings.Default.CurrentFacility }, EnumMarketType.Reason, App.RegistrationAuthorization);
					this._categories = App.estClient.GetContractSourceListFor(new Guid[] { Properties.Settings.Default.CurrentFacility }, EnumMarketType.Category, App.RegistrationAuthorization);
					this._unitTypes = App.estClient.GetUnitTypesFor(new Guid[] { Properties.Settings.Default.CurrentFacility }, App.RegistrationAuthorization);
				}
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Runs on the UI thread once DoWork has finished, including when it only logged an
		/// exception.
		/// </summary>
		private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			this.SortableContacts = this.sortedContacts;
			this.sortedContacts = null;

			if (this._outcomes != null)
			{
				this.ContactOutcomes = this._outcomes;
				this._outcomes = null;
			}

			if (this._sources != null)
			{
				this.Sources = this._sources;
				this._sources = null;
			}

			if (this._reasons != null)
			{
				this.Reasons = this._reasons;
				this._reasons = null;
			}

			if (this._categories != null)
			{
				this.Categories = this._categories;
				this._categories = null;
			}

			if (this._unitTypes != null)
			{
				this.UnitTypes = this._unitTypes;
				this._unitTypes = null;
			}

			// Sort descriptions are reapplied after the list data is replaced.
			this.UpdateSortDescriptions();
			// Pairs with the no-argument WaitCursorChange call in GetContacts.
			App.WaitCursorChange(true);

			// A fetch requested while this one was running is started now.
			if (this._refetchPending)
			{
				this._refetchPending = false;
				this.GetContacts();
			}
		}
		#endregion
		#region Events

		private void AddComment(object sender, ExecutedRoutedEventArgs e)
		{
			if (e.OriginalSource == null || e.OriginalSource.GetType() != typeof(ListBoxItem))
				return;

			// Opens the comment dialog modally for the contact behind the clicked item.
			AddComment ac = new AddComment()
			{
				Owner = this,
				Contact = ((SortableContact)((ListBoxItem)e.OriginalSource).Content).Contact
			};

			// Invoke from the UI thread runs the dialog synchronously, so the method returns only
			// after the dialog closes.
			Application.Current.Dispatcher.Invoke(new Action(() => ac.ShowDialog()));
		}

		private void buttonCancel_Click(object sender, RoutedEventArgs e)
		{
			// The sort choice is saved only on this path; closing through the window frame does
			// not call SaveSortSettings.
			this.SaveSortSettings();
			this.Close();
		}

		private void buttonClear_Click(object sender, RoutedEventArgs e)
		{
			this.textboxSearchContract.Text = string.Empty;
		}

		private void buttonEdit_Click(object sender, RoutedEventArgs e)
		{
			// Opens the selected existing contact in the editor.
			this.EditContact(((SortableContact)this.listContacts.SelectedItem).Contact, false);
		}

		private void buttonMoveIn_Click(object sender, RoutedEventArgs e)
		{
			((MainWindow)Owner).MoveInFromContact((this.listContacts.SelectedItem as SortableContact).Contact);
			// The contact is handed to the owning MainWindow first, then this list closes.
			this.Close();
		}

		private void buttonNew_Click(object sender, RoutedEventArgs e)
		{
			// Template for a new contact with one primary phone and one primary address, an empty
			// size, a start of now, an expiry one month out and a follow-up of today at midnight.
			_Contact contact = new _Contact()
			{
				LocationId = Properties.Settings.Default.CurrentFacility,
				Status = EnumContactStatus.Open,
				Contact = new _Entity()
				{
					Phones = new _PhoneNumber[1]
				}
			};

			contact.Contact.Phones[0] = new _PhoneNumber()
			{
				Type = EnumPhoneTypes.Primary
			};

			contact.Contact.Addresses = new _Address[1];
			contact.Contact.Addresses[0] = new _Address()
			{
				Type = EnumAddressTypes.Primary
			};

			contact.Size = new _Size();
			contact.Beginning = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Local);
			contact.Expires = DateTime.SpecifyKind(DateTime.Now.AddMonths(1), DateTimeKind.Local);
			contact.Appointment = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Local);
			contact.FollowUp = DateTime.SpecifyKind(DateTime.Today, DateTimeKind.Local);
			contact.HasAppointment = false;
			contact.Outcome = new _ContactOutcome() { };

            // The default contact type comes from settings. An unparsable value falls back to
            // WalkIn, and an empty setting leaves the type unset.
            if (!string.IsNullOrEmpty(Properties.Settings.Default.ContactType))
            {
                try
                {
                    contact.Type = (EnumContactTypes)Enum.Parse(typeof(EnumContactTypes), Properties.Settings.Default.ContactType);
                }
                catch
                {
                    contact.Type = EnumContactTypes.WalkIn;
                }
            }
					

			this.EditContact(contact, true);
			// Set even if the editor is cancelled, so the owner's quick list is refreshed on
			// close.
			this.IsDirty = true;
		}

		private void buttonReservation_Click(object sender, RoutedEventArgs e)
		{
			((MainWindow)Owner).ReserveFromContact((this.listContacts.SelectedItem as SortableContact).Contact);
			this.Close();
		}

		private void buttonSendText_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// The button's Tag carries the contact, so a missing or different Tag does
				// nothing.
				var c = ((Button)sender).Tag as _Contact;

				if (c != null)
					this.SendTextToContact(c);
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Cancelled contacts are always hidden, and converted or lost ones only show when their
		/// flag is set. The search then matches, case-insensitively, the business name for
		/// businesses or the last or first name otherwise, then any phone number, then the email.
		/// For example, "55" accepts a contact whose name lacks it but whose phone is "555-1234".
		/// Any exception accepts the item.
		/// </summary>
		private void CollectionViewSource_MainFilter(object sender, FilterEventArgs e)
		{
			try
			{
				var c = (e.Item as SortableContact).Contact;

				switch (c.Status)
				{
					case EnumContactStatus.Canceled:
						e.Accepted = false;
						return;
					case EnumContactStatus.Converted:
						{
							if (!this.ShowConverted)
							{
								e.Accepted = false;
								return;
							}
						}
						break;
					case EnumContactStatus.Lost:
						{
							if (!this.ShowLost)
							{
								e.Accepted = false;
								return;
							}
						}
						break;
				}

				// Only the emptiness check is trimmed; matching uses the raw text, so " smith"
				// with a leading space must match including the space.
				if (this.textboxSearchContract.Text.Trim().Length > 0)
				{
					if (c.Contact.IsBusiness)
						e.Accepted = c.Contact.BusinessName.ToUpper().Contains(this.textboxSearchContract.Text.ToUpper());
					else if (c.Contact.LastName.ToUpper().Contains(this.textboxSearchContract.Text.ToUpper()) ||
						c.Contact.FirstName.ToUpper().Contains(this.textboxSearchContract.Text.ToUpper()))
						e.Accepted = true;
					else
						e.Accepted = false;

					if (!e.Accepted)
						if (c.Contact.Phones != null && c.Contact.Phones.Length > 0)
							foreach (var p in c.Contact.Phones)
								if (p.Number.ToUpper().Contains(this.textboxSearchContract.Text.ToUpper()))
								{
									e.Accepted = true;
									break;
								}

					if (!e.Accepted)
						if (!string.IsNullOrEmpty(c.Contact.Email) && c.Contact.Email.ToUpper().Contains(this.textboxSearchContract.Text.ToUpper()))
							e.Accepted = true;
				}
				else
					e.Accepted = true;
			}
			catch
			{
				e.Accepted = true;
			}
		}

		private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			// The command parameter must be a Guid string, and the command is enabled only when
			// the user has access to that Guid.
			e.CanExecute = App.IsUserAllowedAccess(new Guid(e.Parameter.ToString()));
		}

		private void contactListWindow_Closing(object sender, CancelEventArgs e)
		{
			// Closing is refused while a fetch runs, so the completed handler never runs against a
			// closed window and the user must close again. After that the handlers are detached
			// and the worker disposed.
			if (this._worker != null)
			{
				if (this._worker.IsBusy)
				{
					e.Cancel = true;
					return;
				}
				else
				{
					this._worker.DoWork -= _worker_DoWork;
					this._worker.RunWorkerCompleted -= _worker_RunWorkerCompleted;
					this._worker.Dispose();
					this._worker = null;
				}
			}

			if (this.IsDirty)
				((MainWindow)Owner).UpdateQuickListData();

			System.Windows.Application.Current.MainWindow.Focus();
		}

		private void contactListWindow_Loaded(object sender, RoutedEventArgs e)
		{
			// The icon is copied from the owner, so an Owner must be set before the window loads.
			this.Icon = this.Owner.Icon;
			this.GetContacts();
		}

		private void Edit(object sender, ExecutedRoutedEventArgs e)
		{
			if (e.OriginalSource == null || e.OriginalSource.GetType() != typeof(ListBoxItem))
				return;
			this.EditContact(((SortableContact)((ListBoxItem)e.OriginalSource).Content).Contact, false);
		}

		/// <summary>
		/// Makes sure the contact has at least one address and phone so the editor has something to
		/// bind. It passes the shared lookup lists to ContactsWindow and, only when the dialog
		/// result is true, marks the list dirty and refetches.
		/// </summary>
		private void EditContact(_Contact cont, bool bNewContact)
		{
			try
			{
				// make sure we have an address that can be edited
				if (cont.Contact.Addresses == null ||
					cont.Contact.Addresses.Length == 0)
				{
					cont.Contact.Addresses = new _Address[1];
					cont.Contact.Addresses[0] = new _Address()
					{
						Type = EnumAddressTypes.Primary
					};
				}

				if (cont.Contact.Phones == null || cont.Contact.Phones.Length == 0)
				{
					_PhoneNumber phone = new _PhoneNumber()
					{
						Type = EnumPhoneTypes.Primary
					};
                    
					cont.Contact.Phones = new _PhoneNumber[] { phone };
                    
				}

				ContactsWindow cw = new ContactsWindow()
				{
					Owner = this,
					Contact = cont,
					Outcomes = this.ContactOutcomes,
					Sources = this.Sources,
					UnitTypes = this.UnitTypes,
					Reasons = this.Reasons,
					Categories = this.Categories,
					Sizes = this.sizes
				};

				cw.contactDetail.IsNewContact = bNewContact;

				Application.Current.Dispatcher.Invoke(new Action(() => cw.ShowDialog()));

				// A null DialogResult converts to false, the same as a cancel.
				if (Convert.ToBoolean(cw.DialogResult))
				{
					this.IsDirty = true;
					this.GetContacts();
				}
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		/// <summary>
		/// If a fetch is already running, the request is only flagged and replayed from the
		/// completed handler. Otherwise the worker is created once, its handlers are attached once,
		/// and it is reused for later fetches.
		/// </summary>
		private void GetContacts()
		{
			if (this._worker != null && this._worker.IsBusy)
			{
				this._refetchPending = true;
				return;
			}

			App.WaitCursorChange();

			if (this._worker == null)
			{
				this._worker = new BackgroundWorker();

				if (this._worker != null)
				{
					this._worker.DoWork += _worker_DoWork;
					this._worker.RunWorkerCompleted += _worker_RunWorkerCompleted;
				}
			}

			if (this._worker != null)
				this._worker.RunWorkerAsync();
		}

		private void listContacts_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			// Edits only when the element under the mouse lies inside the selected item's
			// container, so double-clicking a scrollbar or empty area does nothing. A null
			// container, such as for a virtualised item, also skips the edit.
			if (this.listContacts.SelectedItem == null)
				return;

			var clickedElement = (UIElement)e.MouseDevice.DirectlyOver;

			if (this.listContacts.ItemContainerGenerator.ContainerFromIndex(this.listContacts.SelectedIndex) != null &&
				clickedElement.IsDescendantOf((ListBoxItem)this.listContacts.ItemContainerGenerator.ContainerFromIndex(this.listContacts.SelectedIndex)))
				this.EditContact(((SortableContact)this.listContacts.SelectedItem).Contact, false);
		}

		private void MoveIn(object sender, ExecutedRoutedEventArgs e)
		{
			// Unlike buttonMoveIn_Click, this command does not close the list afterwards.
			if (e.OriginalSource != null && e.OriginalSource.GetType() == typeof(ListBoxItem))
			{
				((MainWindow)Owner).MoveInFromContact(((SortableContact)((ListBoxItem)e.OriginalSource).Content).Contact);
				return;
			}
		}

		private void radioLast_Checked(object sender, RoutedEventArgs e)
		{
			// Re-sorts the view; the item template is not requested again here.
			this.UpdateSortDescriptions();
		}

		private void Reservation(object sender, ExecutedRoutedEventArgs e)
		{
			if (e.OriginalSource != null && e.OriginalSource.GetType() == typeof(ListBoxItem))
			{
				((MainWindow)Owner).ReserveFromContact(((SortableContact)((ListBoxItem)e.OriginalSource).Content).Contact);
				return;
			}
		}

		private void SaveSortSettings()
		{
			// Each flag is stored as its radio state, with an unset state saved as false.
			Properties.Settings.Default.ContactSortSize = this.radioSize.IsChecked.GetValueOrDefault();
			Properties.Settings.Default.ContactSortFirst = this.radioFirst.IsChecked.GetValueOrDefault();
			Properties.Settings.Default.ContactSortLast = this.radioLast.IsChecked.GetValueOrDefault();
			Properties.Settings.Default.Save();
		}

		private void SendText(object sender, ExecutedRoutedEventArgs e)
		{
			if (e.OriginalSource != null && e.OriginalSource.GetType() == typeof(ListBoxItem))
				this.SendTextToContact(((SortableContact)((ListBoxItem)e.OriginalSource).Content).Contact);
		}

		private void SendTextToContact(_Contact c)
		{
			// The recipient name is the business name for businesses, otherwise "First Last". The
			// unit name is left empty.
			SendTextMessageWindow st = new SendTextMessageWindow()
			{
				Owner = this,
				Location = Location,
				ContractId = c.ContactId,
				sUnitName = String.Empty,
				sTextAddress = c.Contact.TextAddress,
				sCustomerName = c.Contact.IsBusiness == true ?
					c.Contact.BusinessName :
					c.Contact.FirstName + " " + c.Contact.LastName
			};

			Application.Current.Dispatcher.Invoke(new Action(() => st.ShowDialog()));
		}

		private void TemplateRequestedOnContactList(object sender, TemplateRequestedEventArgs e)
		{
			// LastFirst is used only for the last-name sort; first-name and size sorts both use
			// FirstLast.
			if (this.radioLast.IsChecked.GetValueOrDefault())
				e.TemplateToUse = this.FindResource("LastFirstTemplate") as DataTemplate;
			else
				e.TemplateToUse = this.FindResource("FirstLastTemplate") as DataTemplate;
		}

		private void textboxSearchContract_TextChanged(object sender, TextChangedEventArgs e)
		{
			// Refreshing reruns CollectionViewSource_MainFilter on every item with the new search
			// text.
			var view = (ListCollectionView)CollectionViewSource.GetDefaultView(listContacts.ItemsSource);

			if (view != null)
				view.Refresh();
		}

		private void UpdateFilter(object sender, RoutedEventArgs e)
		{
			// A refetch is needed only when a box turns on while the other is off, because the
			// worker fetches history whenever either is set. For example, turning Lost on with
			// Converted off fetches, but then turning Converted on only refreshes. Unchecking
			// never fetches; the filter just hides those items.
			bool runSearch = false;

			if (!this._showLost)
				if (this.checkLost.IsChecked.Value)
					if (!this.checkConverted.IsChecked.Value)
						runSearch = true;

			if (!this._showConverted)
				if (this.checkConverted.IsChecked.Value)
					if (!this.checkLost.IsChecked.Value)
						runSearch = true;

			// The fields are updated before GetContacts, so DoWork sees the new history choice.
			this._showConverted = this.checkConverted.IsChecked.Value;
			this._showLost = this.checkLost.IsChecked.Value;

			if (runSearch)
				this.GetContacts();

			// Refreshes at once so the local filter applies even before any refetch completes.
			var view = (ListCollectionView)CollectionViewSource.GetDefaultView(listContacts.ItemsSource);

			if (view != null)
				view.Refresh();
		}

		/// <summary>
		/// Rebuilds the sort on the list's default view from the checked radio button. DeferRefresh
		/// batches the clear and both adds into one refresh. The size sort orders by Area, then by
		/// the size description. If no radio is checked, the existing sort is kept.
		/// </summary>
		private void UpdateSortDescriptions()
		{
			if (this.listContacts.Items != null)
			{
				var view = (ListCollectionView)CollectionViewSource.GetDefaultView(listContacts.ItemsSource);

				if (view != null)
				{
					if (this.radioLast.IsChecked.GetValueOrDefault())
					{
						using (view.DeferRefresh())
						{
							view.SortDescriptions.Clear();
							view.SortDescriptions.Add(new SortDescription("Contact.Contact.LastName", ListSortDirection.Ascending));
							view.SortDescriptions.Add(new SortDescription("Contact.Contact.FirstName", ListSortDirection.Ascending));
						}
					}
					else if (this.radioFirst.IsChecked.GetValueOrDefault())
					{
						using (view.DeferRefresh())
						{
							view.SortDescriptions.Clear();
							view.SortDescriptions.Add(new SortDescription("Contact.Contact.FirstName", ListSortDirection.Ascending));
							view.SortDescriptions.Add(new SortDescription("Contact.Contact.LastName", ListSortDirection.Ascending));
						}
					}
					else if (this.radioSize.IsChecked.GetValueOrDefault())
					{
						using (view.DeferRefresh())
						{
							view.SortDescriptions.Clear();
							view.SortDescriptions.Add(new SortDescription("Area", ListSortDirection.Ascending));
							view.SortDescriptions.Add(new SortDescription("Contact.Size.Description", ListSortDirection.Ascending));
						}
					}
				}
			}
		}
		#endregion
	}
}
