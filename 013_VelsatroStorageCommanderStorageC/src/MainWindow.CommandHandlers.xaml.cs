  /*
   * Implements the main window's command handlers for move-ins, move-outs, reservations, payments,
   * end of day, reports and other tasks, plus the quick-view sort handlers and the saving and
   * restoring of settings. When a command comes from a context-menu MenuItem, its Tag carries a
   * _Space or _Contract, and the handler passes that object to a specific helper such as
   * MoveInUnit, ReserveAUnit, MoveOutAContract or MakeAPayment. Otherwise a general child window
   * opens, seeded from the window's cached lists (billingPlans, products, spaces, sizes,
   * contracts) and CurrentFacility, with this window as Owner. The sort handlers rebuild the
   * SortDescriptions of a list's default view from radio-button state, and RestoreSettings and
   * SaveSettings carry the same radio choices and the selected tab through Properties.Settings.
   * Nearly every handler catches its own exceptions and sends them to App.LogError, so a failure
   * stays inside that one command.
   */
  using Velsatro.Map;
  using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
  using Velsatro.StorageCommander.StorageCommanderV5.Activities.Classes;
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Diagnostics;
  using System.Runtime.InteropServices;
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Data;
  using System.Windows.Threading;
  using Microsoft.Win32;
  using System.Windows.Markup;
  using System.Windows.Media.Effects;
  using System.Drawing.Text;
  using System.Windows.Input;
  using System.Net;
  using System.IO.Compression;
  using System.Management;
  using System.Drawing;
  using System.ServiceModel;

  using System.Windows.Media;
  using Newtonsoft.Json;
  
  namespace Velsatro.StorageCommander.StorageCommanderV5
  {
      /// <summary>
      /// Interaction logic for MainWindow.xaml
      /// </summary>
      public partial class MainWindow : Window
      {
          #region Private Methods
  
          /// <summary>
          /// Opens a move-in for a unit when the command comes from a MenuItem whose Tag is a
          /// _Space with a non-empty UnitId, and returns early on that path. Every other path ends
          /// by opening an empty MoveInWindow below. That includes a missing or wrong-typed Tag, an
          /// empty UnitId (after the warning box), and any logged exception. The empty window gets
          /// the same cached plans, products, features, unit types, units, sizes and facility as
          /// the seeded paths.
          /// </summary>
          private void MoveIn(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
          {
              try
              {
                  if (sender.GetType() == typeof(MenuItem))
                  {
                      if (sender.GetType() == typeof(MenuItem))
                      { 
                          if (((MenuItem)sender).Tag != null)
                          {
                              // The check compares exact types, so a Tag holding a subclass of
                              // _Space would not match and would fall through to the empty window.
                              if (((MenuItem)sender).Tag.GetType() == typeof(_Space))
                              {
                                  _Space space = ((MenuItem)sender).Tag as _Space;
                                  // A map space with an empty UnitId has no unit record behind it.
                                  // The user is warned, and because there is no return on this
                                  // branch, execution continues to the empty move-in window after
                                  // the try block.
                                  if (space.UnitId != Guid.Empty)
                                  {
                                      MoveInUnit(space);
                                      return;
                                  }
                                  else
                                      App.MessageBoxShow("The unit that you selected does not exist or information could not found.  The map may need to be updated to remove this unit.  Please contact technical support for assistance.", "Unit Does Not Exist!", MessageBoxButton.OK, MessageBoxImage.Warning);
                              }
                          }
                      }
                      else if (((ListBoxItem)e.OriginalSource).Content.GetType() == typeof(_Contact))
                      {
                          MoveInFromContact((_Contact)((ListBoxItem)e.OriginalSource).Content);
                          return;
                      }
                  }
              }
              catch (Exception ex)
              {
                  // The exception is logged twice, once in full and once with a short context
                  // message flagged true. Control then still reaches the empty move-in window.
                  App.LogError(ex);
                  App.LogError("Error with move-in button", true);
              }
              // The general window is modeless (Show, not ShowDialog), so the main window stays
              // usable while the move-in is in progress.
              MoveInWindow moveInWindow = new MoveInWindow
              {
                  BillPlans = this.billingPlans,
                  Products = this.products
              };
              moveInWindow.merchCtrl.LoadShoppingCartItems(this.products);
              moveInWindow.unitSelector.UnitFeatures = this._unitFeatures;
              moveInWindow.unitSelector.UnitTypes = this.UnitTypes;
              moveInWindow.Units = this.spaces;
              moveInWindow.Sizes = this.sizes;
              moveInWindow.Location = CurrentFacility;
              moveInWindow.Owner = this;
              moveInWindow.Show();
          }
  
          /// <summary>
          /// Starts a move-in from an existing reservation. It loads the contract by id, seeds a
          /// MoveInWindow with that contract's unit, customer, rates, photos, comments, alternates
          /// and employer, and shows it modelessly. Only the first returned contract is used. Any
          /// exception is logged and no window appears.
          /// </summary>
          private void MoveInFromReservation(Guid gContractId)
          {
              try
              {
                  _Contract[] contracts = null;
                  // An empty id skips the server call entirely, so contracts stays null and the
                  // reservation is treated as having no customer.
                  if (gContractId != Guid.Empty)
                      contracts = App.estClient.GetContracts(gContractId, true, false, App.RegistrationAuthorization);
  
                  // A reservation that returns no contract cannot be moved in from here. The user
                  // is told to make the unit Available first, and no window opens.
                  if (contracts == null || contracts.Length == 0)
                  {
                      App.MessageBoxShow("This reservation does not have a customer associated with it, change the status to Available before move-in.");
                      return;
                  }
  
                  if (contracts != null && contracts.Length > 0)
                  {
                      MoveInWindow moveInWindow = new MoveInWindow
                      {
                          BillPlans = this.billingPlans,
                          Products = this.products
                      };
                      moveInWindow.merchCtrl.LoadShoppingCartItems(this.products);
                      moveInWindow.Units = this.spaces;
                      moveInWindow.unitSelector.UnitFeatures = this._unitFeatures;
                      moveInWindow.unitSelector.UnitTypes = this.UnitTypes;
  
                      // The unit on the contract becomes the selected unit before the reservation
                      // checks below, because those checks read SelectedUnit back.
                      moveInWindow.unitSelector.SelectedUnit = contracts[0].Unit;
                      // The original reserved contract and unit ids are recorded only when the
                      // unit is still in Reserved status. They are copied onto both the window and
                      // its unit selector so each one knows which reservation is being converted.
                      if (contracts[0].Unit.Status == EnumUnitStatus.Reserved)
                      {
                          moveInWindow.gOriginalReservedContractId = contracts[0].ContractId;
                          moveInWindow.gOriginalReservedUnitId = contracts[0].Unit.UnitId;
                          moveInWindow.unitSelector.gOriginalReservedUnitId = moveInWindow.gOriginalReservedUnitId;
  
                          // When the selected unit has a size, its four standard rates (monthly,
                          // daily, hourly, weekly) are overwritten with the rates stored on the
                          // reserved contract. The move-in then reads the reserved prices instead
                          // of the current standard ones.
                          if (moveInWindow.unitSelector.SelectedUnit.Size != null)
                          {
                              moveInWindow.unitSelector.SelectedUnit.Size.StandardMonthlyRate = contracts[0].MonthlyRate;
                              moveInWindow.unitSelector.SelectedUnit.Size.StandardDailyRate = contracts[0].DailyRate;
                              moveInWindow.unitSelector.SelectedUnit.Size.StandardHourlyRate = contracts[0].HourlyRate;
                              moveInWindow.unitSelector.SelectedUnit.Size.StandardWeeklyRate = contracts[0].WeeklyRate;
                          }
                      }
                      moveInWindow.Sizes = this.sizes;
                      moveInWindow.Location = CurrentFacility;
  
  
                      // The transaction cart takes the reserved contract itself and its id, so the
                      // move-in completes that contract rather than building a new one. The
                      // customer editor and notes control are bound to the same entity and
                      // contract id.
                      moveInWindow.MoveIn.TransactionCart.Contract = contracts[0];
                      moveInWindow.MoveIn.TransactionCart.ContractId = contracts[0].ContractId;
                      moveInWindow.customerEdit.Entity = contracts[0].Entity;
                      moveInWindow.notesCtrl.ContractId = contracts[0].ContractId;
                      moveInWindow.notesCtrl.Entity = contracts[0].Entity;
                      // The move-in date on the contract is stamped with the current local time,
                      // marked explicitly as local kind.
                      moveInWindow.MoveIn.TransactionCart.Contract.MovedIn = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Local);
  
                      // Photos and comments are fetched from the server for this contract id each
                      // time the window is opened, not taken from a cache.
                      moveInWindow.photoCtrl.Photos = App.estClient.GetBinaryObjectsFor(moveInWindow.MoveIn.TransactionCart.Contract.ContractId, EnumBinaryObjectTypes.Images, true, false, App.RegistrationAuthorization);
                      moveInWindow.notesCtrl.Comments = App.estClient.GetComments(contracts[0].ContractId, true, false, App.RegistrationAuthorization);
                      // Alternates are assigned only when the array is non-empty, so the alternate
                      // list keeps its own default otherwise.
                      if (contracts[0].Alternates != null && contracts[0].Alternates.Length > 0)
                      {
                          moveInWindow.alternateList.EntityList = contracts[0].Alternates;
                      }
  
                      // Only the first employer in the entity's Employer array is shown in the
                      // employee editor.
                      if (contracts[0].Entity.Employer != null && contracts[0].Entity.Employer.Length > 0)
                      {
                          moveInWindow.employeeEdit.Entity = contracts[0].Entity.Employer[0];
                      }
  
                      moveInWindow.Owner = this;
                      moveInWindow.Show();
                  }
              }
              catch (Exception e)
              {
                  App.LogError(e);
              }
          }
  
          /// <summary>
          /// Builds, shows and returns a MoveInWindow preselected with the given unit, with the
          /// contract's rates copied from the unit's size. It returns null, after logging, if
          /// anything throws. A null Unit still opens the window, with no unit id or rates set on
          /// the contract.
          /// </summary>
          private MoveInWindow MoveInUnit(_Space Unit)
          {
              try
              {
                  MoveInWindow moveInWindow = new MoveInWindow
                  {
                      BillPlans = this.billingPlans,
                      Products = this.products
                  };
                  moveInWindow.merchCtrl.LoadShoppingCartItems(this.products);
                  moveInWindow.Location = CurrentFacility;
                  moveInWindow.unitSelector.UnitFeatures = this._unitFeatures;
                  moveInWindow.unitSelector.UnitTypes = this.UnitTypes;
                  moveInWindow.Units = this.spaces;
                  moveInWindow.Sizes = this.sizes;
                  moveInWindow.Owner = this;
                  moveInWindow.unitSelector.SelectedUnit = Unit;
                  // The contract's Unit is assigned even when Unit is null. Only the id and rate
                  // copies below depend on a non-null unit.
                  moveInWindow.MoveIn.TransactionCart.Contract.Unit = Unit;
                  // The four rates come from the unit's Size standard rates. For example, a size
                  // with a StandardMonthlyRate of 85 gives the new contract a MonthlyRate of 85.
                  if (Unit != null)
                  {
                      moveInWindow.MoveIn.TransactionCart.Contract.UnitId = Unit.UnitId;
                      moveInWindow.MoveIn.TransactionCart.Contract.MonthlyRate = Unit.Size.StandardMonthlyRate;
                      moveInWindow.MoveIn.TransactionCart.Contract.DailyRate = Unit.Size.StandardDailyRate;
                      moveInWindow.MoveIn.TransactionCart.Contract.HourlyRate = Unit.Size.StandardHourlyRate;
                      moveInWindow.MoveIn.TransactionCart.Contract.WeeklyRate = Unit.Size.StandardWeeklyRate;
                  }
                  // The window is shown before it is returned, so callers receive an already
                  // visible, modeless window.
                  moveInWindow.Show();
                  return moveInWindow;
              }
              catch (Exception e)
              {
                  App.LogError(e);
                  return null;
              }
          }
  
          /// <summary>
          /// Moves the mouse pointer to the centre of the image carousel. The centre is found in
          /// the carousel's own coordinates as half its actual width and height, converted to
          /// screen coordinates with PointToScreen, and truncated to whole pixels for the Windows
          /// Forms cursor. For example, a 400 by 300 carousel gives the local point (200, 150). If
          /// the carousel's top-left sits at screen point (100, 50), the cursor goes to (300, 200).
          /// </summary>
          private void MoveMouseToImage(object sender, ExecutedRoutedEventArgs e)
          {
              try
              {
                  System.Windows.Forms.Cursor CurrentCursor = new System.Windows.Forms.Cursor(System.Windows.Forms.Cursor.Current.Handle);
                  System.Windows.Point screenPosition = imageCarousel.PointToScreen(new System.Windows.Point(imageCarousel.ActualWidth / 2, imageCarousel.ActualHeight / 2));
                  // The cast to int truncates rather than rounds, so a screen X of 300.7 becomes
                  // 300.
                  System.Windows.Forms.Cursor.Position = new System.Drawing.Point((int)screenPosition.X, (int)screenPosition.Y);
              }
              catch (Exception ex)
              {
                  App.LogError(ex);
              }
          }
  
          /// <summary>
          /// Starts a move-out. When the sender is a MenuItem whose Tag is a _Contract, that
          /// contract is passed on. Every other case calls MoveOutAContract with null.
          /// </summary>
          private void MoveOut(object sender, ExecutedRoutedEventArgs e)
          {
              try
              {
                  if (sender.GetType() == typeof(MenuItem))
                  {
                      if (((MenuItem)sender).Tag != null && ((MenuItem)sender).Tag.GetType() == typeof(_Contract))
                      {
                          MoveOutAContract((_Contract)((MenuItem)sender).Tag);
                      }
                      else
                          MoveOutAContract(null);
                  }
                  else
                      MoveOutAContract(null);
              }
              catch (Exception ex)
              {
                  App.LogError(ex);
              }
          }
  
          /// <summary>
          /// Starts a move-out for the contract selected in listCustomers. The full contract is
          /// reloaded from the server by the selected item's ContractId.
          /// </summary>
          private void MoveOutList(object sender, ExecutedRoutedEventArgs e)
          {
              try
              {
                  // Any failure is discarded by the empty catch below, with no log and no message.
                  // That includes having no item selected, which makes the cast-and-read throw.
                  _Contract[] Contracts = App.estClient.GetContracts(((_ContractListItem)listCustomers.SelectedItem).ContractId, true, false, App.RegistrationAuthorization);
                  if (Contracts != null)
                  {
                      // Only the first returned contract is considered, and it is moved out only
                      // while its ActiveEnd is still later than now. An already ended contract
                      // does nothing.
                      if (Contracts[0].ActiveEnd > DateTime.Now)
                          MoveOutAContract(Contracts[0]);
                  }
              }
              catch { }
          }
  
          /// <summary>
          /// Opens the payment portal address through Process.Start, which on the .NET Framework
          /// hands it to the shell's default handler, normally a browser. Failures are logged, not
          /// shown.
          /// </summary>
          private void NavigateToSCPayPage()
          {
              try
              {
                  Process.Start(@"https://www.payportal.example/pay");
              }
              catch (Exception e)
              {
                  App.LogError(e);
              }
          }
  
          private void OtherIncome(object sender, ExecutedRoutedEventArgs e)
          {
          }
  
          /// <summary>
          /// Takes a payment. A MenuItem whose Tag is a _Contract goes straight to MakeAPayment for
          /// that contract. Any other sender, or a MenuItem without a contract Tag, opens a general
          /// PaymentWindow.
          /// </summary>
          private void Payment(object sender, ExecutedRoutedEventArgs e)
          {
              try
              {
                  if (sender.GetType() == typeof(MenuItem))
                  {
                      MenuItem meuItemSender = sender as MenuItem;
                      if (meuItemSender.Tag != null && meuItemSender.Tag.GetType() == typeof(_Contract))
                      {
                          MakeAPayment(meuItemSender.Tag as _Contract);
                          return;
                      }
                  }
  
                  // The general payment window receives the product list, the current facility and
                  // the cached contract list items, and its merchandise control is loaded with the
                  // same products.
                  PaymentWindow paymentWindow = new PaymentWindow
                  {
                      Products = this.products,
                      Location = this.CurrentFacility,
                      ContractListItems = this.contracts
                  };
                  paymentWindow.merchandiseControl.LoadShoppingCartItems(this.products);
                  paymentWindow.Owner = this;
                  paymentWindow.Show();
              }
              catch (Exception ex)
              {
                  App.LogError(ex);
              }
          }
  
          // Make a payment
          // using listCustomers
          private void PaymentList(object sender, ExecutedRoutedEventArgs e)
          {
              try
              {
                  // MakeAPayment is called here with a contract id rather than a _Contract. If
                  // nothing is selected the cast-and-read throws, and the exception is logged.
                  MakeAPayment(((_ContractListItem)listCustomers.SelectedItem).ContractId);
              }
              catch (Exception ex)
              {
                  App.LogError(ex);
              }
          }
  
          /// <summary>
          /// Runs end of day for the current facility. The refresh timer is stopped while it runs,
          /// and every normal exit path restarts it. The user may first be sent to the To-Do list.
          /// If the last end of day is more than a day behind, a warning dialog picks the date to
          /// process before the modal end-of-day window runs.
          /// </summary>
          private void ProcessEndOfDay()
          {
              try
              {
                  // The timer stays stopped for the whole end-of-day sequence, including while the
                  // modal dialogs below are open.
                  StopRefreshTimer();
                  if (this.QuickListData?.ToDo?.Length > 0)
                  {
                      MessageBoxResult messageBoxResult = App.MessageBoxShow("There are tasks pending in the \"To-Do\" list.  Would you like to view this list before continuing?", this.TryFindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNoCancel, MessageBoxImage.Question, MessageBoxResult.Yes);
                      // Yes sends the user to the quick-view tab to look at the pending tasks and
                      // abandons end of day. Cancel (below) simply abandons it. No continues with
                      // end of day.
                      if (messageBoxResult == MessageBoxResult.Yes)
                      {
                          StartRefreshTimer();
                          this.tabMain.SelectedItem = this.tabitemQuickView;
                          this.tabMain.Focus();
                          return;
                      }
                      else if (messageBoxResult == MessageBoxResult.Cancel)
                      {
                          StartRefreshTimer();
                          return;
                      }
                  }
                  // The end-of-day window is created before the lateness check, so the cancel
                  // branch below must close it even though it was never shown.
                  EndOfDayWindow endOfDayWindow = new EndOfDayWindow
                  {
                      Location = this.CurrentFacility,
                      Owner = this
                  };
                  // The number of days between yesterday and the last end-of-day date decides
                  // whether the warning appears. For example, if today is day 10 and the last end
                  // of day ran on day 8, yesterday (day 9) minus day 8 is 1 day, so the warning
                  // shows. If it ran on day 9 the difference is 0 and the warning is skipped.
                  if ((DateTime.Today.AddDays(-1) - this.CurrentFacility.LastEOD.Date).Days > 0)
                  {
                      EndOfDayWarning endOfDayWarning = new EndOfDayWarning
                      {
                          Owner = this,
                          Location = this.CurrentFacility
                      };
                      // ShowDialog returns a nullable bool, and only an explicit true counts as
                      // accepted. The accepted warning supplies the date that the end-of-day
                      // window will process.
                      if (endOfDayWarning.ShowDialog().GetValueOrDefault())
                          endOfDayWindow.EODDate = endOfDayWarning.EODDate;
                      else
                      {
                          // Declining or closing the warning abandons end of day. Both windows are
                          // closed and the timer is restarted before returning.
                          endOfDayWindow.Close();
                          endOfDayWarning.Close();
                          StartRefreshTimer();
                          return;
                      }
                  }
                  // The end-of-day window is modal, so the refresh timer restarts only after it
                  // closes.
                  endOfDayWindow.ShowDialog();
                  StartRefreshTimer();
              }
              catch (Exception ex)
              { App.LogError(ex); }
          }
  
          /// <summary>
          /// Opens the proration calculator as a modeless window owned by the main window.
          /// </summary>
          private void ProrateCalculator(object sender, ExecutedRoutedEventArgs e)
          {
              try
              {
                  ProrateCalculatorWindow prorateCalculatorWindow = new ProrateCalculatorWindow
                  {
                      Owner = this
                  };
                  prorateCalculatorWindow.Show();
              }
              catch (Exception exception)
              {
                  App.LogError(exception);
              }
          }
  
          /// <summary>
          /// Re-sorts the waiting-list view. The choice depends on radioSortCDate's state rather
          /// than on the sender: follow-up date ascending when it is checked, otherwise last name
          /// then first name of the nested Contact.
          /// </summary>
          private void radioSortCName_Checked(object sender, RoutedEventArgs e)
          {
              try
              {
                  // GetDefaultView returns the view that the ListBox itself displays, so changing
                  // its SortDescriptions re-sorts the list on screen. It returns null when
                  // ItemsSource is null, hence the check.
                  ListCollectionView waitingView = (ListCollectionView)CollectionViewSource.GetDefaultView(listWaiting.ItemsSource);
                  if (waitingView != null)
                  {
                      // Existing sorts are cleared first so the new keys replace the old ones
                      // instead of being appended as extra tie-breakers.
                      waitingView.SortDescriptions.Clear();
                      if (radioSortCDate.IsChecked.GetValueOrDefault())
                      {
                          waitingView.SortDescriptions.Add(new SortDescription("FollowUp", ListSortDirection.Ascending));
                      }
                      else
                      {
                          waitingView.SortDescriptions.Add(new SortDescription("Contact.LastName", ListSortDirection.Ascending));
                          waitingView.SortDescriptions.Add(new SortDescription("Contact.FirstName", ListSortDirection.Ascending));
                      }
                  }
              }
              catch (Exception ex)
              {
                  App.LogError(ex);
              }
          }
  
          /// <summary>
          /// Sorts the customer list by last name then first name when radioSortContractName is
          /// checked. Otherwise it sorts by the items' UnitSort property.
          /// </summary>
          private void radioSortContractName_Checked(object sender, RoutedEventArgs e)
          {
              try
              {
                  ListCollectionView customersView = (ListCollectionView)CollectionViewSource.GetDefaultView(listCustomers.ItemsSource);
                  if (customersView != null)
                  {
                      customersView.SortDescriptions.Clear();
                      if (radioSortContractName.IsChecked.GetValueOrDefault())
                      {
                          customersView.SortDescriptions.Add(new SortDescription("LastName", ListSortDirection.Ascending));
                          customersView.SortDescriptions.Add(new SortDescription("FirstName", ListSortDirection.Ascending));
                      }
                      else
                      {
                          customersView.SortDescriptions.Add(new SortDescription("UnitSort", ListSortDirection.Ascending));
                      }
                  }
              }
              catch (Exception ex)
              {
                  App.LogError(ex);
              }
          }
  
          /// <summary>
          /// Sorts the scheduled move-out list by MovedOut date ascending when radioSortMODate is
          /// checked. When it is not checked, the sort is only cleared, leaving the items in source
          /// order.
          /// </summary>
          private void radioSortMOUnit_Checked(object sender, RoutedEventArgs e)
          {
              try
              {
                  ListCollectionView moveOutView = (ListCollectionView)CollectionViewSource.GetDefaultView(listSchedMoveOut.ItemsSource);
                  if (moveOutView != null)
                  {
                      moveOutView.SortDescriptions.Clear();
                      if (radioSortMODate.IsChecked.GetValueOrDefault())
                      {
                          moveOutView.SortDescriptions.Add(new SortDescription("MovedOut", ListSortDirection.Ascending));
                      }
                  }
              }
              catch (Exception ex)
              {
                  App.LogError(ex);
              }
          }
  
          /// <summary>
          /// Sorts the reservations list from whichever of its three radios is checked. Move-in
          /// date ascending, or last name then first name, each get explicit keys. The unit option
          /// adds no key and leaves source order.
          /// </summary>
          private void radioSortResvUnit_Checked(object sender, RoutedEventArgs e)
          {
              try
              {
                  // listReservations is checked for null first, so the handler does nothing if it
                  // runs before that field has been set.
                  if (listReservations != null)
                  {
                      ListCollectionView reservationsView = (ListCollectionView)CollectionViewSource.GetDefaultView(listReservations.ItemsSource);
                      if (reservationsView != null)
                      {
                          reservationsView.SortDescriptions.Clear();
                          if (radioSortResvMIDate.IsChecked.GetValueOrDefault())
                          {
                              reservationsView.SortDescriptions.Add(new SortDescription("MovedIn", ListSortDirection.Ascending));
                          }
                          else if (radioSortResvName.IsChecked.GetValueOrDefault())
                          {
                              reservationsView.SortDescriptions.Add(new SortDescription("LastName", ListSortDirection.Ascending));
                              reservationsView.SortDescriptions.Add(new SortDescription("FirstName", ListSortDirection.Ascending));
                          }
                      }
                  }
              }
              catch (Exception ex)
              {
                  App.LogError(ex);
              }
          }
  
          /// <summary>
          /// Sorts the late list by PaidThrough descending when radioSortPT is checked, which puts
          /// the latest paid-through dates first. Otherwise the sort is cleared and source order
          /// remains.
          /// </summary>
          private void radioSortUnit_Checked(object sender, RoutedEventArgs e)
          {
              try
              {
                  ListCollectionView lateView = (ListCollectionView)CollectionViewSource.GetDefaultView(listLate.ItemsSource);
                  if (lateView != null)
                  {
                      lateView.SortDescriptions.Clear();
                      if (radioSortPT.IsChecked.GetValueOrDefault())
                      {
                          lateView.SortDescriptions.Add(new SortDescription("PaidThrough", ListSortDirection.Descending));
                      }
                  }
              }
              catch (Exception ex)
              {
                  App.LogError(ex);
              }
          }
  
          /// <summary>
          /// Keeps a single rate-change window. Every open window named windowRateChange is
          /// restored from minimized and focused, and a new one is created only when none is found.
          /// </summary>
          private void RateChanges(object sender, ExecutedRoutedEventArgs e)
          {
              try
              {
                  bool openWindowFlag = false;
                  // Application.Current.Windows holds every open window of the application, not
                  // only those owned by this window.
                  foreach (var window in Application.Current.Windows)
                  {
                      if (((Window)window).Name == "windowRateChange")
                      {
                          openWindowFlag = true;
                          ((Window)window).WindowState = WindowState.Normal;
                          ((Window)window).Focus();
                      }
                  }
  
                  if (!openWindowFlag)
                  {
                      // The new window gets the current employee's locations and preselects the
                      // current facility by its LocationId.
                      RateChanges rateChanges = new RateChanges();
                      rateChanges.Owner = this;
                      rateChanges.Locations = App.CurrentEmployee.Locations;
                      rateChanges.SelectedFacility = CurrentFacility.LocationId;
                      rateChanges.Show();
                  }
              }
              catch (Exception ex)
              {
                  App.LogError(ex);
              }
          }
  
          /// <summary>
          /// Opens the merchandise window in receiving mode, since SalesMode is false, loaded with
          /// the cached products for the current facility.
          /// </summary>
          private void ReceiveMerchandise(object sender, ExecutedRoutedEventArgs e)
          {
              try
              {
                  ReceiveMerchandiseWindow receiveMerchandiseWindow = new ReceiveMerchandiseWindow
                  {
                      Owner = this
                  };
                  receiveMerchandiseWindow.SalesMode = false;
                  receiveMerchandiseWindow.merchandiseControl.LoadShoppingCartItems(this.products);
                  receiveMerchandiseWindow.Location = this.CurrentFacility;
                  receiveMerchandiseWindow.Show();
              }
              catch (Exception exception)
              {
                  App.LogError(exception);
              }
          }
  
          /// <summary>
          /// Removes every Help menu item whose name starts with helpDynamic_, together with all of
          /// its child items. It detaches DynamicHelpItem_Click from each item first, so removed
          /// items no longer call it. Items without that prefix, and non-MenuItem entries, stay in
          /// the menu.
          /// </summary>
          private void RemoveDynamicHelpItems()
          {
              try
              {
                  // Removal is done in two phases, collecting items into lists and removing them
                  // afterwards. Removing from an ItemCollection while a foreach is enumerating it
                  // throws an InvalidOperationException.
                  List<MenuItem> childrenToRemove = new List<MenuItem>();
                  List<MenuItem> subMenusToRemove = new List<MenuItem>();
  
                  if (this.menuHelp.Items?.Count > 0)
                  {
                      foreach (Control submenu in this.menuHelp.Items)
                      {
                          if (submenu.GetType() == typeof(MenuItem))
                          {
                              MenuItem mi_subMenu = submenu as MenuItem;
  
                              // A length greater than 11 means at least 12 characters, so
                              // Substring(0, 12) cannot throw. The 12 characters are exactly the
                              // helpDynamic_ prefix.
                              if (mi_subMenu.Name.Length > 11 &&
                                  mi_subMenu.Name.Substring(0, 12) == "helpDynamic_")
                              {
                                  if (mi_subMenu.Items?.Count > 0)
                                  {
                                      foreach (MenuItem childItem in mi_subMenu.Items)
                                      {
                                          childItem.Click -= DynamicHelpItem_Click;
                                          childrenToRemove.Add(childItem);
                                      }
  
                                      if (childrenToRemove?.Count > 0)
                                      {
                                          foreach (MenuItem child in childrenToRemove)
                                          {
                                              mi_subMenu.Items.Remove(child);
                                          }
                                          // The child list is cleared after each submenu so the
                                          // next dynamic submenu starts with an empty list.
                                          childrenToRemove.Clear();
                                      }
                                  }
                                  // The submenu's own Click handler is detached as well, since a
                                  // dynamic submenu may itself have been clickable.
                                  mi_subMenu.Click -= DynamicHelpItem_Click;
                                  subMenusToRemove.Add(mi_subMenu);
                              }
                          }
                      }
                  }
  
                  if (subMenusToRemove?.Count > 0)
                  {
                      foreach (MenuItem submenu in subMenusToRemove)
                      {
                          this.menuHelp.Items.Remove(submenu);
                      }
                  }
              }
              catch (Exception ex)
              {
                  App.LogError(ex);
              }
          }
  
          /// <summary>
          /// Opens the reports window with maintenance enabled, the current facility id and the
          /// cached contract list, as a modeless window owned by the main window.
          /// </summary>
          private void Reports(object sender, ExecutedRoutedEventArgs e)
          {
              try
              {
                  ReportsWindow reportsWindow = new ReportsWindow
                  {
                      EnableMaintenance = true,
                      guidCurrentFacility = this.CurrentFacility.LocationId,
                      Contracts = this.contracts,
                      Owner = this
                  };
                  reportsWindow.Show();
              }
              catch (Exception ex)
              {
                  App.LogError(ex);
              }
          }
  
          /// <summary>
          /// Starts a reservation. A MenuItem whose Tag is a _Space with a non-empty UnitId
          /// reserves that unit and returns. All other cases end in ReserveAUnit with no contract,
          /// including after the warning for an empty UnitId.
          /// </summary>
          private void Reservation(object sender, ExecutedRoutedEventArgs e)
          {
              try
              {
                  if (sender.GetType() == typeof(MenuItem))
                  {
                      if (sender.GetType() == typeof(MenuItem))
                      {
                          if (((MenuItem)sender).Tag != null && ((MenuItem)sender).Tag.GetType() == typeof(_Space))
                          {
                              _Space space = ((MenuItem)sender).Tag as _Space;
                              if (space.UnitId != Guid.Empty)
                              {
                                  ReserveAUnit(space);
                                  return;
                              }
                              // After this warning there is no return, so control falls through to
                              // the general reservation below.
                              App.MessageBoxShow("The unit that you selected does not exist or information could not found.  The map may need to be updated to remove this unit.  Please contact technical support for assistance.", "Unit Does Not Exist!", MessageBoxButton.OK, MessageBoxImage.Warning);
                          }
                      }
                      else if (((ListBoxItem)e.OriginalSource).Content.GetType() == typeof(_Contact))
                      {
                          MoveInFromContact((_Contact)((ListBoxItem)e.OriginalSource).Content);
                          return;
                      }
                  }
                  // The null is cast to _Contract to choose the ReserveAUnit overload that takes a
                  // contract. A bare null would not pick between it and the _Space overload called
                  // above.
                  ReserveAUnit((_Contract)null);
              }
              catch (Exception ex)
              {
                  App.LogError(ex);
              }
          }
  
          /// <summary>
          /// Calls UpdateGateInteface to reset the gate connection, logging any failure.
          /// </summary>
          private void ResetGate(object sender, ExecutedRoutedEventArgs e)
          {
              try
              {
                  UpdateGateInteface();
              }
              catch (Exception ex)
              {
                  App.LogError(ex);
              }
          }
  
          /// <summary>
          /// The restore-database window is modal, so the main window is blocked until the restore
          /// window closes.
          /// </summary>
          private void RestoreDatabase(object sender, ExecutedRoutedEventArgs e)
          {
              try
              {
                  RestoreDatatbaseWindow restoreDatabaseWindow = new RestoreDatatbaseWindow
                  {
                      Owner = this
                  };
                  restoreDatabaseWindow.ShowDialog();
              }
              catch (Exception ex)
              {
                  App.LogError(ex);
              }
          }
  
          /// <summary>
          /// Applies saved user settings to the main window: the last selected tab, found by name,
          /// and the quick-view and customer-list sort radios. Setting a radio's IsChecked to true
          /// raises its Checked event.
          /// </summary>
          private void RestoreSettings()
          {
              try
              {
                  this.tabMain.SelectedItem = this.tabMain.FindName(Properties.Settings.Default.LastMainTab);
                  // Each pair of sort radios is set from one stored flag and its negation, so
                  // exactly one radio of each pair ends up checked.
                  this.radioSortCName.IsChecked = Properties.Settings.Default.QuickContactSortName;
                  this.radioSortCDate.IsChecked = !Properties.Settings.Default.QuickContactSortName;
                  this.radioSortUnit.IsChecked = Properties.Settings.Default.QuickLateSortUnit;
                  this.radioSortPT.IsChecked = !Properties.Settings.Default.QuickLateSortUnit;
                  this.radioSortMOUnit.IsChecked = Properties.Settings.Default.QuickMOSortUnit;
                  this.radioSortMODate.IsChecked = !Properties.Settings.Default.QuickMOSortUnit;
                  // The three reservation radios each have their own stored flag, so all three may
                  // load as false.
                  this.radioSortResvMIDate.IsChecked = Properties.Settings.Default.QuickResvSortMIDate;
                  this.radioSortResvName.IsChecked = Properties.Settings.Default.QuickResvSortName;
                  this.radioSortResvUnit.IsChecked = Properties.Settings.Default.QuickResvSortUnit;
                  this.radioSortContractName.IsChecked = Properties.Settings.Default.ContractSortName;
  
                  // When no reservation sort was stored as true, the unit sort is checked as the
                  // default so one option is always selected.
                  if (this.radioSortResvMIDate.IsChecked == false &&
                      this.radioSortResvName.IsChecked == false &&
                      this.radioSortResvUnit.IsChecked == false)
                  {
                      this.radioSortResvUnit.IsChecked = true;
                  }
              }
              catch (Exception ex)
              {
                  App.LogError(ex);
              }
          }
  
          private void ReturnedCheck(object sender, ExecutedRoutedEventArgs e)
          {
              try
              {
                  ReturnedCheckWindow returnedCheckWindow = new ReturnedCheckWindow
                  {
                      Owner = this,
                      Location = this.CurrentFacility
                  };
                  returnedCheckWindow.Show();
              }
              catch (Exception ex)
              {
                  App.LogError(ex);
              }
          }
  
          /// <summary>
          /// Writes the current tab, map zoom, sort-radio states and phone-search option to user
          /// settings and persists them with Save. Only one radio of each two-way pair is stored,
          /// because RestoreSettings rebuilds the other radio as its negation.
          /// </summary>
          private void SaveSettings()
          {
              try
              {
                  // The tab name is stored only when a tab is selected. RestoreSettings later
                  // looks that name up with FindName.
                  if ((TabItem)this.tabMain.SelectedItem != null)
                      Properties.Settings.Default.LastMainTab = ((TabItem)this.tabMain.SelectedItem).Name;
                  Properties.Settings.Default.LastMapZoom = this.velsatroMap.Zoom;
                  // For the pair radios GetValueOrDefault turns an unset state into false, while
                  // the reservation, contract and phone-search boxes are read with Value.
                  Properties.Settings.Default.QuickLateSortUnit = this.radioSortUnit.IsChecked.GetValueOrDefault();
                  Properties.Settings.Default.QuickMOSortUnit = this.radioSortMOUnit.IsChecked.GetValueOrDefault();
                  Properties.Settings.Default.QuickContactSortName = this.radioSortCName.IsChecked.GetValueOrDefault();
                  Properties.Settings.Default.QuickResvSortMIDate = this.radioSortResvMIDate.IsChecked.Value;
                  Properties.Settings.Default.QuickResvSortName = this.radioSortResvName.IsChecked.Value;
                  Properties.Settings.Default.QuickResvSortUnit = this.radioSortResvUnit.IsChecked.Value;
                  Properties.Settings.Default.ContractSortName = this.radioSortContractName.IsChecked.Value;
                  Properties.Settings.Default.mainSearchPhones = this.checkSearchPhones.IsChecked.Value;
                  // Save persists the changed values. Without it the assignments above would last
                  // only for the current session.
                  Properties.Settings.Default.Save();
              }
              catch (Exception ex)
              {
                  App.LogError(ex);
              }
          }
  
          /// <summary>
          /// Opens the schedule-move-out window with the cached contract list and current facility,
          /// as a modeless window owned by the main window.
          /// </summary>
          private void ScheduleMoveOut(object sender, ExecutedRoutedEventArgs e)
          {
              try
              {
                  ScheduleMoveOutWindow scheduleMoveOutWindow = new ScheduleMoveOutWindow
                  {
                      ContractListItems = this.contracts,
                      Location = this.CurrentFacility,
                      Owner = this
                  };
                  scheduleMoveOutWindow.Show();
              }
              catch (Exception ex)
              {
                  App.LogError(ex);
              }
          }
  
          /// <summary>
          /// Opens the payment portal through NavigateToSCPayPage, which already logs its own
          /// failures.
          /// </summary>
          private void SCPayButtonClicked(object sender, ExecutedRoutedEventArgs e)
          {
              try
              {
                  NavigateToSCPayPage();
              }
              catch (Exception ex)
              {
                  App.LogError(ex);
              }
          }
  
          /// <summary>
          /// Sends a review invitation for the contract held in the sender MenuItem's Tag, by text
          /// or email as picked in PodiumReviewWindow. The invitation is posted as JSON to the
          /// review service, the sent invitation is recorded as a contract comment, and failures
          /// are reported in a message box after logging.
          /// </summary>
          private void SendPodiumReview(object sender, ExecutedRoutedEventArgs e)
          {
              try
              {
                  _Contract contract = ((MenuItem)sender).Tag as _Contract;
                  // The location id comes from the facility's TextMessageAccountSID, converted to
                  // an int. A non-numeric value throws and ends in the error message in the catch.
                  PodiumReviewRequest reviewRequest = new PodiumReviewRequest
                  {
                      firstName = contract.Entity.FirstName,
                      lastName = contract.Entity.LastName,
                      integrationName = "Storage Commander",
                      locationId = Convert.ToInt32(this.CurrentFacility.TextMessageAccountSID)
                  };
  
                  // Array.Find returns the first phone that can receive texts and is either
                  // Primary or Cell, or null when none matches. Without any phones, textPhone
                  // stays null.
                  _PhoneNumber textPhone = null;
                  if (contract.Entity.Phones != null)
                  {
                      textPhone = Array.Find(contract.Entity.Phones, p => p.CanText && (p.Type == EnumPhoneTypes.Primary || p.Type == EnumPhoneTypes.Cell));
                  }
  
                  PodiumReviewWindow podiumReviewWindow = new PodiumReviewWindow
                  {
                      Contract = contract,
                      Owner = this
                  };
                  // Nothing is sent unless the dialog closes with an explicit true result.
                  if (podiumReviewWindow.ShowDialog().GetValueOrDefault())
                  {
                      string response;
                      string sentTo;
                      // The dialog's Result picks the channel. Text fills only the phone number,
                      // Email fills only the contract entity's email, and the unused field is set
                      // to an empty string.
                      switch (podiumReviewWindow.Result)
                      {
                          case "Text":
                              reviewRequest.phoneNumber = textPhone.Number;
                              reviewRequest.email = string.Empty;
                              break;
                          case "Email":
                              reviewRequest.phoneNumber = string.Empty;
                              reviewRequest.email = contract.Entity.Email;
                              break;
                      }
  
                      // WebClient sends the serialized request with UploadString, which posts by
                      // default. The Authorization header is the facility's
                      // TextMessageAccountToken, and the response body is kept as a string for the
                      // comment below.
                      using (WebClient webClient = new WebClient())
                      {
                          webClient.Headers.Add(HttpRequestHeader.Accept, "application/json");
                          webClient.Headers.Add(HttpRequestHeader.ContentType, "application/json");
                          webClient.Headers.Add("Authorization", this.CurrentFacility.TextMessageAccountToken);
                          string requestBody = JsonConvert.SerializeObject(reviewRequest);
                          string requestUrl = "https://api.podium.com/api/v2/switchboard_invitations";
                          response = webClient.UploadString(requestUrl, requestBody);
                      }
  
                      // The success message appears as soon as the upload returns without
                      // throwing, before the response is parsed or the comment is saved.
                      App.MessageBoxShow("Review successfully sent", "Review Sent", MessageBoxButton.OK, MessageBoxImage.Information);
                      // The recipient shown in the comment is the email, unless email is the empty
                      // string set by the Text branch, in which case it is the phone number.
                      sentTo = reviewRequest.email == string.Empty ? reviewRequest.phoneNumber : reviewRequest.email;
  
                      if (response != null)
                      {
                          // The comment records the channel in lower case, the recipient and the
                          // id parsed from the response JSON. It is attributed to the current
                          // employee's full name and EmployeeId.
                          _Comment comment = new _Comment
                          {
                              Comment = "Podium Review Sent via " + podiumReviewWindow.Result.ToLower() + " to " + sentTo + ". Review ID: " + JsonConvert.DeserializeObject<PodiumReviewResponse>(response).id,
                              ContractId = contract.ContractId,
                              User = App.CurrentEmployee.Entity.FirstName + " " + App.CurrentEmployee.Entity.LastName,
                              UserId = App.CurrentEmployee.EmployeeId
                          };
                          // A failed comment save is reported separately. The invitation has
                          // already been sent at this point and is not undone.
                          if (!App.estClient.UpdateComments(new _Comment[] { comment }, App.RegistrationAuthorization).Success)
                          {
                              App.MessageBoxShow("Unable to add Podium Review Request to comments");
                          }
                      }
                  }
              }
              catch (Exception ex)
              {
                  App.LogError(ex);
                  // An HTTP 429 from the service is recognised by the exact WebException message
                  // text and shown as the number having already received a review. Every other
                  // error shows its own message.
                  if (ex.Message == "The remote server returned an error: (429) Too Many Requests.")
                  {
                      App.MessageBoxShow("This phone number has already received a review.", "Podium Review", MessageBoxButton.OK, MessageBoxImage.Error);
                      return;
                  }
                  App.MessageBoxShow("Error sending Podium review: " + ex.Message);
              }
          }
          #endregion
      }
  }
