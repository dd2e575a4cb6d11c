/*
 * Searches storage locations within a radius of a ZIP code, lists them, and then fetches discount
 * products for gated facilities in a second pass. The search button, or Enter in the ZIP box,
 * stores the ZIP and radius in fields and starts a BackgroundWorker that calls the service. Its
 * completion handler runs on the UI thread: it wraps each location in a LocationWithProducts,
 * publishes the array through Facilities, and starts a second worker. That second worker fills
 * Products in place on those same objects, and when it finishes the list's default view is
 * refreshed. The detail and directions buttons read the location from their Tag, and the
 * directions click bubbles to the host as a routed event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
	/// <summary>
	/// Carries the location whose directions button was clicked. RoutedEvent is not set here, so
	/// the caller must assign it before raising the event.
	/// </summary>
	public class FacilityDirectionsEventArgs : RoutedEventArgs
    {
		private ESTServices._Location _loc;
		public FacilityDirectionsEventArgs(ESTServices._Location location)
        {
			_loc = location;
        }
		public ESTServices._Location Location { get { return _loc; } }
    }
	public partial class FacilityLocatorControl : UserControl
	{
		/// <summary>
		/// Raw search result. The search worker's thread writes it and its completion handler reads
		/// it on the UI thread; it is cleared on unload.
		/// </summary>
		private ESTServices._Location[] _locations = null;
		/// <summary>
		/// Same array as Facilities. The discount worker changes its elements from a background
		/// thread.
		/// </summary>
		LocationWithProducts[] _locationsWithProducts = null;
		BackgroundWorker _worker = null;
		BackgroundWorker _discountWorker = null;

		/// <summary>
		/// Inputs for the search worker. They are set on the UI thread before RunWorkerAsync, so
		/// the worker thread reads settled values.
		/// </summary>
		short nRadius;
		string sZipCode;

		public static DependencyProperty CurrentFacilityProperty = DependencyProperty.Register("CurrentFacility", typeof(ESTServices._Location), typeof(FacilityLocatorControl));
		public ESTServices._Location CurrentFacility
		{
			get { return (ESTServices._Location)GetValue(CurrentFacilityProperty); }
			set { SetValue(CurrentFacilityProperty, value); }
		}

		public static DependencyProperty EnableDirectionsProperty = DependencyProperty.Register("EnableDirections", typeof(bool), typeof(FacilityLocatorControl));
		public bool EnableDirections
		{
			get { return (bool)GetValue(EnableDirectionsProperty); }
			set { SetValue(EnableDirectionsProperty, value); }
		}

		public static DependencyProperty FacilitiesProperty = DependencyProperty.Register("Facilities", typeof(LocationWithProducts[]), typeof(FacilityLocatorControl));
		public LocationWithProducts[] Facilities
		{
			get { return (LocationWithProducts[])GetValue(FacilitiesProperty); }
			set { SetValue(FacilitiesProperty, value); }
		}

		public static RoutedEvent FacilityDirections_ClickEvent = EventManager.RegisterRoutedEvent("FacilityDirections_Click", RoutingStrategy.Bubble, typeof(FacilityDirections_ClickEventHandler), typeof(FacilityLocatorControl));
		public delegate void FacilityDirections_ClickEventHandler(object sender, FacilityDirectionsEventArgs e);
		public event FacilityDirections_ClickEventHandler FacilityDirections_Click
		{
			add { AddHandler(FacilityDirections_ClickEvent, value); }
			remove { RemoveHandler(FacilityDirections_ClickEvent, value); }
		}

		public static RoutedEvent FacilityList_UpdatedEvent = EventManager.RegisterRoutedEvent("FacilityList_Updated", RoutingStrategy.Bubble, typeof(FacilityList_UpdatedEventHandler), typeof(FacilityLocatorControl));
		public delegate void FacilityList_UpdatedEventHandler(object sender, RoutedEventArgs e);
		public event FacilityList_UpdatedEventHandler FacilityList_Updated
		{
			add { AddHandler(FacilityList_UpdatedEvent, value); }
			remove { RemoveHandler(FacilityList_UpdatedEvent, value); }
		}
		
		public FacilityLocatorControl()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Only gated storage facilities get a products call, which is the same type the list
		/// filter accepts; other locations keep Products null. Results are assigned into the shared
		/// objects, not into a new array.
		/// </summary>
		private void _discountWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			foreach (var l in _locationsWithProducts)
			{
				if (l.Location.Type == ESTServices.EnumLocationTypes.GatedStorageFacility)
				{
					l.Products = App.estClient.GetProductsForByType(l.Location.LocationId, Guid.Empty, Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumProductTypes.Discount, true, false, App.RegistrationAuthorization);
				}
			}
		}

		private void _discountWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// LocationWithProducts raises no change notifications, so the filled-in Products only
			// show after the view is refreshed and the list re-reads its items.
			ListCollectionView view = (ListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(listFacilities.ItemsSource);
			if (view != null)
				view.Refresh();
		}

		private void _worker_DoWork(object sender, DoWorkEventArgs e)
		{
			// A service failure is logged and swallowed here. The completion handler then builds
			// the list from whatever _locations holds.
			try
			{
				_locations = App.estClient.GetLocationByRadius(sZipCode, nRadius, App.RegistrationAuthorization);
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Runs on the UI thread, so setting the Facilities dependency property is allowed
			// here. With no results, Facilities becomes an empty array rather than null.
			List<LocationWithProducts> lp = new List<LocationWithProducts>();
			if (_locations != null)
			{
				foreach (var loc in _locations)
				{
					lp.Add(new LocationWithProducts(loc, null));
				}
			}
			
			_locationsWithProducts = Facilities = lp.ToArray();
			// Pairs with the parameterless WaitCursorChange call made when the search started.
			App.WaitCursorChange(true);

			if (Facilities != null)
			{
				_discountWorker = new BackgroundWorker();
				_discountWorker.DoWork += new DoWorkEventHandler(_discountWorker_DoWork);
				_discountWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_discountWorker_RunWorkerCompleted);
				_discountWorker.RunWorkerAsync();
			}
		}

		private void butonSearchRadius_Click(object sender, RoutedEventArgs e)
		{
			App.WaitCursorChange();

			_worker = new BackgroundWorker();
			_worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
			_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);

			// Guarantees a selected item, so the ComboBoxItem cast below has something to read.
			if (comboRadius.SelectedItem == null)
				comboRadius.SelectedIndex = 0;

			sZipCode = textboxZip.Text;
			// The radius is parsed from the item's displayed content. For example, content "25"
			// gives nRadius 25; content that is not a valid short starts no search.
			if (short.TryParse(((ComboBoxItem)comboRadius.SelectedItem).Content.ToString(), out nRadius))
				_worker.RunWorkerAsync();
		}

		private void buttonFacilityDetails_Click(object sender, RoutedEventArgs e)
		{
			// Opens a modeless window owned by the top-level parent. A Tag that is not a _Location
			// gives a null Location.
			FacilityInfoWindow fi = new FacilityInfoWindow();
			fi.Location = ((Button)sender).Tag as ESTServices._Location;
			fi.Owner = App.GetTopParent(this as UserControl);
			fi.Show();
		}

		private void buttonFacilityDirections_Click(object sender, RoutedEventArgs e)
		{
			// The button's Tag carries the location, and the event bubbles up from this control so
			// a hosting window can handle it.
			FacilityDirectionsEventArgs fdArgs = new FacilityDirectionsEventArgs((ESTServices._Location)((Button)sender).Tag);
			fdArgs.RoutedEvent = FacilityLocatorControl.FacilityDirections_ClickEvent;
			this.RaiseEvent(fdArgs);
		}

		/// <summary>
		/// Accepts only gated storage facilities. Any exception, including one from an item that is
		/// not a LocationWithProducts, is logged and the item is rejected.
		/// </summary>
		private void CollectionViewSource_LocationFilter(object sender, FilterEventArgs e)
		{
			try
			{
				LocationWithProducts l = e.Item as LocationWithProducts;
				bool accepted = false;

				if (l.Location.Type == ESTServices.EnumLocationTypes.GatedStorageFacility)
					accepted = true;

				e.Accepted = accepted;
			}
			catch (Exception ex)
			{
				App.LogError(ex);
				e.Accepted = false;
			}
		}

		/// <summary>
		/// Re-raises a binding update on the list as the bubbling FacilityList_Updated event.
		/// </summary>
		private void ListBox_TargetUpdated(object sender, DataTransferEventArgs e)
		{
			RaiseEvent(new RoutedEventArgs(FacilityList_UpdatedEvent));
		}

		private void textboxZip_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
		{
			// Enter in the ZIP box runs the same handler as clicking the search button.
			if (e.Key == Key.Return)
				butonSearchRadius.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
		}

		private void UserControl_Loaded(object sender, RoutedEventArgs e)
		{
			// The default radius is the fourth combo entry.
			comboRadius.SelectedIndex = 3;
		}

		/// <summary>
		/// Disposes each worker that has finished. A worker still running is left to complete and
		/// run its completion handler on the UI thread.
		/// </summary>
		private void UserControl_Unloaded(object sender, RoutedEventArgs e)
		{
			App.WaitCursorChange(true);

			if (_worker != null && !_worker.IsBusy)
			{
				_worker.Dispose();
				_worker = null;
			}

			if (_discountWorker != null && !_discountWorker.IsBusy)
			{
				_discountWorker.Dispose();
				_discountWorker = null;
			}

			_locations = null;
		}
	}

	/// <summary>
	/// Pairs a location with its product list. Products is null until the discount worker fills it,
	/// and it stays null for locations that are not gated facilities.
	/// </summary>
	public class LocationWithProducts
	{
		private ESTServices._Location _location;
		private ESTServices._Products[] _products;

		public LocationWithProducts(ESTServices._Location l, ESTServices._Products[] p)
		{
			_location = l;
			_products = p;
		}

		public ESTServices._Location Location { get { return _location; } set { _location = value; } }
		public ESTServices._Products[] Products { get { return _products; } set { _products = value; } }
	}
}
