/*
 * Edits which reports belong to a report group, using a picklist control that has a source list
 * and a selection list. Window_Loaded shows every available report (Reports) on the source side
 * and the group's current reports on the selection side. It groups both lists by Category, sorts
 * them by Category then Title, and hooks the picklist's four buttons, which Window_Closing unhooks
 * again. Each select or clear handler builds a fresh array for ReportGroup.Reports, points the
 * selection list at it, and reapplies the grouping. OK checks the group name and, for email modes,
 * the address before closing with a true DialogResult.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.ConfigurationManager
{
	/// <summary>
	/// Interaction logic for ReportGroupDetailWindow.xaml
	/// </summary>
	public partial class ReportGroupDetailWindow : Window
	{
		public static DependencyProperty ReportGroupProperty = DependencyProperty.Register("ReportGroup", typeof(_ReportGroup), typeof(ReportGroupDetailWindow));
		public static DependencyProperty ReportsProperty = DependencyProperty.Register("Reports", typeof(_ReportDescriptionListItem[]), typeof(ReportGroupDetailWindow));

		public _ReportGroup ReportGroup
		{
			get { return (_ReportGroup)GetValue(ReportGroupProperty); }
			set { SetValue(ReportGroupProperty, value); }
		}

		public _ReportDescriptionListItem[] Reports
		{
			get { return (_ReportDescriptionListItem[])GetValue(ReportsProperty); }
			set { SetValue(ReportsProperty, value); }
		}

		public ReportGroupDetailWindow()
		{
			InitializeComponent();
		}

		private void buttonClear_Click(object sender, RoutedEventArgs e)
		{
			// The array is copied into a list so items can be removed. List.Remove drops the first
			// entry that its Equals matches.
			List<_ReportDescriptionListItem> list = this.ReportGroup.Reports != null ? new List<_ReportDescriptionListItem>(this.ReportGroup.Reports) : new List<_ReportDescriptionListItem>();
			foreach (_ReportDescriptionListItem item in this.picklist.listSelection.SelectedItems)
				list.Remove(item);
			this.ReportGroup.Reports = list.ToArray();
			// A new array gets a new default collection view, so the grouping and sorting must be
			// set again.
			this.picklist.listSelection.ItemsSource = this.ReportGroup.Reports;
			this.GroupSelectionView();
		}

		private void buttonClearAll_Click(object sender, RoutedEventArgs e)
		{
			// Clearing all sets the source to null, so there is no view to regroup.
			// ReportGroup.Reports becomes null rather than an empty array.
			this.picklist.listSelection.ItemsSource = null;
			ReportGroup.Reports = null;
		}

		private void buttonOk_Click(object sender, RoutedEventArgs e)
		{
			// The second test rejects names made only of whitespace. For example, "   " passes
			// IsNullOrEmpty, but trims to "" and is refused.
			if (String.IsNullOrEmpty(this.textboxDesc.Text) || String.IsNullOrEmpty(this.textboxDesc.Text.Trim()))
			{
				MessageBox.Show("The report group name is required.");
				this.textboxDesc.Focus();
				return;
			}
			// The address is only required when the selected mode includes email. The mode is
			// compared by its enum name as text.
			if (this.comboPrintEmail.SelectedValue.ToString() == EnumPrintEmailTypes.Email.ToString() || this.comboPrintEmail.SelectedValue.ToString() == EnumPrintEmailTypes.EmailAndPrint.ToString())
			{
				if (String.IsNullOrEmpty(this.textboxEmailTo.Text))
				{
					MessageBox.Show("An email address is required for emailing the report group.");
					this.textboxEmailTo.Focus();
					return;
				}
				// This is only a rough check that the text contains both '.' and '@'. "a@b" is
				// refused and "a.b@c" is accepted.
				if (!this.textboxEmailTo.Text.Contains(".") || !this.textboxEmailTo.Text.Contains("@"))
				{
					MessageBox.Show("The email address provided does not appear to be correct.");
					this.textboxEmailTo.Focus();
					return;
				}
			}
			this.DialogResult = true;
			this.Close();
		}

		private void buttonSelect_Click(object sender, RoutedEventArgs e)
		{
			List<_ReportDescriptionListItem> list = new List<_ReportDescriptionListItem>();
			// New picks are appended to the group's existing reports, not used in their place.
			if (this.ReportGroup.Reports != null && this.ReportGroup.Reports.Length > 0)
				list.AddRange(this.ReportGroup.Reports);
			foreach (_ReportDescriptionListItem item in this.picklist.listSource.SelectedItems)
			{
				// Duplicates are found by ReportId, not by reference, so picking a report already
				// in the group adds nothing.
				if (!list.Exists(x => x.ReportId == item.ReportId))
					list.Add(item);
			}
			this.ReportGroup.Reports = list.ToArray();
			this.picklist.listSelection.ItemsSource = this.ReportGroup.Reports;
			this.GroupSelectionView();
		}

		private void buttonSelectAll_Click(object sender, RoutedEventArgs e)
		{
			if (this.Reports == null)
				return;
			// Select all replaces the group's reports with a copy of every available report. The
			// copy is a separate array, so later edits do not change Reports.
			List<_ReportDescriptionListItem> list = new List<_ReportDescriptionListItem>(this.Reports);
			this.ReportGroup.Reports = list.ToArray();
			this.picklist.listSelection.ItemsSource = this.ReportGroup.Reports;
			this.GroupSelectionView();
		}

		private void GroupSelectionView()
		{
			// The as-cast yields null when the list has no source, and the regrouping is then
			// skipped.
			ListCollectionView collectionView = CollectionViewSource.GetDefaultView(this.picklist.listSelection.ItemsSource) as ListCollectionView;
			if (collectionView != null)
			{
				collectionView.GroupDescriptions.Clear();
				collectionView.SortDescriptions.Clear();
				collectionView.GroupDescriptions.Add(new PropertyGroupDescription("Category"));
				collectionView.SortDescriptions.Add(new SortDescription("Category", ListSortDirection.Ascending));
				collectionView.SortDescriptions.Add(new SortDescription("Title", ListSortDirection.Ascending));
			}
		}

		private void Window_Closing(object sender, CancelEventArgs e)
		{
			// These removals mirror the handlers added at the end of Window_Loaded. Each removal
			// matches by target and method, so each handler hooked there is detached.
			this.picklist.buttonClear.Click -= new RoutedEventHandler(this.buttonClear_Click);
			this.picklist.buttonSelect.Click -= new RoutedEventHandler(this.buttonSelect_Click);
			this.picklist.buttonSelectAll.Click -= new RoutedEventHandler(this.buttonSelectAll_Click);
			this.picklist.buttonClearAll.Click -= new RoutedEventHandler(this.buttonClearAll_Click);
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			// Owner must be set before the window is shown, since its icon is read here.
			this.Icon = this.Owner.Icon;
			this.picklist.listSource.ItemsSource = this.Reports;
			this.picklist.listSelection.ItemsSource = this.ReportGroup.Reports;
			ListCollectionView collectionView = CollectionViewSource.GetDefaultView(this.picklist.listSource.ItemsSource) as ListCollectionView;
			if (collectionView != null)
			{
				collectionView.GroupDescriptions.Clear();
				collectionView.SortDescriptions.Clear();
				collectionView.GroupDescriptions.Add(new PropertyGroupDescription("Category"));
				collectionView.SortDescriptions.Add(new SortDescription("Category", ListSortDirection.Ascending));
				collectionView.SortDescriptions.Add(new SortDescription("Title", ListSortDirection.Ascending));
			}
			collectionView = CollectionViewSource.GetDefaultView(this.picklist.listSelection.ItemsSource) as ListCollectionView;
			if (collectionView != null)
			{
				collectionView.GroupDescriptions.Clear();
				collectionView.SortDescriptions.Clear();
				collectionView.GroupDescriptions.Add(new PropertyGroupDescription("Category"));
				collectionView.SortDescriptions.Add(new SortDescription("Category", ListSortDirection.Ascending));
				collectionView.SortDescriptions.Add(new SortDescription("Title", ListSortDirection.Ascending));
			}

			// The handlers are attached in code to the picklist's own buttons, so they run only
			// after the lists above are bound.
			this.picklist.buttonSelect.Click += new RoutedEventHandler(this.buttonSelect_Click);
			this.picklist.buttonClear.Click += new RoutedEventHandler(this.buttonClear_Click);
			this.picklist.buttonClearAll.Click += new RoutedEventHandler(this.buttonClearAll_Click);
			this.picklist.buttonSelectAll.Click += new RoutedEventHandler(this.buttonSelectAll_Click);
		}
	}
}
