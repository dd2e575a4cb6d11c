/*
 * Lets the user pick a scanning device from a list of TWAIN and WIA sources supplied by the
 * caller. The caller sets DeviceSources, and optionally SavedScannerName, before the window loads.
 * On load the list preselects the source whose name matches, or else the first one. OK closes the
 * window with DialogResult true only when an item is selected.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
	/// <summary>
	/// Holds both a TWAIN and a WIA descriptor, plus an IsWIA flag, together with the name and type
	/// text used for display.
	/// </summary>
	public class DeviceSourceInfo
	{
		public string Name { get; set; }
		public Leadtools.Twain.TwainSourceInformation TwainInfo { get; set; }
		public WIA.DeviceInfo WIADeviceInfo { get; set; }
		public string DeviceType { get; set; }

		public bool IsWIA { get; set; }

		/// <summary>
		/// Display text. For example, Name "Scanner 1" and DeviceType "WIA" give "Scanner 1 (WIA)".
		/// </summary>
		public override string ToString()
		{
			return this.Name + " (" + this.DeviceType + ")";
		}
	}

	/// <summary>
	/// Interaction logic for SelectTwainSourceWindow.xaml
	/// </summary>
	public partial class SelectTwainSourceWindow : Window
	{
		public static readonly DependencyProperty DeviceSourcesProperty =
			DependencyProperty.Register("DeviceSources",
			typeof(List<DeviceSourceInfo>), typeof(SelectTwainSourceWindow));

		public List<DeviceSourceInfo> DeviceSources
		{
			get { return (List<DeviceSourceInfo>)GetValue(DeviceSourcesProperty); }
			set { SetValue(DeviceSourcesProperty, value); }
		}


		public static readonly DependencyProperty SavedScannerNameProperty =
			DependencyProperty.Register("SavedScannerName",
			typeof(string), typeof(SelectTwainSourceWindow));

		public string SavedScannerName
		{
			get { return (string)GetValue(SavedScannerNameProperty); }
			set { SetValue(SavedScannerNameProperty, value); }
		}

		public SelectTwainSourceWindow()
		{
			try
			{
				InitializeComponent();
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		/// <summary>
		/// With nothing selected the window stays open and prompts the user. Errors are logged and
		/// shown.
		/// </summary>
		private void buttonOk_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// Return true if the user clicks "OK"
				if (listSources.SelectedItem != null)
				{
					this.DialogResult = true;
					this.Close();
					return;
				}

				App.MessageBoxShow("Please select a device.");
			}
			catch (Exception ex)
			{
				App.LogError(ex);
				App.MessageBoxShow("Error selecting device: " + ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
			}
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			try
			{
				// Owner must be set before load. If it is null, the exception is caught and logged
				// and the list is not populated.
				this.Icon = this.Owner.Icon;

				if (DeviceSources != null && DeviceSources.Count > 0)
				{
					listSources.ItemsSource = DeviceSources;

					bool bFound = false;
					// Matching is exact and case-sensitive, and the first source with that name
					// wins.
					if (!String.IsNullOrEmpty(SavedScannerName))
					{
						foreach (DeviceSourceInfo source in DeviceSources)
						{
							if (source.Name == SavedScannerName)
							{
								listSources.SelectedItem = source;
								bFound = true;
								break;
							}
						}
					}

					if (!bFound && DeviceSources.Count > 0)
						listSources.SelectedIndex = 0;
				}
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}
	}
}
