/*
 * Edits the machine's display and payment-device preferences in a dialog backed by
 * Settings.Default. Window_Loaded copies stored values into the controls, with GetMagtekDevices
 * filling and enabling the Norlara section. buttonOK_Click validates the choices, writes them back
 * and calls Save, the only place settings are saved. buttonResetIngenico_Click replaces App.Ing
 * with a fresh device for the chosen model and loads forms onto it, and the info button shows text
 * from NorlaraScan. Window_Loaded creates the ApplicationInsightWindow that Window_Closing posts,
 * so closing relies on loading having run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Navigation;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using Velsatro.StorageCommander.StorageCommanderV5.Misc.Hardware_Interfaces;
using Velsatro.StorageCommander.StorageCommanderV5.Properties;
using Microsoft.Win32;
using System.Windows.Controls.Primitives;
using System.Windows.Shell;
using WinForms = System.Windows.Forms;
using Velsatro.Ingenico;
using Velsatro.Registration;
using System.Windows.Markup.Localizer;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for Preferences.xaml
    /// </summary>
    public partial class Preferences : Window
    {
        public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(_Location), typeof(Preferences));
        public string SelectedFileName;
        /// <summary>
        /// Created in Window_Loaded and used in Window_Closing to post the page view.
        /// </summary>
        private ApplicationInsightWindow aiw;

        public _Location Location
        {
            get { return (_Location)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }

        /// <summary>
        /// These are the items for comboNorlara, added in this order by GetMagtekDevices. Index 0
        /// is the empty entry that buttonOK_Click treats as no device.
        /// </summary>
        private readonly List<string> listNorlaraDeviceNames = new List<string> { string.Empty, "NORLARA_ETHER", "NORLARA_USB", "STX_ETHER", "STX_USB", "MagTek HQ Test", "STX.STX001" };

        public Preferences()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Builds a new two-element array on every read. "iSC250" is also the model name
        /// buttonResetIngenico_Click checks to choose its form set.
        /// </summary>
        public string[] IngenicoDevices
        {
            get
            {
                return new string[]
			    {
					"iSC250",
					"i6780"
			    };
            }
        }

        /// <summary>
        /// Mirrors the Norlara checkbox: GetMagtekDevices sets it from HasNorlaraSTX and
        /// checkNorlara_Click sets it from the box. It decides whether textFeatureNotInstalled is
        /// visible.
        /// </summary>
        public bool IsNorlaraValid { get; set; }

        /// <summary>
        /// False while App.Ing is null, otherwise whatever the current device reports. It therefore
        /// changes after buttonResetIngenico_Click replaces the device.
        /// </summary>
        public bool IsIngenicoValid
        {
            get
            {
                if (App.Ing == null)
                {
                    return false;
                }

                return App.Ing.IsValid;
            }
        }

        /// <summary>
        /// Shows one message box per string from NorlaraScan.GetNorlaraInfo. When a string's first
        /// line both starts and ends with "===", that line, stripped of '=' and spaces, is appended
        /// to the fixed title, and the remaining trimmed lines form the body. Example: lines "===
        /// Unit A ===" and " ready " give a title ending "Unit A" and the message "ready". Other
        /// strings are shown whole under the bare title.
        /// </summary>
        private void buttonNorlaraInfo_Click(object sender, RoutedEventArgs e)
        {
            foreach (string s in NorlaraScan.GetNorlaraInfo())
            {
                string[] parts = s.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                string title = "Magtek Norlara ";
                string message = s;

                if ((parts.Length > 0) && (parts[0].StartsWith("===")) && (parts[0].EndsWith("===")))
                {
                    for (int i = 0; i < parts.Length; i++)
                    {
                        parts[i] = parts[i].Trim();
                    }

                    title += parts[0].Trim(new char[] { '=', ' ' });

                    message = string.Join(Environment.NewLine, parts.Skip(1)).Trim();
                }

                App.MessageBoxShow(message, title);
            }
        }

        /// <summary>
        /// Validation stops at the first problem: it shows a message, focuses the control and
        /// returns without saving or closing. Of the Ingenico, Cayan and Move/5000 checks, only the
        /// first failing one is reported per click.
        /// </summary>
        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            if (this.checkNorlara.IsChecked.GetValueOrDefault())
            {
                if ((this.comboNorlara.SelectedIndex < 0) || string.IsNullOrWhiteSpace(this.comboNorlara.SelectedValue.ToString()))
                {
                    App.MessageBoxShow("Please select the Norlara device.");
                    this.comboNorlara.IsDropDownOpen = true;
                    this.comboNorlara.Focus();
                    return;
                }
            }

            // When Norlara is off, the combo is reset to the empty entry, so the save below stores
            // an empty device name.
            if (!Convert.ToBoolean(this.checkNorlara.IsChecked))
            {
                if ((this.comboNorlara.SelectedIndex != 0) || (!string.IsNullOrWhiteSpace(this.comboNorlara.SelectedValue.ToString())))
                {
                    Settings.Default.MagtekNorlaraSTX = string.Empty;
                    this.comboNorlara.SelectedIndex = 0;
                }
            }

            if (this.checkIngenico.IsChecked.GetValueOrDefault() && (this.comboIngencio.SelectedIndex < 0))
            {
                App.MessageBoxShow("Please select the Ingenico device.");
                this.comboIngencio.IsDropDownOpen = true;
                this.comboIngencio.Focus();
                return;
            }
            else if (this.checkCayan.IsChecked.GetValueOrDefault() && string.IsNullOrEmpty(this.textboxTerminalID.Text))
            {
                App.MessageBoxShow("Please enter a Terminal ID for this computer.");
                this.textboxTerminalID.Focus();
                return;
            }
            else if (this.checkMove5000.IsChecked.GetValueOrDefault() && string.IsNullOrEmpty(this.textMove5000IpAddress.Text))
            {
                App.MessageBoxShow("Please enter an IP address for the Ingenico Move/5000 device");
                this.textMove5000IpAddress.Focus();
                return;
            }

            Settings.Default.CustomerWindowEnabled = this.checkboxCustomerWindow.IsChecked.Value;

            // Save the path to Norlara
            Settings.Default.MagtekNorlaraSTX = this.comboNorlara.SelectedValue.ToString();

            // Save the devices. The start-up and Reset open the saved Ingenico model; the Move/5000
            // is the TD Bank terminal, at TDBankIP. Cayan and the SC Pay terminal both read
            // TerminalID, so the Cayan box counts when Cayan is checked.
            Settings.Default.HasIngenico = this.checkIngenico.IsChecked.GetValueOrDefault();
            // With no model selected, the previously stored IngenicoDevice is kept.
            if (this.comboIngencio.SelectedIndex >= 0)
            {
                Settings.Default.IngenicoDevice = this.comboIngencio.SelectedValue.ToString();
            }
            Settings.Default.HasMini = this.checkMini.IsChecked.GetValueOrDefault();
            Settings.Default.HasIPP320 = this.checkIPP320.IsChecked.GetValueOrDefault();
            Settings.Default.HasCayan = this.checkCayan.IsChecked.GetValueOrDefault();
            Settings.Default.CayanLineItems = this.checkCayanLineItems.IsChecked.GetValueOrDefault();
            Settings.Default.TerminalID = Settings.Default.HasCayan ? this.textboxTerminalID.Text : this.textboxSCPayTerminalID.Text;
            Settings.Default.HasPAX = this.checkPAX.IsChecked.GetValueOrDefault();
            Settings.Default.PAXDevId = this.textboxPAX.Text;
            Settings.Default.PAXIP = this.textPaxIp.Text;
            Settings.Default.HasTokenWorks = this.checkTokwnWorks.IsChecked.GetValueOrDefault();
            Settings.Default.HasMove5000 = this.checkMove5000.IsChecked.GetValueOrDefault();
            Settings.Default.TDBankIP = this.textMove5000IpAddress.Text;

            // Save preferences
            Settings.Default.Save();
            
            // DialogResult can only be set on a window shown with ShowDialog, and the caller then
            // receives true.
            this.DialogResult = true;
            this.Close();
        }

        /// <summary>
        /// Discards the current App.Ing and builds a new one for the model in comboIngencio,
        /// passing the application start-up folder. The button is disabled while the device is
        /// worked on and re-enabled at the end. Exceptions are only logged, so one thrown after the
        /// button is disabled leaves it disabled.
        /// </summary>
        private void buttonResetIngenico_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (App.Ing != null)
                {
                    App.Ing = null;
                }

                App.Ing = IngenicoFactory.GetIngenico(this.comboIngencio.SelectedValue.ToString(), WinForms.Application.StartupPath);

                this.buttonResetIngenico.IsEnabled = false;

                // If the devices do not open, nothing is loaded or closed and the button is simply
                // re-enabled.
                if ((App.Ing != null) && (App.Ing.OpenAllDevices()))
                {
                    // DoEvents lets the window repaint between the slow device calls.
                    App.DoEvents();

                    App.Ing.ClearAllForms();

                    if (App.Ing.DeviceName() == "iSC250")
                    {
                        Cursor saveCursor = this.Cursor;

                        this.Cursor = Cursors.AppStarting;

                        // The pack goes to slot 1. The devices are then closed and reopened before
                        // the images go to slot 0 and the welcome form is displayed.
                        App.Ing.DownloadForm(1, "Ingenico Forms\\V5FORMSPACK.TGZ");
                        App.Ing.CloseAllDevices();
                        App.Ing.OpenAllDevices();
                        App.Ing.DownloadForm(0, "Ingenico Forms\\scv5logo.png");
                        App.Ing.DownloadForm(0, "Ingenico Forms\\image1.jpg");
                        App.Ing.DownloadForm(0, "Ingenico Forms\\image2.jpg");
                        App.Ing.DownloadForm(0, "Ingenico Forms\\image3.jpg");
                        App.Ing.DownloadForm(0, "Ingenico Forms\\image4.jpg");
                        App.Ing.DisplayForm(0, "Welcome.K3Z");

                        this.Cursor = saveCursor;
                    }
                    else
                    {
                        // The progress bar starts at 1 and gains 1 per form, and the taskbar shows
                        // Value / 10, so it reads 0.2 after the first form.
                        this.progessIngenico.Value = 1;
                        this.progessIngenico.Visibility = Visibility.Visible;
                        this.TaskbarItemInfo.ProgressState = TaskbarItemProgressState.Normal;

                        App.Ing.DisplayForm(31, "Ingenico Forms\\Receipt.icg"); this.progessIngenico.Value++; this.TaskbarItemInfo.ProgressValue = (this.progessIngenico.Value / 10); App.DoEvents();
                        App.Ing.DisplayForm(32, "Ingenico Forms\\SwipeCC.icg"); this.progessIngenico.Value++; this.TaskbarItemInfo.ProgressValue = (this.progessIngenico.Value / 10); App.DoEvents();
                        App.Ing.DisplayForm(33, "Ingenico Forms\\SignCC.icg"); this.progessIngenico.Value++; this.TaskbarItemInfo.ProgressValue = (this.progessIngenico.Value / 10); App.DoEvents();
                        App.Ing.DisplayForm(34, "Ingenico Forms\\picInsur.icg"); this.progessIngenico.Value++; this.TaskbarItemInfo.ProgressValue = (this.progessIngenico.Value / 10); App.DoEvents();
                        App.Ing.DisplayForm(35, "Ingenico Forms\\InsPic50.icg"); this.progessIngenico.Value++; this.TaskbarItemInfo.ProgressValue = (this.progessIngenico.Value / 10); App.DoEvents();
                        App.Ing.DisplayForm(36, "Ingenico Forms\\InsPc100.icg"); this.progessIngenico.Value++; this.TaskbarItemInfo.ProgressValue = (this.progessIngenico.Value / 10); App.DoEvents();
                        App.Ing.DisplayForm(38, "Ingenico Forms\\Sign.icg"); this.progessIngenico.Value++; this.TaskbarItemInfo.ProgressValue = (this.progessIngenico.Value / 10); App.DoEvents();
                        App.Ing.DisplayForm(39, "Ingenico Forms\\SwipeID.icg"); this.progessIngenico.Value++; this.TaskbarItemInfo.ProgressValue = (this.progessIngenico.Value / 10); App.DoEvents();
                        App.Ing.DisplayForm(40, "Ingenico Forms\\GetPin.icg"); this.progessIngenico.Value++; this.TaskbarItemInfo.ProgressValue = (this.progessIngenico.Value / 10); App.DoEvents();
                        App.Ing.DisplayForm(30, "Ingenico Forms\\Welcome.icg"); this.progessIngenico.Value++; this.TaskbarItemInfo.ProgressValue = (this.progessIngenico.Value / 10);

                        this.progessIngenico.Visibility = Visibility.Hidden;
                        this.TaskbarItemInfo.ProgressState = TaskbarItemProgressState.None;
                    }
                    // Both branches end by closing the devices opened above.
                    App.Ing.CloseAllDevices();
                }

                this.buttonResetIngenico.IsEnabled = true;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void buttonSigSettings_Click(object sender, RoutedEventArgs e)
        {
            
            SigPadSettingsWindow SetWindow = new SigPadSettingsWindow();
            
            SetWindow.ShowDialog();
        }

        private void checkboxCustomerWindow_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Fills comboNorlara and sets up the Norlara section from HasNorlaraSTX. It is called once
        /// from Window_Loaded; a second call would add every name again.
        /// </summary>
        private void GetMagtekDevices()
        {
            try
            {
                foreach (string s in this.listNorlaraDeviceNames)
                {
                    this.comboNorlara.Items.Add(s);
                }

                bool bNorlaraValid = Settings.Default.HasNorlaraSTX;

                // One stored flag drives the checkbox, the enabled state of the Norlara controls
                // and IsNorlaraValid.
                this.checkNorlara.IsChecked = this.NorlaraPanel.IsEnabled = this.comboNorlara.IsEnabled = this.buttonNorlaraInfo.IsEnabled = this.IsNorlaraValid = bNorlaraValid;
                this.textFeatureNotInstalled.Visibility = this.IsNorlaraValid ? Visibility.Hidden : Visibility.Visible;

                // Selects the stored device name. A value not in listNorlaraDeviceNames leaves no
                // selection, which buttonOK_Click rejects while Norlara is checked.
                this.comboNorlara.SelectedValue = Settings.Default.MagtekNorlaraSTX;

            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // Opens the link's address with the shell's default handler and marks the event
            // handled so it goes no further.
            Process.Start(e.Uri.AbsoluteUri);

            e.Handled = true;
        }

        private void textboxTerminalID_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Rejects input whose last character is not a digit, which for single keystrokes keeps
            // the box to digits.
            if (!Char.IsDigit(e.Text, e.Text.Length - 1))
            {
                e.Handled = true;
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            aiw.PostPageView();
            // Returns focus to the main window as this one closes.
            Application.Current.MainWindow.Focus();
        }

        /// <summary>
        /// Expects Owner to be set, since its icon is read outside the try. In the designer the
        /// settings work is skipped. Otherwise the Norlara section is set up first, then each
        /// stored value is copied into its control, the reverse of what buttonOK_Click saves.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Use same icon as parent window
            this.Icon = this.Owner.Icon;
            aiw = new ApplicationInsightWindow("Preferences");
            try
            {
                if (!DesignerProperties.GetIsInDesignMode(this))
                {
                    DirectoryInfo resourcesDir = new DirectoryInfo(WinForms.Application.StartupPath + "\\Resource Dictionaries");

                    GetMagtekDevices();

                    this.checkboxCustomerWindow.IsChecked = Settings.Default.CustomerWindowEnabled;

                    this.checkIngenico.IsChecked = Settings.Default.HasIngenico;
                    this.comboIngencio.SelectedValue = Settings.Default.IngenicoDevice;
                    this.checkMini.IsChecked = Settings.Default.HasMini;
                    this.checkIPP320.IsChecked = Settings.Default.HasIPP320;
                    // One stored TerminalID fills both boxes, and buttonOK_Click writes back from
                    // only one of them, depending on the Cayan box.
                    this.textboxSCPayTerminalID.Text = this.textboxTerminalID.Text = Settings.Default.TerminalID;
                    this.checkCayan.IsChecked = Settings.Default.HasCayan;
                    this.checkCayanLineItems.IsChecked = Settings.Default.CayanLineItems;
                    this.checkPAX.IsChecked = Settings.Default.HasPAX;
                    this.textboxPAX.Text = Settings.Default.PAXDevId;
                    this.textPaxIp.Text = Settings.Default.PAXIP;
                    this.checkTokwnWorks.IsChecked = Settings.Default.HasTokenWorks;
                    this.checkMove5000.IsChecked = Settings.Default.HasMove5000;
                    this.textMove5000IpAddress.Text = Settings.Default.TDBankIP;

                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
            
        }

        private void checkNorlara_Click(object sender, RoutedEventArgs e)
        {
            // Ticking the box also writes HasNorlaraSTX to the settings right away. Because
            // Settings.Default.Save is only called on OK, the change is not saved if the window is
            // cancelled.
            this.NorlaraPanel.IsEnabled = this.comboNorlara.IsEnabled = this.buttonNorlaraInfo.IsEnabled = Settings.Default.HasNorlaraSTX = this.IsNorlaraValid = Convert.ToBoolean(this.checkNorlara.IsChecked);
            this.textFeatureNotInstalled.Visibility = this.IsNorlaraValid ? Visibility.Hidden : Visibility.Visible;

            // Opening the list prompts for a device, which buttonOK_Click requires while the box
            // is ticked.
            if (this.IsNorlaraValid)
            {
                this.comboNorlara.IsDropDownOpen = true;
                this.comboNorlara.Focus();
            }
        }
    }
}
