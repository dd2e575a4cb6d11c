/*
 * Edits the options of one storage location in a modal WPF dialog, working in place on the
 * `Location` object that the caller sets before showing it. When the window loads, `Window_Loaded`
 * copies the `AdditionalLogins` flags and the move-out backdating limit into the controls. It also
 * fetches billing plans and insurance vendors from `App.estClient`. `Button_Click` checks the
 * alternate insurance name, rebuilds the flags from the checkboxes and closes with `DialogResult`
 * true. `Window_Closing` runs on every close, including cancel, and writes the lease-number and
 * backdating fields back to `Location`.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Velsatro.StorageCommander.ConfigurationManager
{
  /// <summary>
  /// Interaction logic for FacilityOptions.xaml
  /// </summary>
  public partial class FacilityOptions : Window
  {
    /// <summary>
    /// These dependency properties are registered without metadata, so each one starts as null
    /// until the caller or `Window_Loaded` sets it, and XAML bindings can observe every change.
    /// </summary>
    public static DependencyProperty EmployeeProperty = DependencyProperty.Register("Employee", typeof(ESTServices._Employee), typeof(FacilityOptions));

    public static DependencyProperty InsuranceVendorsProperty = DependencyProperty.Register("InsuranceVendors", typeof(ESTServices._Entity[]), typeof(FacilityOptions));

    public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(ESTServices._Location), typeof(FacilityOptions));

    public static DependencyProperty NoticesProperty = DependencyProperty.Register("Notices", typeof(ESTServices._NoticeDescriptionListItem[]), typeof(FacilityOptions));

    public static DependencyProperty PlansProperty = DependencyProperty.Register("Plans", typeof(ESTServices._DescriptionListItem[]), typeof(FacilityOptions));

    public FacilityOptions()
    {
      InitializeComponent();
    }

    /// <summary>
    /// This window does not read `Employee` itself; it only hands it on to
    /// `ProcessorSettingsWindow`.
    /// </summary>
    public ESTServices._Employee Employee
    {
      get { return (ESTServices._Employee)GetValue(EmployeeProperty); }

      set { SetValue(EmployeeProperty, value); }
    }

    /// <summary>
    /// Filled in `Window_Loaded` with the entities of type `InsuranceVendor`.
    /// </summary>
    public ESTServices._Entity[] InsuranceVendors
    {
      get { return (ESTServices._Entity[])GetValue(InsuranceVendorsProperty); }

      set { SetValue(InsuranceVendorsProperty, value); }
    }

    /// <summary>
    /// Every handler dereferences `Location` without a null check, so the caller must assign it
    /// before the window loads; all edits go straight into this object.
    /// </summary>
    public ESTServices._Location Location
    {
      get { return (ESTServices._Location)GetValue(LocationProperty); }

      set { SetValue(LocationProperty, value); }
    }

    public ESTServices._NoticeDescriptionListItem[] Notices
    {
      get { return (ESTServices._NoticeDescriptionListItem[])GetValue(NoticesProperty); }

      set { SetValue(NoticesProperty, value); }
    }

    /// <summary>
    /// Filled in `Window_Loaded` from `GetBillingPlanList` for this location's id.
    /// </summary>
    public ESTServices._DescriptionListItem[] Plans
    {
      get { return (ESTServices._DescriptionListItem[])GetValue(PlansProperty); }

      set { SetValue(PlansProperty, value); }
    }

    private void Button_Click(object sender, RoutedEventArgs e)
    {
      // `GetValueOrDefault` treats an unchecked or indeterminate box as false. The check runs
      // before anything changes `Location`, so when it fails the flags stay as they were and the
      // window stays open with focus on the empty textbox.
      if (checkRenameInsur.IsChecked.GetValueOrDefault() && string.IsNullOrEmpty(textboxAltInsurance.Text))
      {
        MessageBox.Show("The alternate insurance name cannot be empty if the checkbox is checked.");
        this.textboxAltInsurance.Focus();

        return;
      }
      // The flags are reset to `None` first, so a box that is unchecked drops its flag. For
      // example, with only `MoveIn` and `Payment` checked, the result is `None | MoveIn |
      // Payment`, and every earlier flag is gone.
      this.Location.AdditionalLogins = ESTServices.EnumAdditionalLogins.None;
      if (this.checkAdjustment.IsChecked.GetValueOrDefault())
      {
        this.Location.AdditionalLogins |= ESTServices.EnumAdditionalLogins.Adjustment;
      }

      if (this.checkChargeAccount.IsChecked.GetValueOrDefault())
      {
        this.Location.AdditionalLogins |= ESTServices.EnumAdditionalLogins.ChargeAnAccount;
      }

      if (this.checkMerchandise.IsChecked.GetValueOrDefault())
      {
        this.Location.AdditionalLogins |= ESTServices.EnumAdditionalLogins.MerchandiseSale;
      }

      if (this.checkMoveIn.IsChecked.GetValueOrDefault())
      {
        this.Location.AdditionalLogins |= ESTServices.EnumAdditionalLogins.MoveIn;
      }

      if (this.checkMoveOut.IsChecked.GetValueOrDefault())
      {
        this.Location.AdditionalLogins |= ESTServices.EnumAdditionalLogins.MoveOut;
      }

      if (this.checkNSF.IsChecked.GetValueOrDefault())
      {
        this.Location.AdditionalLogins |= ESTServices.EnumAdditionalLogins.NSF;
      }

      if (this.checkPayment.IsChecked.GetValueOrDefault())
      {
        this.Location.AdditionalLogins |= ESTServices.EnumAdditionalLogins.Payment;
      }

      if (this.checkReservation.IsChecked.GetValueOrDefault())
      {
        this.Location.AdditionalLogins |= ESTServices.EnumAdditionalLogins.Reservation;
      }

      if (this.checkReverse.IsChecked.GetValueOrDefault())
      {
        this.Location.AdditionalLogins |= ESTServices.EnumAdditionalLogins.Reverse;
      }

      if (this.checkTransfer.IsChecked.GetValueOrDefault())
      {
        this.Location.AdditionalLogins |= ESTServices.EnumAdditionalLogins.Transfer;
      }

      if (this.checkUpdateContract.IsChecked.GetValueOrDefault())
      {
        this.Location.AdditionalLogins |= ESTServices.EnumAdditionalLogins.UpdateContract;
      }

      // `DialogResult` true tells the code that called `ShowDialog` to accept the edits; closing
      // then raises `Window_Closing`, which writes the remaining fields.
      DialogResult = true;
      this.Close();
    }

    private void buttonClearDeclineReceipt_Click(object sender, RoutedEventArgs e)
    {
      // Each Clear handler deselects its combo and resets the matching id on `Location` to
      // `Guid.Empty`, so the display and the stored value are both cleared.
      this.comboDeclinedReceipt.SelectedIndex = -1;
      this.Location.DeclinedId = Guid.Empty;
    }

    private void buttonClearInsur_Click(object sender, RoutedEventArgs e)
    {
      this.comboInsurContract.SelectedIndex = -1;
      this.Location.InsuranceContractID = Guid.Empty;
    }

    private void buttonClearNSF_Click(object sender, RoutedEventArgs e)
    {
      this.comboNSF.SelectedIndex = -1;
      this.Location.NSFNoticeId = Guid.Empty;
    }

    private void buttonClearReceipt_Click(object sender, RoutedEventArgs e)
    {
      this.comboReceipt.SelectedIndex = -1;
      this.Location.RecieptId = Guid.Empty;
    }

    private void ButtonClearResReceipt_Click(object sender, RoutedEventArgs e)
    {
      this.comboResReceipt.SelectedIndex = -1;
      this.Location.ReservationConfirmationId = Guid.Empty;
    }

    private void ButtonClearTransReceipt_Click(object sender, RoutedEventArgs e)
    {
      this.comboTransReceipt.SelectedIndex = -1;
      this.Location.TransferReceiptId = Guid.Empty;
    }

    private void buttonProcessorSettings_Click(object sender, RoutedEventArgs e)
    {
      // `Cayan` processors open a settings window that also receives the employee; every other
      // type opens the list of `Location.Processors`.
      var processorType = this.Location.ProcessorType;
      if (processorType == ESTServices.EnumProcessorTypes.Cayan)
      {
        new ProcessorSettingsWindow()
        {
          Owner = this,
          Location = this.Location,
          Employee = this.Employee
        }.ShowDialog();
        return;
      }
      // Only the list path is wrapped: an exception there is logged through `App.LogError` and
      // then swallowed, so this dialog stays open.
      try
      {
        new ProcessorListWindow()
        {
          Owner = this,
          Location = this.Location,
          Processors = this.Location.Processors
        }.ShowDialog();
      }
      catch (Exception ex)
      {
        App.LogError(ex);
      }
    }

    private void buttonRequiredFields_Click(object sender, RoutedEventArgs e)
    {
      // `RequiredFieldsWindow` edits the same `Location` object, and the result of `ShowDialog` is
      // ignored here.
      new RequiredFieldsWindow()
      {
        Owner = this,
        Location = this.Location
      }.ShowDialog();
    }

    /// <summary>
    /// Filters the processor choices by their integer value: 0, 1 and 4 through 9 are shown, while
    /// 2, 3 and anything from 10 up are hidden. An item that is not an `EnumProcessorTypes` keeps
    /// the default `Accepted` value.
    /// </summary>
    private void CollectionViewSource_Filter(object sender, System.Windows.Data.FilterEventArgs e)
    {
      if (e.Item is ESTServices.EnumProcessorTypes)
      {
        var type = (ESTServices.EnumProcessorTypes)e.Item;
        var value = (int)type;
        if ((value >= 0 && value <= 1) || (value >= 4 && value <= 9))
        {
          e.Accepted = true;
          return;
        }

        e.Accepted = false;
      }

    }

    private void comboProcessor_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
    {
      // Runs again on every change of selection, so the debit-card checkbox always follows the
      // selected processor.
      this.EnableDisableDebitCards();
    }

    private void EnableDisableDebitCards()
    {
      var type = this.comboProcessor.SelectedValue;
      // The selected value may be null when nothing is chosen, and the null test on
      // `checkDebitCards` covers a call made before that control exists.
      if (type != null && this.checkDebitCards != null)
      {

        // `StorageCommanderPay` forces debit cards off and hides the box; `Hidden`, unlike
        // `Collapsed`, keeps its space in the layout.
        if ((ESTServices.EnumProcessorTypes)type == ESTServices.EnumProcessorTypes.StorageCommanderPay)
        {
          this.checkDebitCards.IsChecked = false;
          this.checkDebitCards.IsEnabled = false;
          this.checkDebitCards.Visibility = Visibility.Hidden;
          return;
        }

        // For any other processor the box is shown and enabled again, but its checked state is
        // left as it was.
        this.checkDebitCards.IsEnabled = true;
        this.checkDebitCards.Visibility = Visibility.Visible;
      }
    }

    private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Any positive last contract number turns auto-increment on; a value of 0 or below turns it
      // off.
      this.Location.AutoIncrementLeaseNumber = doubleLastContractNumber.Value > 0.0 ? true : false;
      // An unchecked box stores -1. A checked box with 0 days stores 0. A checked box with a
      // nonzero value, or an indeterminate box, leaves `RestrictBackdatingMoveOut` as it already
      // is at this point.
      if (this.checkMoveOutDays.IsChecked == false)
      {
        this.Location.RestrictBackdatingMoveOut = -1;
      }
      if (this.checkMoveOutDays.IsChecked == true && this.doubleMODays.Value == 0.0)
      {
        this.Location.RestrictBackdatingMoveOut = 0;
      }
    }

    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
      // Reads `Owner.Icon`, so the caller must set `Owner` before showing the window.
      this.Icon = this.Owner.Icon;

      // All the boxes are cleared first, and then each one is checked only if its whole flag is
      // present. For example, `AdditionalLogins` = `Payment | Transfer` checks just those two
      // boxes, whatever their earlier state.
      this.checkAdjustment.IsChecked = false;
      this.checkChargeAccount.IsChecked = false;
      this.checkMerchandise.IsChecked = false;
      this.checkMoveIn.IsChecked = false;
      this.checkMoveOut.IsChecked = false;
      this.checkNSF.IsChecked = false;
      this.checkPayment.IsChecked = false;
      this.checkReservation.IsChecked = false;
      this.checkReverse.IsChecked = false;
      this.checkTransfer.IsChecked = false;
      this.checkUpdateContract.IsChecked = false;
      
      if ((this.Location.AdditionalLogins & ESTServices.EnumAdditionalLogins.Adjustment) == ESTServices.EnumAdditionalLogins.Adjustment)
      {
        this.checkAdjustment.IsChecked = true;
      }

      if ((this.Location.AdditionalLogins & ESTServices.EnumAdditionalLogins.ChargeAnAccount) == ESTServices.EnumAdditionalLogins.ChargeAnAccount)
      {
        this.checkChargeAccount.IsChecked = true;
      }

      if ((this.Location.AdditionalLogins & ESTServices.EnumAdditionalLogins.MerchandiseSale) == ESTServices.EnumAdditionalLogins.MerchandiseSale)
      {
        this.checkMerchandise.IsChecked = true;
      }

      if ((this.Location.AdditionalLogins & ESTServices.EnumAdditionalLogins.MoveIn) == ESTServices.EnumAdditionalLogins.MoveIn)
      {
        this.checkMoveIn.IsChecked = true;
      }

      if ((this.Location.AdditionalLogins & ESTServices.EnumAdditionalLogins.MoveOut) == ESTServices.EnumAdditionalLogins.MoveOut)
      {
        this.checkMoveOut.IsChecked = true;
      }

      if ((this.Location.AdditionalLogins & ESTServices.EnumAdditionalLogins.NSF) == ESTServices.EnumAdditionalLogins.NSF)
      {
        this.checkNSF.IsChecked = true;
      }

      if ((this.Location.AdditionalLogins & ESTServices.EnumAdditionalLogins.Payment) == ESTServices.EnumAdditionalLogins.Payment)
      {
        this.checkPayment.IsChecked = true;
      }

      if ((this.Location.AdditionalLogins & ESTServices.EnumAdditionalLogins.Reservation) == ESTServices.EnumAdditionalLogins.Reservation)
      {
        this.checkReservation.IsChecked = true;
      }

      if ((this.Location.AdditionalLogins & ESTServices.EnumAdditionalLogins.Reverse) == ESTServices.EnumAdditionalLogins.Reverse)
      {
        this.checkReverse.IsChecked = true;
      }

      if ((this.Location.AdditionalLogins & ESTServices.EnumAdditionalLogins.Transfer) == ESTServices.EnumAdditionalLogins.Transfer)
      {
        this.checkTransfer.IsChecked = true;
      }

      if ((this.Location.AdditionalLogins & ESTServices.EnumAdditionalLogins.UpdateContract) == ESTServices.EnumAdditionalLogins.UpdateContract)
      {
        this.checkUpdateContract.IsChecked = true;
      }

      // This mirrors `Window_Closing`: -1 leaves the box as it is, while 0 or more checks the box
      // and loads that number of days.
      if (this.Location.RestrictBackdatingMoveOut > -1)
      {
        this.checkMoveOutDays.IsChecked = true;
        this.doubleMODays.Value = this.Location.RestrictBackdatingMoveOut;
      }

      // These service calls run on every load of the window, and no exception from them is caught
      // here.
      this.Plans = App.estClient.GetBillingPlanList(this.Location.LocationId, App.RegistrationAuthorization);
      this.InsuranceVendors = App.estClient.GetEntities(Guid.Empty, true, false, ESTServices.EnumEntityTypes.InsuranceVendor, App.RegistrationAuthorization);
      // Called last, so the debit-card box matches whatever processor is selected once loading is
      // done.
      this.EnableDisableDebitCards();
    }
  }
}
