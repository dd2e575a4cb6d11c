/*
 * Lets a user apply pending overlock changes to selected contracts. On load, each contract list
 * item whose status is AddOverlock or RemoveOverlock is wrapped in an unselected
 * SelectableContract, and the list shows these rows through a grouped collection view. A group
 * check box selects or clears a whole group at once. Update marks the selected AddOverlock rows as
 * overlocked and the other selected rows as not overlocked, then removes them from the list. Once
 * no rows remain, it reloads the owner's units and closes, so the owner must be a MainWindow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
	/// <summary>
	/// Interaction logic for ChangeLockStatusWindow.xaml
	/// </summary>
	public partial class ChangeLockStatusWindow : Window
	{
		public static DependencyProperty ContractListItemsProperty = DependencyProperty.Register("ContractListItems", typeof(_ContractListItem[]), typeof(ChangeLockStatusWindow));
		public static DependencyProperty ContractsProperty = DependencyProperty.Register("Contracts", typeof(List<SelectableContract>), typeof(ChangeLockStatusWindow));
		public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(_Location), typeof(ChangeLockStatusWindow));

		private ApplicationInsightWindow aiw;
		public ChangeLockStatusWindow()
		{
			// The list is created before InitializeComponent, so it already exists when the markup
			// is loaded and bound.
			this.Contracts = new List<SelectableContract>();
			InitializeComponent();
		}
		private void buttonClose_Click(object sender, RoutedEventArgs e)
		{
			((MainWindow)this.Owner).LoadFacilityUnits(true);
			Close();
		}
		private void buttonUpdate_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				List<Guid> lock_contracts = new List<Guid>();
				List<Guid> unlock_contracts = new List<Guid>();

				List<SelectableContract> working_list = new List<SelectableContract>();

				// Each selected row is sorted by its pending status: AddOverlock goes to the lock
				// list, and anything else goes to the unlock list, which after the load filter
				// means RemoveOverlock.
				foreach (SelectableContract selected_contract in Contracts)
				{
					if (selected_contract.IsSelected)
					{
						if (selected_contract.Item.OverlockedStatus == EnumOverlockStatus.AddOverlock)
						{
							lock_contracts.Add(selected_contract.Item.ContractId);
						}
						else
						{
							unlock_contracts.Add(selected_contract.Item.ContractId);
						}

						working_list.Add(selected_contract);
					}
				}

				// Each non-empty list is sent in a single call.
				if (lock_contracts.Count > 0)
				{
					App.estClient.AssignOverlocks(lock_contracts.ToArray(), EnumOverlockStatus.Overlocked, App.RegistrationAuthorization);
				}

				if (unlock_contracts.Count > 0)
				{
					App.estClient.AssignOverlocks(unlock_contracts.ToArray(), EnumOverlockStatus.NotOverlocked, App.RegistrationAuthorization);
				}

				// Rows are removed only after both calls return; if either call throws, the catch
				// logs it and the list is left unchanged.
				foreach (SelectableContract c in working_list)
				{
					Contracts.Remove(c);
				}

				// Example: with five rows and two selected, three remain and the view is
				// refreshed; selecting all five empties the list and closes the window.
				if (Contracts.Count == 0)
				{
					((MainWindow)this.Owner).LoadFacilityUnits(true);
					Close();
				}
				else
				{
					// A refresh is needed because Contracts is a plain List that raises no change
					// notifications.
					ListCollectionView lcv = (ListCollectionView)CollectionViewSource.GetDefaultView(listContracts.ItemsSource);
					if (lcv != null)
					{
						lcv.Refresh();
					}
				}
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}
		private void checkGroup_Checked(object sender, RoutedEventArgs e)
		{
			// The group check box carries its CollectionViewGroup in Tag, so every item in that
			// group takes the box's checked state.
			CollectionViewGroup group = (CollectionViewGroup)((CheckBox)sender).Tag;
			foreach (SelectableContract selectableContract in group.Items)
			{
				selectableContract.IsSelected = ((CheckBox)sender).IsChecked.Value;

				// Set item selected.
				ListBoxItem listBoxItem = (ListBoxItem)listContracts.ItemContainerGenerator.ContainerFromItem(selectableContract);
				if (listBoxItem != null)
				{
					ContentPresenter contentPresenter = App.FindVisualChild<ContentPresenter>(listBoxItem);
					if (contentPresenter != null)
					{
						CheckBox check_box = (CheckBox)contentPresenter.ContentTemplate.FindName("checkSelected", contentPresenter);
						if (check_box != null)
						{
							check_box.IsChecked = ((CheckBox)sender).IsChecked;
						}
					}
				}
			}
		}
		private void CollectionViewSource_Filter_Locks(object sender, FilterEventArgs e)
		{
			// Accepts a row only when its pending status is AddOverlock or RemoveOverlock; items
			// that are not SelectableContract keep the default acceptance.
			SelectableContract selectableContract = e.Item as SelectableContract;

			if (selectableContract != null)
			{
				e.Accepted = false;
				EnumOverlockStatus overlock_status = selectableContract.Item.OverlockedStatus;
				if (overlock_status == EnumOverlockStatus.AddOverlock || overlock_status == EnumOverlockStatus.RemoveOverlock)
				{
					e.Accepted = true;
				}
				else
				{
					e.Accepted = false;
				}
			}
		}
		private void windowChangeLockStatus_Closing(object sender, CancelEventArgs e)
		{
			this.aiw.PostPageView();
		}
		private void windowChangeLockStatus_Loaded(object sender, RoutedEventArgs e)
		{
			try
			{
				this.aiw = new ApplicationInsightWindow("Change Locks");

				// ContractListItems must be set before the window loads; if it is null, the
				// exception is logged and the list stays empty.
				foreach (_ContractListItem item in ContractListItems)
				{
					if (item.OverlockedStatus == EnumOverlockStatus.AddOverlock || item.OverlockedStatus == EnumOverlockStatus.RemoveOverlock)
					{
						Contracts.Add(new SelectableContract(false, item));
					}
				}

				// Contracts is a plain List, so the view bound before Loaded shows the added rows only
				// once refreshed.
				((ListCollectionView)CollectionViewSource.GetDefaultView(listContracts.ItemsSource)).Refresh();
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		public _ContractListItem[] ContractListItems
		{
			get
			{
				return (_ContractListItem[])this.GetValue(ContractListItemsProperty);
			}
			set
			{
				this.SetValue(ContractListItemsProperty, value);
			}
		}
		public List<SelectableContract> Contracts
		{
			get
			{
				return (List<SelectableContract>)this.GetValue(ContractsProperty);
			}
			set
			{
				this.SetValue(ContractsProperty, value);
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
	}
	/// <summary>
	/// Pairs a contract list item with a selection flag for the check-box list. Its auto-properties
	/// do not push changes to IsSelected to the UI.
	/// </summary>
	public class SelectableContract
	{
		public SelectableContract(bool selected, _ContractListItem item)
		{
			IsSelected = selected;
			Item = item;
		}

		public bool IsSelected { get; set; }
		public _ContractListItem Item { get; set; }
	}
}
