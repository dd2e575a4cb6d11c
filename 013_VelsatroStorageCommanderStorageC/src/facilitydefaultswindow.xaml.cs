/*
 * A settings dialog. When it loads, it fills its controls from the application Settings. The user
 * can pick a receipt printer and a theme file, and OK writes every value back and saves. Themes
 * are .xaml resource dictionaries in a "Resource Dictionaries" folder next to the executable.
 * Changing the selection only sets a dirty flag; Apply, or OK while the flag is set, parses the
 * file and swaps it into the application's merged dictionaries. The processor picker appears only
 * when the bound Location has more than one processor. Each handler logs exceptions through
 * App.LogError instead of letting them escape.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Shapes;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for FacilityDefaultsWindow.xaml
    /// </summary>
    public partial class FacilityDefaultsWindow : Window
    {
        #region Declarations

        /// <summary>
        /// Created in Window_Loaded, not in the constructor. If loading fails before that point, it
        /// stays null, and the call in Window_Closing throws, which is caught and logged.
        /// </summary>
        ApplicationInsightWindow aiw;
        /// <summary>
        /// Starts false and is set true only by comboSchemas_SelectionChanged. Nothing resets it,
        /// so once it is set, every OK applies the theme again.
        /// </summary>
        bool bIsDirty;
        /// <summary>
        /// The caller supplies this before showing the window; Window_Loaded reads its processors
        /// and processor type.
        /// </summary>
        public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(ESTServices._Location), typeof(FacilityDefaultsWindow));
        public ESTServices._Location Location { get { return (ESTServices._Location)GetValue(LocationProperty); } set { SetValue(LocationProperty, value); } }
        /// <summary>
        /// Holds the full path of the theme file last applied by SetResourceDictionary. It stays
        /// null if no theme was applied while the window was open.
        /// </summary>
        public string SelectedFileName;
        #endregion

        #region Constructor
        public FacilityDefaultsWindow()
        {
            try
            {
                InitializeComponent();
                bIsDirty = false;
            }
            catch (Exception e)
            {
                App.LogError(e);
            }
        }
        #endregion

        #region Buttons

        /// <summary>
        /// Applies the selected theme at once, without saving Settings or touching bIsDirty.
        /// </summary>
        private void buttonApply_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SetResourceDictionary();
            }
            catch (Exception ee)
            {
                App.LogError(ee);
            }
        }

        /// <summary>
        /// Closes without saving. DialogResult stays unset, so ShowDialog returns false.
        /// </summary>
        private void buttonClose_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ee)
            {
                App.LogError(ee);
            }
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Values go into the in-memory Settings one at a time. If a later line throws, the
                // values already assigned stay changed in memory but are not saved.
                Properties.Settings.Default.ReceiptPrinter = textPrinterName.Text;
                // With no selection, the stored contact type is kept.
                if (comboContactType.SelectedValue != null)
                    Properties.Settings.Default.ContactType = comboContactType.SelectedValue.ToString();
                if (comboProcessors.SelectedItem != null)
                    Properties.Settings.Default.DefaultProcessor = ((ESTServices._Processor)comboProcessors.SelectedItem).Description;

                if (bIsDirty)
                    SetResourceDictionary();

                Properties.Settings.Default.Alternates = checkboxAlternates.IsChecked.GetValueOrDefault();
                Properties.Settings.Default.AuthorizedAccess = checkboxAuthAccess.IsChecked.GetValueOrDefault();
                Properties.Settings.Default.Employer = checkboxEmployer.IsChecked.GetValueOrDefault();
                Properties.Settings.Default.Fingerprints = checkboxFingerprints.IsChecked.GetValueOrDefault();
                Properties.Settings.Default.Photos = checkboxPhotos.IsChecked.GetValueOrDefault();

                // Settings holds a separate bool for each radio button. Whether only one of the
                // five can be true depends on how the buttons are grouped.
                Properties.Settings.Default.MiPrompt = rbuttonMIPrompt.IsChecked.GetValueOrDefault();
                Properties.Settings.Default.MiNone = rbuttonMINone.IsChecked.GetValueOrDefault();
                Properties.Settings.Default.MiPrint = rbuttonMIPrint.IsChecked.GetValueOrDefault();
                Properties.Settings.Default.MiEmail = rbuttonMIEmail.IsChecked.GetValueOrDefault();
                Properties.Settings.Default.MiBoth = rbuttonMIBoth.IsChecked.GetValueOrDefault();
                Properties.Settings.Default.MiPrintCount = Convert.ToInt32(nbrMIcopies.Value);

                Properties.Settings.Default.PayPrompt = rbuttonPmtPrompt.IsChecked.GetValueOrDefault();
                Properties.Settings.Default.PayNone = rbuttonPmtNone.IsChecked.GetValueOrDefault();
                Properties.Settings.Default.PayPrint = rbuttonPmtPrint.IsChecked.GetValueOrDefault();
                Properties.Settings.Default.PayEmail = rbuttonPmtEmail.IsChecked.GetValueOrDefault();
                Properties.Settings.Default.PayBoth = rbuttonPmtBoth.IsChecked.GetValueOrDefault();
                Properties.Settings.Default.PayPrintCount = Convert.ToInt32(nbrPmtcopies.Value);

                // Convert.ToInt32 throws on empty or non-numeric text such as "12a". The catch
                // then logs the error, Save and Close are skipped, and the dialog stays open.
                Properties.Settings.Default.sigWidth = Convert.ToInt32(tbSigWidth.Text);
                Properties.Settings.Default.sigHeight = Convert.ToInt32(tbSigHeight.Text);
                Properties.Settings.Default.AllowActionsDuringAutopay = checkAllowActionsDuringAutopay.IsChecked.GetValueOrDefault();
                Properties.Settings.Default.SendEmailCopyToFacility = checkSendCopyOfEmailToFacility.IsChecked.GetValueOrDefault();
                Properties.Settings.Default.MoveOutBalanceAllowTransferToAnyUnit = checkMoveOutBalanceAllowTransferToAnyUnit.IsChecked.GetValueOrDefault();
                Properties.Settings.Default.MoveOutBalanceAllowHoldOnAccountIfCustomerHasOtherUnits = checkMoveOutBalanceAllowHoldOnAccountIfCustomerHasOtherUnits.IsChecked.GetValueOrDefault();
                Properties.Settings.Default.DisableDuplicateCardDetection = checkboxDisableDuplicateCardDetection.IsChecked.GetValueOrDefault();
                Properties.Settings.Default.DisableCvvPromptOnTerminal = checkboxDisableCvvPromptOnTerminal.IsChecked.GetValueOrDefault();
                // Saved even when its container is hidden for a location that is not
                // FirstAmerican.
                Properties.Settings.Default.fapsPort = Convert.ToInt32(fapsPort.Value);
                
                // Settings are written to storage only here; every earlier assignment lives in
                // memory until this call.
                Properties.Settings.Default.Save();
                DialogResult = true;
                Close();
            }
            catch (Exception ee)
            {
                App.LogError(ee);
            }
        }

        private void buttonSelect_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Used only to pick a queue, so page ranges are turned off. Cancelling leaves the
                // printer text unchanged.
                System.Windows.Controls.PrintDialog pd = new System.Windows.Controls.PrintDialog();
                pd.UserPageRangeEnabled = false;
                if (pd.ShowDialog().GetValueOrDefault())
                {
                    // FullName is the queue's full name; for a shared printer, this includes its
                    // server.
                    textPrinterName.Text = pd.PrintQueue.FullName;
                }
            }
            catch (Exception ee)
            {
                App.LogError(ee);
            }
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Only marks the theme as changed; the file is not loaded until Apply, or OK.
        /// </summary>
        private void comboSchemas_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                bIsDirty = true;
            }
            catch (Exception ee)
            {
                App.LogError(ee);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Parses the selected .xaml file and merges it into the application resources in place of
        /// the previous theme. A file whose root is not a ResourceDictionary fails the cast; the
        /// error is logged, and the current theme stays in place.
        /// </summary>
        private void SetResourceDictionary()
        {
            try
            {
                // A SelectedIndex of -1, meaning nothing is selected, makes the method do nothing.
                if (comboSchemas.SelectedIndex >= 0)
                {
                    ResourceDictionary rd = null;

                    // Every combo item is a FileInfo added in Window_Loaded, so the cast holds.
                    SelectedFileName = ((FileInfo)comboSchemas.SelectedItem).FullName;

                    // XamlReader.Load reads the whole stream, so the file can be closed before the
                    // dictionary is merged.
                    using (FileStream fs = new FileStream(SelectedFileName, FileMode.Open, FileAccess.Read))
                    {
                        rd = ((ResourceDictionary)XamlReader.Load(fs));
                    }

                    // find the existing movable dictionary stripe and remove it.
                    if (Application.Current.Resources.MergedDictionaries.Count > 0)
                    {
                        ResourceDictionary previousTheme = new ResourceDictionary();
                        foreach (ResourceDictionary r in Application.Current.Resources.MergedDictionaries)
                        {
                            // The theme dictionary is recognised as a merged dictionary with more
                            // than 15 keys, and the last such match wins. If none matches, previousTheme
                            // stays a new empty dictionary, so nothing is removed.
                            if (r.Keys.Count > 15)
                                previousTheme = r;
                        }
                        if (Application.Current.Resources.MergedDictionaries.Contains(previousTheme))
                            Application.Current.Resources.MergedDictionaries.Remove(previousTheme);
                    }

                    // add our new one
                    Application.Current.Resources.MergedDictionaries.Add(rd);
                }
            }
            catch (Exception e)
            {
                App.LogError(e);
            }
        }
        #endregion

        /// <summary>
        /// Runs on every close path, including OK and Close, so one page view is posted per close.
        /// Focus then returns to the main window.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                aiw.PostPageView();
                Application.Current.MainWindow.Focus();
            }
            catch (Exception ee)
            {
                App.LogError(ee);
            }
        }

        /// <summary>
        /// Fills the controls from Settings. It must run before OK, because OK writes every control
        /// back, and any control left unfilled would overwrite its saved value.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Needs an Owner. Without one, this throws, the rest of loading is skipped, and
                // the error is logged.
                this.Icon = this.Owner.Icon;
                aiw = new ApplicationInsightWindow("Defaults");
                // Skips the file system and Settings while the window is shown in the designer.
                if (System.ComponentModel.DesignerProperties.GetIsInDesignMode(this) == false)
                {
                    // Looks for the theme folder next to the executable, for example
                    // "<startup>\Resource Dictionaries".
                    DirectoryInfo di = new DirectoryInfo(System.Windows.Forms.Application.StartupPath + "\\Resource Dictionaries");
                    if (di.Exists)
                    {
                        FileInfo[] rdDictionaries = di.GetFiles("*.xaml");
                        if (rdDictionaries is FileInfo[])
                        {
                            foreach (FileInfo fi in rdDictionaries)
                            {
                                // The name check is case-sensitive. Files whose names contain
                                // "OEM" or "Default", such as "DefaultBlue.xaml", are never
                                // listed.
                                if (!fi.Name.Contains("OEM") && !fi.Name.Contains("Default"))
                                {
                                    comboSchemas.Items.Add(fi);
                                    // Selects fi only when Preferences is non-empty and fi's
                                    // string form equals the file-name part of Preferences. For
                                    // example, "C:\Themes\Blue.xaml" matches an entry that reads
                                    // "Blue.xaml".
                                    if (!(Properties.Settings.Default.Preferences == null || Properties.Settings.Default.Preferences == "" || fi.ToString() != System.IO.Path.GetFileName(Properties.Settings.Default.Preferences)))
                                        comboSchemas.SelectedItem = fi;
                                }
                            }
                        }
                    }
                    else
                    {
                        // A missing folder is logged, but the other settings still load.
                        App.LogError("Unable to locate 'Resource Dictionaries' folder.", true);
                    }
                    // If nothing matched Preferences, the first listed theme is selected.
                    if (comboSchemas.Items.Count > 0 && comboSchemas.SelectedItem == null)
                        comboSchemas.SelectedIndex = 0;

                    textPrinterName.Text = Properties.Settings.Default.ReceiptPrinter;
                    // What OK saves, so OK keeps what was not changed.
                    checkboxAlternates.IsChecked = Properties.Settings.Default.Alternates;
                    checkboxAuthAccess.IsChecked = Properties.Settings.Default.AuthorizedAccess;
                    checkboxEmployer.IsChecked = Properties.Settings.Default.Employer;
                    checkboxFingerprints.IsChecked = Properties.Settings.Default.Fingerprints;
                    checkboxPhotos.IsChecked = Properties.Settings.Default.Photos;
                    rbuttonMIPrompt.IsChecked = Properties.Settings.Default.MiPrompt;
                    rbuttonMINone.IsChecked = Properties.Settings.Default.MiNone;
                    rbuttonMIPrint.IsChecked = Properties.Settings.Default.MiPrint;
                    rbuttonMIEmail.IsChecked = Properties.Settings.Default.MiEmail;
                    rbuttonMIBoth.IsChecked = Properties.Settings.Default.MiBoth;
                    nbrMIcopies.Value = Properties.Settings.Default.MiPrintCount;
                    rbuttonPmtPrompt.IsChecked = Properties.Settings.Default.PayPrompt;
                    rbuttonPmtNone.IsChecked = Properties.Settings.Default.PayNone;
                    rbuttonPmtPrint.IsChecked = Properties.Settings.Default.PayPrint;
                    rbuttonPmtEmail.IsChecked = Properties.Settings.Default.PayEmail;
                    rbuttonPmtBoth.IsChecked = Properties.Settings.Default.PayBoth;
                    nbrPmtcopies.Value = Properties.Settings.Default.PayPrintCount;
                    tbSigWidth.Text = Properties.Settings.Default.sigWidth.ToString();
                    tbSigHeight.Text = Properties.Settings.Default.sigHeight.ToString();
                    checkAllowActionsDuringAutopay.IsChecked = Properties.Settings.Default.AllowActionsDuringAutopay;
                    checkSendCopyOfEmailToFacility.IsChecked = Properties.Settings.Default.SendEmailCopyToFacility;
                    checkMoveOutBalanceAllowTransferToAnyUnit.IsChecked = Properties.Settings.Default.MoveOutBalanceAllowTransferToAnyUnit;
                    checkMoveOutBalanceAllowHoldOnAccountIfCustomerHasOtherUnits.IsChecked = Properties.Settings.Default.MoveOutBalanceAllowHoldOnAccountIfCustomerHasOtherUnits;
                    checkboxDisableDuplicateCardDetection.IsChecked = Properties.Settings.Default.DisableDuplicateCardDetection;
                    checkboxDisableCvvPromptOnTerminal.IsChecked = Properties.Settings.Default.DisableCvvPromptOnTerminal;
                    fapsPort.Value = Properties.Settings.Default.fapsPort;
                    // The items are enum values, so the value parsed below can be compared with
                    // them directly.
                    comboContactType.ItemsSource = Enum.GetValues(typeof(ESTServices.EnumContactTypes));
                    // Failures here are swallowed, and the lines after still run. For example, a
                    // stored contact type that is not an enum member name makes Enum.Parse throw,
                    // and the combo is left unselected.
                    try
                    {
                        // With zero or one processor, the group is collapsed and the combo gets no
                        // items, so OK leaves DefaultProcessor as it was.
                        if (Location != null && Location.Processors != null && Location.Processors.Length > 1)
                        {
                            groupProcessors.Visibility = Visibility.Visible;
                            comboProcessors.ItemsSource = Location.Processors;
                            foreach (ESTServices._Processor processor in Location.Processors)
                            {
                                // Matches by Description, the same field OK saves.
                                if (processor.Description == Properties.Settings.Default.DefaultProcessor)
                                    comboProcessors.SelectedValue = processor.Description;
                            }
                            // If no processor matches the saved description, the first one is
                            // selected.
                            if (comboProcessors.SelectedValue == null)
                                comboProcessors.SelectedIndex = 0;
                        }
                        else
                        {
                            groupProcessors.Visibility = Visibility.Collapsed;
                        }
                        if (!String.IsNullOrEmpty(Properties.Settings.Default.ContactType))
                            comboContactType.SelectedValue = (ESTServices.EnumContactTypes)Enum.Parse(typeof(ESTServices.EnumContactTypes), Properties.Settings.Default.ContactType);
                    }
                    catch { }
                    // The port control is hidden only when a Location is set and its type is not
                    // FirstAmerican. With no Location, it keeps the visibility set in XAML.
                    if(Location != null && Location.ProcessorType != ESTServices.EnumProcessorTypes.FirstAmerican)
                    {
                        fapsPortContainer.Visibility = Visibility.Collapsed;
                    }
                }
            }
            catch (Exception ee)
            {
                App.LogError(ee);
            }

        }
    }
}
