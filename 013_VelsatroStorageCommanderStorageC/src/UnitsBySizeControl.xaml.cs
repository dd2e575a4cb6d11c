/*
 * Shows a list of storage units that the user narrows by unit type, size and any number of
 * required features. The filter predicate is attached to the default collection view of
 * listUnits.ItemsSource, either by a caller through InitFilter or by the first checkbox or combo
 * change. After that, every change only refreshes the view, so FilterUnits runs again against the
 * current control state. FilterUnits reads the checkboxes and combos directly rather than bound
 * values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
	/// <summary>
	/// Interaction logic for UnitsBySizeControl.xaml
	/// </summary>
	public partial class UnitsBySizeControl : UserControl
	{
		public static DependencyProperty SelectedUnitProperty = DependencyProperty.Register("SelectedUnit", typeof(UnitSize), typeof(UnitsBySizeControl));
		public UnitSize SelectedUnit
		{
			get { return (UnitSize)this.GetValue(SelectedUnitProperty); }
			set { this.SetValue(SelectedUnitProperty, value); }
		}

		public static DependencyProperty SizesProperty = DependencyProperty.Register("Sizes", typeof(ESTServices._Size[]), typeof(UnitsBySizeControl));
		public ESTServices._Size[] Sizes
		{
			get { return (ESTServices._Size[])this.GetValue(SizesProperty); }
			set { this.SetValue(SizesProperty, value); }
		}

		public static DependencyProperty UnitFeaturesProperty = DependencyProperty.Register("UnitFeatures", typeof(ESTServices._UnitFeature[]), typeof(UnitsBySizeControl));
		public ESTServices._UnitFeature[] UnitFeatures
		{
			get { return (ESTServices._UnitFeature[])this.GetValue(UnitFeaturesProperty); }
			set { this.SetValue(UnitFeaturesProperty, value); }
		}

		public static DependencyProperty UnitsProperty = DependencyProperty.Register("Units", typeof(UnitSize[]), typeof(UnitsBySizeControl));
		public UnitSize[] Units
		{
			get { return (UnitSize[])this.GetValue(UnitsProperty); }
			set { this.SetValue(UnitsProperty, value); }
		}

		public static DependencyProperty UnitTypesProperty = DependencyProperty.Register("UnitTypes", typeof(ESTServices._DescriptionListItem[]), typeof(UnitsBySizeControl));
		public ESTServices._DescriptionListItem[] UnitTypes
		{
			get { return (ESTServices._DescriptionListItem[])this.GetValue(UnitTypesProperty); }
			set { this.SetValue(UnitTypesProperty, value); }
		}

		public UnitsBySizeControl()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// With no ItemsSource the default view is null and nothing happens, so callers should call
		/// this after assigning the units list, which applies the current filter at once.
		/// </summary>
		public void InitFilter()
		{
			var view = (ListCollectionView)CollectionViewSource.GetDefaultView(listUnits.ItemsSource);
			if (view != null)
			{
				view.Filter = new Predicate<object>(FilterUnits);
				view.Refresh();
			}
		}

		/// <summary>
		/// Handles changes to the filter controls: it installs the predicate on first use, then
		/// re-evaluates every item.
		/// </summary>
		private void FilterConditionChanged(object sender, RoutedEventArgs args)
		{
			if (listUnits.ItemsSource != null)
			{
				var view = (ListCollectionView)CollectionViewSource.GetDefaultView(listUnits.ItemsSource);
				if (view != null)
				{
					if (view.Filter == null)
						InitFilter();

					view.Refresh();
				}
			}
		}

		/// <summary>
		/// A unit passes only if every active condition holds. For example, with features A and B
		/// checked and a unit whose features are {A}, A is found but B is not, so the unit is
		/// rejected.
		/// </summary>
		private bool FilterUnits(object item)
		{
			UnitSize unit = item as UnitSize;
			
			// Units with no Space are always hidden, because type and features are read from it.
			if (unit.Space == null)
				return false;

			// Type filtering applies only when its checkbox is on and a type is selected, and it
			// compares identifiers.
			if (checkType.IsChecked.GetValueOrDefault() == true)
				if (comboType.SelectedItem != null && unit.Space.UnitTypeId != ((ESTServices._DescriptionListItem)comboType.SelectedItem).Identifier)
					return false;

			// Sizes match by Description text, so a size from Sizes matches a unit's Size with the
			// same description even when they are different instances.
			if (checkSize.IsChecked.GetValueOrDefault() == true)
				if (comboSize.SelectedItem != null && unit.Size.Description != ((ESTServices._Size)comboSize.SelectedItem).Description)
					return false;

			// Feature checkboxes live inside generated item containers, so only items whose
			// containers exist are consulted. Items without a container add no condition.
			for (int i = 0; i <= listFeatures.Items.Count - 1; i++)
			{
				ListBoxItem container = (ListBoxItem)listFeatures.ItemContainerGenerator.ContainerFromIndex(i);
				if (container != null)
				{
					ContentPresenter contentPresenter = App.FindVisualChild<ContentPresenter>(container);

					if (contentPresenter != null)
					{
						// The item template must name its checkbox checkFeature and must put the
						// feature's Guid in its Tag.
						CheckBox check = (CheckBox)contentPresenter.ContentTemplate.FindName("checkFeature", contentPresenter);
						if (check.IsChecked.GetValueOrDefault() == true)
						{
							// A checked feature rejects any unit that has no features at all.
							if (unit.Space.Features == null || unit.Space.Features.Length == 0)
								return false;

							bool bFound = false;
							foreach (var feature in unit.Space.Features)
							{
								if (feature.UnitFeatureId == (Guid)check.Tag)
									bFound = true;
							}

							if (!bFound)
								return false;
						}
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Does the same as FilterConditionChanged, for combo selection changes.
		/// </summary>
		private void SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (listUnits.ItemsSource != null)
			{
				var view = (ListCollectionView)CollectionViewSource.GetDefaultView(listUnits.ItemsSource);
				if (view != null)
				{
					if (view.Filter == null)
						InitFilter();

					view.Refresh();
				}
			}
		}
	}
}
