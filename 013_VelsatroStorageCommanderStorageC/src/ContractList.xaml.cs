/*
 * Shows a filterable list of contracts and loads the full record for the one selected. Callers
 * supply the rows through ContractListItems and set or read SelectedContractId, and
 * GetFullContract then fetches that contract from App.estClient into Contract.
 * CollectionViewSource_Filter decides which rows are visible from the inactive and auction flags
 * and the search box with its three field checkboxes. The checkbox and text-change handlers re-run
 * that filter and select the row when exactly one remains. SingleSelection is read when the
 * control loads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
	/// <summary>
	/// Interaction logic for ContractList.xaml
	/// </summary>
	public partial class ContractList : UserControl
	{
		/// <summary>
		/// Registered without metadata, so none of these properties has a change callback. Changing
		/// AllowInactiveContracts or OnlyAuctionContracts does not by itself refresh the list; the
		/// handlers below re-run the filter.
		/// </summary>
		public static DependencyProperty AllowInactiveContractsProperty = DependencyProperty.Register("AllowInactiveContracts", typeof(Boolean), typeof(ContractList));
		public static DependencyProperty ContractListItemsProperty = DependencyProperty.Register("ContractListItems", typeof(_ContractListItem[]), typeof(ContractList));
		public static DependencyProperty ContractProperty = DependencyProperty.Register("Contract", typeof(_Contract), typeof(ContractList));
		public static DependencyProperty OnlyAuctionContractsProperty = DependencyProperty.Register("OnlyAuctionContracts", typeof(Boolean), typeof(ContractList));
		public static DependencyProperty SelectedContractIdProperty = DependencyProperty.Register("SelectedContractId", typeof(Guid), typeof(ContractList));
		public static DependencyProperty SingleSelectionProperty = DependencyProperty.Register("SingleSelection", typeof(Boolean), typeof(ContractList));


		public Boolean AllowInactiveContracts
		{
			get { return (Boolean)GetValue(AllowInactiveContractsProperty); }
			set { SetValue(AllowInactiveContractsProperty, value); }
		}

		public _Contract Contract
		{
			get { return (_Contract)GetValue(ContractProperty); }
			set { SetValue(ContractProperty, value); }
		}

		public _ContractListItem[] ContractListItems
		{
			get { return (_ContractListItem[])GetValue(ContractListItemsProperty); }
			set { SetValue(ContractListItemsProperty, value); }
		}

		public Boolean OnlyAuctionContracts
		{
			get { return (Boolean)GetValue(OnlyAuctionContractsProperty); }
			set { SetValue(OnlyAuctionContractsProperty, value); }
		}

		public Guid SelectedContractId
		{
			get { return (Guid)GetValue(SelectedContractIdProperty); }
			set { SetValue(SelectedContractIdProperty, value); }
		}

		public Boolean SingleSelection
		{
			get { return (Boolean)GetValue(SingleSelectionProperty); }
			set { SetValue(SingleSelectionProperty, value); }
		}

		public ContractList()
		{
			this.InitializeComponent();
			// This is a local value set after InitializeComponent. An attribute in the XAML that
			// hosts this control is applied after construction, so it still overrides this value.
			this.AllowInactiveContracts = false;
		}

		/// <summary>
		/// Returns true when an id is selected and the lookup does not throw, even if no contract
		/// comes back; in that case Contract is left null. Returns false when SelectedContractId is
		/// empty or the service call throws, and a throw leaves Contract at its previous value.
		/// </summary>
		public Boolean GetFullContract()
		{
			try
			{
				if (this.SelectedContractId != Guid.Empty)
				{
					_Contract[] contract = App.estClient.GetContracts(this.SelectedContractId, true, false, App.RegistrationAuthorization);
					// Cleared before the length check so that a lookup finding nothing does not
					// leave the previous contract in place.
					this.Contract = null;

					if ((contract != null) && (contract.Length > 0))
					{
						// Only the first match is kept.
						this.Contract = contract[0];
					}

					return true;
				}

				return false;
			}
			catch (Exception ex)
			{
				App.LogError(ex);
				return false;
			}
		}

		/// <summary>
		/// Re-applies the filter after a search-field checkbox changes, then selects the sole
		/// remaining row if just one passes.
		/// </summary>
		private void check_Click(object sender, RoutedEventArgs e)
		{
			var dataView = System.Windows.Data.CollectionViewSource.GetDefaultView(this.listviewContracts.ItemsSource) as ListCollectionView;

			if (dataView != null)
			{
				dataView.Refresh();
			}

			if ((this.listviewContracts.Items != null) && (this.listviewContracts.Items.Count == 1))
			{
				this.listviewContracts.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// The first rule that fits decides. Inactive rows are rejected unless
		/// AllowInactiveContracts is set. With OnlyAuctionContracts, auction rows are accepted
		/// regardless of the search and other rows fall through to it. With search text and at
		/// least one field box ticked, a row passes if any ticked field contains the text, ignoring
		/// case. Otherwise the row is shown. Example: "smi" with only Name ticked accepts a
		/// personal row whose LastName is "Smith".
		/// </summary>
		private void CollectionViewSource_Filter(object sender, System.Windows.Data.FilterEventArgs e)
		{
			if (!this.AllowInactiveContracts && !((_ContractListItem)e.Item).Active)
			{
				e.Accepted = false;
			}
			else if (this.OnlyAuctionContracts && ((_ContractListItem)e.Item).DelinquencyStatus == EnumDelinquencyTypes.Auction)
			{
				e.Accepted = true;
			}
			else if (!string.IsNullOrEmpty(this.textboxSearch.Text) && (this.checkUnitName.IsChecked.GetValueOrDefault() || this.checkPhone.IsChecked.GetValueOrDefault() || this.checkName.IsChecked.GetValueOrDefault()))
			{
				// Starts rejected, and each matching field below can only switch it to accepted,
				// so the ticked fields combine as OR.
				e.Accepted = false;

				if (this.checkName.IsChecked.GetValueOrDefault())
				{
					// Business rows match only on BusinessName; personal rows match on first or
					// last name.
					if (((_ContractListItem)e.Item).Business)
					{
						if (!string.IsNullOrEmpty(((_ContractListItem)e.Item).BusinessName) && ((_ContractListItem)e.Item).BusinessName.ToUpper().Contains(this.textboxSearch.Text.ToUpper()))
						{
							e.Accepted = true;
						}
					}
					else
					{
						if (!string.IsNullOrEmpty(((_ContractListItem)e.Item).LastName) && ((_ContractListItem)e.Item).LastName.ToUpper().Contains(this.textboxSearch.Text.ToUpper()))
						{
							e.Accepted = true;
						}


						if (!string.IsNullOrEmpty(((_ContractListItem)e.Item).FirstName) && ((_ContractListItem)e.Item).FirstName.ToUpper().Contains(this.textboxSearch.Text.ToUpper()))
						{
							e.Accepted = true;
						}
					}
				}

				if (this.checkPhone.IsChecked.GetValueOrDefault())
				{
					if (!string.IsNullOrEmpty(((_ContractListItem)e.Item).PrimaryPhoneNumber) && ((_ContractListItem)e.Item).PrimaryPhoneNumber.ToUpper().Contains(this.textboxSearch.Text.ToUpper()))
					{
						e.Accepted = true;
					}
				}

				if (this.checkUnitName.IsChecked.GetValueOrDefault())
				{
					if (!string.IsNullOrEmpty(((_ContractListItem)e.Item).UnitName) && ((_ContractListItem)e.Item).UnitName.ToUpper().Contains(this.textboxSearch.Text.ToUpper()))
					{
						e.Accepted = true;
					}
				}
			}
			else
			{
				e.Accepted = true;
			}
		}

		private void textboxSearch_TextChanged(object sender, TextChangedEventArgs e)
		{
			var dataView = System.Windows.Data.CollectionViewSource.GetDefaultView(this.listviewContracts.ItemsSource) as ListCollectionView;

			if (dataView != null)
			{
				dataView.Refresh();
			}

			if ((this.listviewContracts.Items != null) && (this.listviewContracts.Items.Count == 1))
			{
				this.listviewContracts.SelectedItem = this.listviewContracts.Items[0];
				this.listviewContracts.SelectedIndex = 0;
			}
		}

		private void UserControl_Loaded(object sender, RoutedEventArgs e)
		{
			// Applied only at load, so setting SingleSelection afterwards does not change the
			// ListView.
			if (this.SingleSelection)
			{
				this.listviewContracts.SelectionMode = System.Windows.Controls.SelectionMode.Single;
			}
		}
	}
}
