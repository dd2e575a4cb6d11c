/*
 * Edits one _Processor record in a modal WPF dialog. The dialog has a fixed set of labels and text
 * boxes that are relabeled, shown or hidden to suit the processor type picked in a combo box. The
 * caller sets CurrentProcessor and IsNew before the window loads. Window_Loaded selects the stored
 * type, copies the record into the boxes through LoadData and, unless the type is None, lays out
 * the form through SwitchData. Later combo changes only call SwitchData, which leaves the box text
 * as it is. A confirmed save writes the boxes back into the same CurrentProcessor instance through
 * SaveData and sets DialogResult to true, while a confirmed cancel sets it to false and writes
 * nothing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System.Windows.Data;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    /// <summary>
    /// Interaction logic for ProcessorEditWindow.xaml
    /// </summary>
    public partial class ProcessorEditWindow : Window
    {
        /// <summary>
        /// Set by the caller before the window loads. SwitchData enables the type-specific boxes
        /// and the type combo only when this is true, so an existing processor shows them
        /// read-only. buttonSave_Click also chooses its stronger warning from it. The description
        /// box is not in SwitchData's list and stays editable either way.
        /// </summary>
        public bool IsNew = false;
        #region CurrentProcessor

        /// <summary>
        /// Registered with no metadata, so it defaults to null and the XAML can bind to it.
        /// Window_Loaded and buttonSave_Click dereference it without a null check, so it must be
        /// assigned before the window is shown.
        /// </summary>
        public static DependencyProperty CurrentProcessorProperty = DependencyProperty.Register("CurrentProcessor", typeof(_Processor), typeof(ProcessorEditWindow));

        /// <summary>
        /// CLR wrapper over CurrentProcessorProperty; reads and writes go through the dependency
        /// property store, so bindings see values assigned here.
        /// </summary>
        public _Processor CurrentProcessor
        {
            get { return (_Processor)GetValue(CurrentProcessorProperty); }
            set { SetValue(CurrentProcessorProperty, value); }
        }
        #endregion
        public ProcessorEditWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stays false until Window_Loaded has set the combo's initial selection. That assignment
        /// can raise SelectionChanged, and this flag makes the handler ignore it, so the handler
        /// never lays out the form during load. Once the flag is true, every later change in the
        /// combo re-lays out the form.
        /// </summary>
        private bool bLoaded = false;

        private void buttonClose_Click(object sender, RoutedEventArgs e)
        {
            // Cancel asks for confirmation first, and answering No leaves the dialog open with its
            // edits. On Yes the record is left untouched, because SaveData is the only method here
            // that writes to CurrentProcessor.
            if (System.Windows.MessageBox.Show("Are you certain that you want to cancel this change?", "Cancel Changes?", MessageBoxButton.YesNo, MessageBoxImage.Question)
                == MessageBoxResult.Yes)
            {
                // false tells a ShowDialog caller that the edit was abandoned.
                this.DialogResult = false;
                this.Close();
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // A processor of type None has nothing to load. The combo is set to None and the
            // method returns before LoadData and SwitchData run, so the type-specific rows keep
            // whatever state the XAML gives them until the user picks a type.
            if (CurrentProcessor.ProcessorType == EnumProcessorTypes.None)
            {
                this.comboProcessorTypes.SelectedValue = EnumProcessorTypes.None;

                // Set before returning so that the user's first pick in the combo reaches
                // SwitchData through the handler.
                bLoaded = true;

                return;
            }

            // The stored type must be selected first because SwitchData decides the layout from
            // comboProcessorTypes.SelectedItem, not from CurrentProcessor.
            this.comboProcessorTypes.SelectedItem = CurrentProcessor.ProcessorType;

            // Fills only the boxes that belong to the stored type; boxes that type does not use
            // keep their XAML text.
            LoadData(CurrentProcessor);

            // Called after the selection is set and before bLoaded becomes true, so this is the
            // only SwitchData call during load. It also disables the entry boxes and the combo
            // when IsNew is false.
            SwitchData();

            bLoaded = true;
        }

        /// <summary>
        /// Copies the trimmed text of the description, and of the boxes that belong to the selected
        /// type, into the given processor. Properties the type does not map are left as they were.
        /// For example, switching a record from FirstAmerican to OpenEdge keeps its old GatewayId
        /// and the rest alongside the new tokens. The type written is the combo's selection, which
        /// can differ from the type the record was loaded with.
        /// </summary>
        private void SaveData(_Processor currentProcessor)
        {
            currentProcessor.Description = this.textDescription.Text.Trim();
            // SelectedItem is typed object and is null when nothing is selected. In that case the
            // type test below skips the switch and only Description is saved.
            var _tempProcessorType = comboProcessorTypes.SelectedItem;

            if (_tempProcessorType is EnumProcessorTypes)
            {
                switch ((EnumProcessorTypes)_tempProcessorType)
                {
                    // FirstAmerican uses all ten boxes: textbox1 to textbox6 in the order shown,
                    // then the Retail, MOTO, eCommerce and Bank rows.
                    case EnumProcessorTypes.FirstAmerican:
                        currentProcessor.GatewayId = this.textbox1.Text.Trim();
                        currentProcessor.TransCenterId = this.textbox2.Text.Trim();
                        currentProcessor.DeviceId = this.textbox3.Text.Trim();
                        currentProcessor.MerchantId = this.textbox4.Text.Trim();
                        currentProcessor.AchMerchantId = this.textbox5.Text.Trim();
                        currentProcessor.AchDeviceId = this.textbox6.Text.Trim();
                        currentProcessor.RetailId = this.textRetail.Text.Trim();
                        currentProcessor.MotoId = this.textMoto.Text.Trim();
                        currentProcessor.ECommerceId = this.textEComm.Text.Trim();
                        currentProcessor.BankId = this.textBank.Text.Trim();
                        currentProcessor.ProcessorType = EnumProcessorTypes.FirstAmerican;
                        break;
                    // OpenEdge and PayPros store the same two token properties from the first two
                    // boxes; only the ProcessorType written differs.
                    case EnumProcessorTypes.OpenEdge:
                        currentProcessor.RetailToken = this.textbox1.Text.Trim();
                        currentProcessor.OnlineToken = this.textbox2.Text.Trim();
                        currentProcessor.ProcessorType = EnumProcessorTypes.OpenEdge;
                        break;
                    case EnumProcessorTypes.PayPros:
                        currentProcessor.RetailToken = this.textbox1.Text.Trim();
                        currentProcessor.OnlineToken = this.textbox2.Text.Trim();
                        currentProcessor.ProcessorType = EnumProcessorTypes.PayPros;
                        break;
                    case EnumProcessorTypes.ELTEREL:
                        // The same property sits in a different box per type. DeviceId is in
                        // textbox3 for FirstAmerican, textbox4 for ELTEREL and textbox5 for TDBank.
                        // Moving one of them means changing LoadData and SwitchData as well.
                        currentProcessor.MerchantId = this.textbox1.Text.Trim();
                        currentProcessor.MerchantName = this.textbox2.Text.Trim();
                        currentProcessor.MerchantPassword = this.textbox3.Text.Trim();
                        currentProcessor.DeviceId = this.textbox4.Text.Trim();
                        currentProcessor.ECommerceId = this.textbox5.Text.Trim();
                        currentProcessor.GatewayId = this.textbox6.Text.Trim();
                        currentProcessor.RegKey = this.textRetail.Text.Trim();
                        currentProcessor.ProcessorType = EnumProcessorTypes.ELTEREL;
                        break;
                    // StorageCommanderPay keeps a single value, MerchantId, taken from textbox1.
                    case EnumProcessorTypes.StorageCommanderPay:
                        currentProcessor.MerchantId = this.textbox1.Text.Trim();
                        currentProcessor.ProcessorType = EnumProcessorTypes.StorageCommanderPay;
                        break;
                    // TDBank stores five values under captions that SwitchData names differently
                    // from the properties. The box captioned "Batch File Passcode:" (textbox4) is
                    // saved to AchMerchantId, and "Sub Merchant ID:" (textbox5) is saved to
                    // DeviceId. LoadData reads them back from the same boxes.
                    case EnumProcessorTypes.TDBank:
                        currentProcessor.ProcessorType = EnumProcessorTypes.TDBank;
                        currentProcessor.MerchantId = this.textbox1.Text.Trim();
                        currentProcessor.MerchantPassword = this.textbox2.Text.Trim();
                        currentProcessor.RegKey = this.textbox3.Text.Trim();
                        currentProcessor.AchMerchantId = this.textbox4.Text.Trim();
                        currentProcessor.DeviceId = this.textbox5.Text.Trim();
                        break;
                    // None and any value without a case save only the description and leave
                    // ProcessorType unchanged.
                    default:
                        break;
                }
            }
        
        }

        /// <summary>
        /// Mirror of SaveData for the record's stored type: each property goes into the same box
        /// SaveData reads it from. Loading and then saving with no edits therefore writes the same
        /// values back, apart from trimming.
        /// </summary>
        private void LoadData(_Processor currentProcessor)
        {
            // The description is loaded for every type, including those with no case below.
            this.textDescription.Text = currentProcessor.Description;
            switch (currentProcessor.ProcessorType)
            {
                case EnumProcessorTypes.FirstAmerican:
                    this.textbox1.Text = currentProcessor.GatewayId;
                    this.textbox2.Text = currentProcessor.TransCenterId;
                    this.textbox3.Text = currentProcessor.DeviceId;
                    this.textbox4.Text = currentProcessor.MerchantId;
                    this.textbox5.Text = currentProcessor.AchMerchantId;
                    this.textbox6.Text = currentProcessor.AchDeviceId;
                    this.textRetail.Text = currentProcessor.RetailId;
                    this.textMoto.Text = currentProcessor.MotoId;
                    this.textEComm.Text = currentProcessor.ECommerceId;
                    this.textBank.Text = currentProcessor.BankId;

                    break;
                // PayPros falls through to OpenEdge because both keep RetailToken in textbox1 and
                // OnlineToken in textbox2.
                case EnumProcessorTypes.PayPros:
                case EnumProcessorTypes.OpenEdge:
                    this.textbox1.Text = currentProcessor.RetailToken;
                    this.textbox2.Text = currentProcessor.OnlineToken;
                    break;
                case EnumProcessorTypes.ELTEREL:
                    this.textbox1.Text = currentProcessor.MerchantId;
                    this.textbox2.Text = currentProcessor.MerchantName;
                    this.textbox3.Text = currentProcessor.MerchantPassword;
                    this.textbox4.Text = currentProcessor.DeviceId;
                    this.textbox5.Text = currentProcessor.ECommerceId;
                    this.textbox6.Text = currentProcessor.GatewayId;
                    this.textRetail.Text = currentProcessor.RegKey;
                    break;
                case EnumProcessorTypes.StorageCommanderPay:
                    this.textbox1.Text = currentProcessor.MerchantId;
                    break;
                case EnumProcessorTypes.TDBank:
                    this.textbox1.Text = currentProcessor.MerchantId;
                    this.textbox2.Text = currentProcessor.MerchantPassword;
                    this.textbox3.Text = currentProcessor.RegKey;
                    this.textbox4.Text = currentProcessor.AchMerchantId;
                    this.textbox5.Text = currentProcessor.DeviceId;
                    break;
                // A type with no case leaves every type-specific box as it is.
                default:
                    break;
            }
        }

        /// <summary>
        /// Runs SwitchData for selection changes made after load. The handler is detached while
        /// SwitchData runs, because SwitchData assigns comboProcessorTypes.SelectedItem in several
        /// cases and a SelectionChanged raised by that assignment would otherwise call back in
        /// here. Box contents are neither reloaded nor cleared, so text typed under one type is
        /// still in the shared boxes after switching to another.
        /// </summary>
        private void comboProcessorTypes_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (bLoaded)
            {
                this.comboProcessorTypes.SelectionChanged -= new SelectionChangedEventHandler(comboProcessorTypes_SelectionChanged);
                SwitchData();
                this.comboProcessorTypes.SelectionChanged += new SelectionChangedEventHandler(comboProcessorTypes_SelectionChanged);
            }

        }

        /// <summary>
        /// Lays out the form for the type selected in the combo. It sets each label's caption,
        /// shows the boxes the type uses and hides the rest. Because the shared boxes carry
        /// different properties per type, a caption set here has to match the box that SaveData and
        /// LoadData use for that type. A null or non-enum selection takes the else branch and hides
        /// every type-specific row.
        /// </summary>
        private void SwitchData()
        {
            // One chained assignment sets the enabled state of all ten entry boxes and of the type
            // combo to IsNew. It runs before the switch and does not depend on the selected type,
            // so after load an existing processor can change neither its type nor its settings.
            this.textbox1.IsEnabled = this.textbox2.IsEnabled = this.textbox3.IsEnabled =
                this.textbox4.IsEnabled = this.textbox5.IsEnabled = this.textbox6.IsEnabled = 
                this.comboProcessorTypes.IsEnabled = this.textMoto.IsEnabled =
                this.textEComm.IsEnabled = this.textBank.IsEnabled =
                this.textRetail.IsEnabled = IsNew;
            var _tempProcessorType = comboProcessorTypes.SelectedItem;

            if (_tempProcessorType is EnumProcessorTypes)
            {
                switch ((EnumProcessorTypes)_tempProcessorType)
                {
                    // FirstAmerican shows every row: the six numbered boxes plus the Retail, MOTO,
                    // eCommerce and Bank rows.
                    case EnumProcessorTypes.FirstAmerican:
                        this.label1.Visibility = System.Windows.Visibility.Visible;
                        this.label2.Visibility = Visibility.Visible;
                        this.label3.Visibility = Visibility.Visible;
                        this.label4.Visibility = Visibility.Visible;
                        this.label5.Visibility = Visibility.Visible;
                        this.label6.Visibility = Visibility.Visible;
                        this.label7.Visibility = Visibility.Visible;
                        this.labelRetail.Visibility = Visibility.Visible;
                        this.textRetail.Visibility = Visibility.Visible;
                        this.labelMOTO.Visibility = Visibility.Visible;
                        this.textMoto.Visibility = Visibility.Visible;
                        this.textEComm.Visibility = Visibility.Visible;
                        this.labelEComm.Visibility = Visibility.Visible;
                        this.labelBank.Visibility = Visibility.Visible;
                        this.textBank.Visibility = Visibility.Visible;
                        this.label1.Content = "Gateway Id:";
                        this.label2.Content = "Trans Center Id:";
                        this.label3.Content = "CC Processor Id:";
                        this.label4.Content = "CC Merchant Id:";
                        this.label5.Content = "ACH Merchant Id:";
                        this.label6.Content = "ACH Processor Id:";
                        this.textbox1.Visibility = System.Windows.Visibility.Visible;
                        this.textbox2.Visibility = Visibility.Visible;
                        this.textbox3.Visibility = Visibility.Visible;
                        this.textbox4.Visibility = Visibility.Visible;
                        this.textbox5.Visibility = Visibility.Visible;
                        this.textbox6.Visibility = Visibility.Visible;
                        break;
                    // PayPros shows only the first two rows, captioned as tokens, and hides the
                    // other numbered and named rows.
                    case EnumProcessorTypes.PayPros:
                        this.label1.Visibility = System.Windows.Visibility.Visible;
                        this.label2.Visibility = Visibility.Visible;
                        this.textbox1.Visibility = System.Windows.Visibility.Visible;
                        this.textbox2.Visibility = Visibility.Visible;
                        this.label1.Content = "Retail Token:";
                        this.label2.Content = "Online Token:";
                        this.label3.Visibility = Visibility.Hidden;
                        this.label4.Visibility = Visibility.Hidden;
                        this.label5.Visibility = Visibility.Hidden;
                        this.label6.Visibility = Visibility.Hidden;
                        this.label7.Visibility = Visibility.Hidden;
                        this.textbox3.Visibility = Visibility.Hidden;
                        this.textbox4.Visibility = Visibility.Hidden;
                        this.textbox5.Visibility = Visibility.Hidden;
                        this.textbox6.Visibility = Visibility.Hidden;
                        this.labelRetail.Visibility = Visibility.Hidden;
                        this.textRetail.Visibility = Visibility.Hidden;
                        this.labelMOTO.Visibility = Visibility.Hidden;
                        this.textMoto.Visibility = Visibility.Hidden;
                        this.textEComm.Visibility = Visibility.Hidden;
                        this.labelEComm.Visibility = Visibility.Hidden;
                        this.labelBank.Visibility = Visibility.Hidden;
                        this.textBank.Visibility = Visibility.Hidden;

                        // Reassigns the value that is already selected; the SelectionChanged
                        // handler detaches itself around SwitchData because of assignments like
                        // this one.
                        this.comboProcessorTypes.SelectedItem = EnumProcessorTypes.PayPros;
                        break;
                    // OpenEdge gets the same two-token layout as PayPros.
                    case EnumProcessorTypes.OpenEdge:
                        this.label1.Visibility = System.Windows.Visibility.Visible;
                        this.label2.Visibility = Visibility.Visible;
                        this.textbox1.Visibility = System.Windows.Visibility.Visible;
                        this.textbox2.Visibility = Visibility.Visible;
                        this.label1.Content = "Retail Token:";
                        this.label2.Content = "Online Token:";
                        this.label3.Visibility = Visibility.Hidden;
                        this.label4.Visibility = Visibility.Hidden;
                        this.label5.Visibility = Visibility.Hidden;
                        this.label6.Visibility = Visibility.Hidden;
                        this.label7.Visibility = Visibility.Hidden;
                        this.textbox3.Visibility = Visibility.Hidden;
                        this.textbox4.Visibility = Visibility.Hidden;
                        this.textbox5.Visibility = Visibility.Hidden;
                        this.textbox6.Visibility = Visibility.Hidden;
                        this.labelRetail.Visibility = Visibility.Hidden;
                        this.textRetail.Visibility = Visibility.Hidden;
                        this.labelMOTO.Visibility = Visibility.Hidden;
                        this.textMoto.Visibility = Visibility.Hidden;
                        this.textEComm.Visibility = Visibility.Hidden;
                        this.labelEComm.Visibility = Visibility.Hidden;
                        this.labelBank.Visibility = Visibility.Hidden;
                        this.textBank.Visibility = Visibility.Hidden;

                        this.comboProcessorTypes.SelectedItem = EnumProcessorTypes.OpenEdge;
                        break;
                    // ELTEREL uses the six numbered boxes plus the Retail row; the MOTO, eCommerce
                    // and Bank rows are hidden.
                    case EnumProcessorTypes.ELTEREL:
                        this.label1.Visibility = System.Windows.Visibility.Visible;
                        this.label2.Visibility = Visibility.Visible;
                        this.label3.Visibility = Visibility.Visible;
                        this.label4.Visibility = Visibility.Visible;
                        this.label5.Visibility = Visibility.Visible;
                        this.label6.Visibility = Visibility.Visible;
                        this.labelRetail.Visibility = Visibility.Visible;
                        this.label1.Content = "Merchant Id:";
                        this.label2.Content = "User Id:";
                        this.label3.Content = "Password:";
                        this.label4.Content = "TransIt DevId:";
                        this.label5.Content = "TSEP DevId:";
                        this.label6.Content = "Gateway Id:";
                        // For ELTEREL the Retail Id row is reused for RegKey. Its label and width
                        // change here to match. SaveData and LoadData read and write RegKey
                        // through textRetail for this type.
                        this.labelRetail.Content = "RegKey:";
                        this.textRetail.Width = 250;
                        this.textbox1.Visibility = System.Windows.Visibility.Visible;
                        this.textbox2.Visibility = Visibility.Visible;
                        this.textbox3.Visibility = Visibility.Visible;
                        this.textbox4.Visibility = Visibility.Visible;
                        this.textbox5.Visibility = Visibility.Visible;
                        this.textbox6.Visibility = Visibility.Visible;
                        this.textRetail.Visibility = Visibility.Visible;
                        this.labelMOTO.Visibility = Visibility.Hidden;
                        this.textMoto.Visibility = Visibility.Hidden;
                        this.textEComm.Visibility = Visibility.Hidden;
                        this.labelEComm.Visibility = Visibility.Hidden;
                        this.labelBank.Visibility = Visibility.Hidden;
                        this.textBank.Visibility = Visibility.Hidden;
                        break;
                    // StorageCommanderPay shows only the first row, for the merchant id.
                    case EnumProcessorTypes.StorageCommanderPay:
                        this.label1.Visibility = System.Windows.Visibility.Visible;
                        this.textbox1.Visibility = System.Windows.Visibility.Visible;
                        this.label1.Content = "Merchant Id:";
                        this.label2.Visibility = Visibility.Hidden;
                        this.label3.Visibility = Visibility.Hidden;
                        this.label4.Visibility = Visibility.Hidden;
                        this.label5.Visibility = Visibility.Hidden;
                        this.label6.Visibility = Visibility.Hidden;
                        this.label7.Visibility = Visibility.Hidden;
                        this.textbox4.Visibility = Visibility.Hidden;
                        this.textbox5.Visibility = Visibility.Hidden;
                        this.textbox6.Visibility = Visibility.Hidden;
                        this.textbox2.Visibility = Visibility.Hidden;
                        this.textbox3.Visibility = Visibility.Hidden;
                        this.labelRetail.Visibility = Visibility.Hidden;
                        this.textRetail.Visibility = Visibility.Hidden;
                        this.labelMOTO.Visibility = Visibility.Hidden;
                        this.textMoto.Visibility = Visibility.Hidden;
                        this.textEComm.Visibility = Visibility.Hidden;
                        this.labelEComm.Visibility = Visibility.Hidden;
                        this.labelBank.Visibility = Visibility.Hidden;
                        this.textBank.Visibility = Visibility.Hidden;
                        this.comboProcessorTypes.SelectedItem = EnumProcessorTypes.StorageCommanderPay;
                        break;
                    // TDBank shows the first five numbered rows and hides textbox6 and the four
                    // named rows.
                    case EnumProcessorTypes.TDBank:
                        this.label1.Visibility = System.Windows.Visibility.Visible;
                        this.label2.Visibility = Visibility.Visible;
                        this.label3.Visibility = Visibility.Visible;
                        this.label4.Visibility = Visibility.Visible;
                        this.label5.Visibility = Visibility.Visible;
                        this.textbox1.Visibility = System.Windows.Visibility.Visible;
                        this.textbox2.Visibility = Visibility.Visible;
                        this.textbox3.Visibility = Visibility.Visible;
                        this.textbox4.Visibility = Visibility.Visible;
                        this.textbox5.Visibility = Visibility.Visible;
                        this.label1.Content = "Merchant ID:";
                        this.label2.Content = "Payments Passcode:";
                        this.label3.Content = "Profiles Passcode:";
                        this.label4.Content = "Batch File Passcode:";
                        this.label5.Content = "Sub Merchant ID:";
                        this.label6.Visibility = Visibility.Hidden;
                        this.label7.Visibility = Visibility.Hidden;
                        this.textbox6.Visibility = Visibility.Hidden;
                        this.labelRetail.Visibility = Visibility.Hidden;
                        this.textRetail.Visibility = Visibility.Hidden;
                        this.labelMOTO.Visibility = Visibility.Hidden;
                        this.textMoto.Visibility = Visibility.Hidden;
                        this.textEComm.Visibility = Visibility.Hidden;
                        this.labelEComm.Visibility = Visibility.Hidden;
                        this.labelBank.Visibility = Visibility.Hidden;
                        this.textBank.Visibility = Visibility.Hidden;

                        this.comboProcessorTypes.SelectedItem = EnumProcessorTypes.TDBank;

                        break;
                    // None and any value without its own case hide every type-specific label and
                    // box.
                    case EnumProcessorTypes.None:
                    default:
                        this.label1.Visibility = System.Windows.Visibility.Hidden;
                        this.label2.Visibility = Visibility.Hidden;
                        this.label3.Visibility = Visibility.Hidden;
                        this.label4.Visibility = Visibility.Hidden;
                        this.label5.Visibility = Visibility.Hidden;
                        this.label6.Visibility = Visibility.Hidden;
                        this.label7.Visibility = Visibility.Hidden;
                        this.textbox1.Visibility = Visibility.Hidden;
                        this.textbox2.Visibility = Visibility.Hidden;
                        this.textbox3.Visibility = Visibility.Hidden;
                        this.textbox4.Visibility = Visibility.Hidden;
                        this.textbox5.Visibility = Visibility.Hidden;
                        this.textbox6.Visibility = Visibility.Hidden;
                        this.labelRetail.Visibility = Visibility.Hidden;
                        this.textRetail.Visibility = Visibility.Hidden;
                        this.labelMOTO.Visibility = Visibility.Hidden;
                        this.textMoto.Visibility = Visibility.Hidden;
                        this.textEComm.Visibility = Visibility.Hidden;
                        this.labelEComm.Visibility = Visibility.Hidden;
                        this.labelBank.Visibility = Visibility.Hidden;
                        this.textBank.Visibility = Visibility.Hidden;
                        break;
                }
            }
            else
            {
                // Reached when SelectedItem is null or not an EnumProcessorTypes; the result is
                // the same as the None case.
                this.label1.Visibility = System.Windows.Visibility.Hidden;
                this.label2.Visibility = Visibility.Hidden;
                this.label3.Visibility = Visibility.Hidden;
                this.label4.Visibility = Visibility.Hidden;
                this.label5.Visibility = Visibility.Hidden;
                this.label6.Visibility = Visibility.Hidden;
                this.label7.Visibility = Visibility.Hidden;
                this.textbox1.Visibility = Visibility.Hidden;
                this.textbox2.Visibility = Visibility.Hidden;
                this.textbox3.Visibility = Visibility.Hidden;
                this.textbox4.Visibility = Visibility.Hidden;
                this.textbox5.Visibility = Visibility.Hidden;
                this.textbox6.Visibility = Visibility.Hidden;
                this.labelRetail.Visibility = Visibility.Hidden;
                this.textRetail.Visibility = Visibility.Hidden;
                this.labelMOTO.Visibility = Visibility.Hidden;
                this.textMoto.Visibility = Visibility.Hidden;
                this.textEComm.Visibility = Visibility.Hidden;
                this.labelEComm.Visibility = Visibility.Hidden;
                this.labelBank.Visibility = Visibility.Hidden;
                this.textBank.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// The prompt is worded more strongly when IsNew is true, because SwitchData disables the
        /// settings boxes whenever IsNew is false. Only on Yes does SaveData run and DialogResult
        /// become true. SaveData writes into the CurrentProcessor object itself, so the caller
        /// reads the edits from the instance it passed in.
        /// </summary>
        private void buttonSave_Click(object sender, RoutedEventArgs e)
        {
            if (System.Windows.MessageBox.Show(IsNew ? "Are you certain that you want to save your changes? You will not be able to edit the merchant accounts settings after they are saved."
                : "Are you certain that you want to save your changes?",
                "Save Changes?", MessageBoxButton.YesNo, MessageBoxImage.Question)
                == MessageBoxResult.Yes)
            {
                SaveData(CurrentProcessor);
                this.DialogResult = true;
                this.Close();
            }
        }

        /// <summary>
        /// Filter for the CollectionViewSource that feeds the type combo. It accepts exactly the
        /// seven types handled by the switches above and rejects any other enum value. The direct
        /// cast assumes every item in the source is an EnumProcessorTypes, since unboxing any other
        /// item type throws.
        /// </summary>
        private void CollectionViewSource_Filter(object sender, FilterEventArgs e)
        {
            var _enum = (EnumProcessorTypes)e.Item;

            switch (_enum)
            {
                case EnumProcessorTypes.None:
                case EnumProcessorTypes.PayPros:
                case EnumProcessorTypes.ELTEREL:
                case EnumProcessorTypes.OpenEdge:
                case EnumProcessorTypes.FirstAmerican:
                case EnumProcessorTypes.StorageCommanderPay:
                case EnumProcessorTypes.TDBank:
                    e.Accepted = true;
                    break;
                default:
                    e.Accepted = false;
                    break;
            }
        }
    }

}
