/*
 * Shows and edits the chart of accounts through two background workers: one loads the list when
 * the window opens, and the other saves each add, edit or removal. Each change is built as a
 * complete array in _accounts, which the UI thread and the workers share, and the save sends that
 * whole array. Only a successful save publishes the array to the Accounts property. IsWorking
 * stops a second operation from starting while either worker runs, and Window_Closing refuses to
 * close until both are idle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.ComponentModel;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    public partial class ChartOfAccounts : Window
    {
        /// <summary>
        /// Hand-off between the UI thread and the workers: the load worker writes it, the edit
        /// handlers fill it before a save, and the completion handlers move it into Accounts.
        /// </summary>
        private ESTServices._Account[] _accounts;
        private BackgroundWorker _worker;
        private BackgroundWorker _workerUpdate;
        /// <summary>
        /// Response of the last save; the update worker sets it and both completion handlers read
        /// it.
        /// </summary>
        private ESTServices.Response_Accounts res;
        
        /// <summary>
        /// Bindable account list. The handlers replace it with the array held in _accounts after a
        /// load or a successful save.
        /// </summary>
        public ESTServices._Account[] Accounts
        {
            get { return (ESTServices._Account[])GetValue(AccountsProperty); }
            set { SetValue(AccountsProperty, value); }
        }
        public static DependencyProperty AccountsProperty = DependencyProperty.Register("Accounts", typeof(ESTServices._Account[]), typeof(ChartOfAccounts));
        
        public ChartOfAccounts()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// True while either worker runs. Add, edit and remove do nothing then, because starting a
        /// busy BackgroundWorker throws and both saves would share _accounts.
        /// </summary>
        private bool IsWorking()
        {
            return (this._worker != null && this._worker.IsBusy) || (this._workerUpdate != null && this._workerUpdate.IsBusy);
        }

        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Any failure is logged and passed on to the completion handler, which closes the window.
                this._accounts = App.estClient.GetAccounts(0, true, false, App.RegistrationAuthorization);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
                throw;
            }
        }

        /// <summary>
        /// Runs on the UI thread after the load. Accounts is assigned before the error check, so a
        /// failed load leaves it null, since _accounts was never filled, before the window closes.
        /// </summary>
        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Accounts = this._accounts;
            this._accounts = null;

            // Pairs with the WaitCursorChange() call made before the worker started.
            App.WaitCursorChange(true);

            if (e.Error != null)
            {
                App.MessageBoxShow("The accounts could not be loaded.");
                // IsBusy is already false while RunWorkerCompleted runs, so Window_Closing lets
                // this close go ahead.
                Close();
                return;
            }

            if (this.res != null && !this.res.Success)
            {
                // Indexing [0] requires at least one description whenever Success is false.
                App.MessageBoxShow(this.res.ErrorDescription[0]);
            }
        }

        //update
        private void _workerUpdate_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Sends the entire array, so both additions and removals are expressed only by
                // what the array contains.
                this.res = App.estClient.UpdateAccounts(this._accounts, App.RegistrationAuthorization);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
                throw;
            }
        }

        /// <summary>
        /// On a thrown error or a failed response, Accounts keeps the last saved array and the
        /// rejected one stays in _accounts until the next change overwrites it.
        /// </summary>
        private void _workerUpdate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            App.WaitCursorChange(true);

            if (e.Error != null)
            {
                App.MessageBoxShow("The accounts could not be saved.");
                return;
            }

            if (this.res != null && !this.res.Success)
            {
                App.MessageBoxShow(this.res.ErrorDescription[0]);
                return;
            }

            Accounts = this._accounts;
            this._accounts = null;
        }

        #region Events
        /// <summary>
        /// Example: with three accounts loaded, a confirmed dialog produces a four-element array
        /// that is saved; with Accounts null it produces a one-element array. A cancelled dialog
        /// sends nothing.
        /// </summary>
        private void buttonAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (IsWorking())
                {
                    return;
                }
                AccountDetails dialog = new AccountDetails()
                {
                    Account = new ESTServices._Account(),
                    Accounts = this.Accounts,
                    IsNewAccount = true,
                    Owner = this
                };
                if (dialog.ShowDialog().GetValueOrDefault())
                {
                    List<ESTServices._Account> accounts = new List<ESTServices._Account>();
                    if (this.Accounts != null)
                    {
                        accounts.AddRange(this.Accounts);
                    }
                    accounts.Add(dialog.Account);
                    this._accounts = accounts.ToArray();

                    App.WaitCursorChange();

                    this._workerUpdate.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        private void buttonRemove_Click(object sender, RoutedEventArgs e)
        {
            // Nothing happens without a selection or while a worker runs.
            if (this.listAccounts.SelectedItem == null || IsWorking())
            {
                return;
            }
            if (MessageBox.Show(string.Format("Remove the current account \"{0}\"?", (this.listAccounts.SelectedItem as ESTServices._Account).Description), String.Empty, MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
            {
                try
                {
                    List<ESTServices._Account> accounts = new List<ESTServices._Account>();
                    if (this.Accounts != null)
                    {
                        accounts.AddRange(this.Accounts);
                        // List.Remove drops the first entry equal to the selection; with five
                        // accounts loaded, the save sends four.
                        accounts.Remove(this.listAccounts.SelectedItem as ESTServices._Account);
                    }
                    App.WaitCursorChange();
                    this._accounts = accounts.ToArray();
                    this._workerUpdate.RunWorkerAsync();
                }
                catch (Exception ex)
                {
                    App.LogError(ex);
                }
            }
        }

        private void buttonSettings_Click(object sender, RoutedEventArgs e)
        {
            EditAccount();
        }

        /// <summary>
        /// Shared by the Settings button and double-click. The dialog is handed the selected object
        /// itself. The save sends the current Accounts array as it stands, so a change is saved
        /// only if it is already in the objects that array holds.
        /// </summary>
        private void EditAccount()
        {
            try
            {
                if (this.listAccounts.SelectedItem != null && !IsWorking())
                {
                    AccountDetails dialog = new AccountDetails()
                    {
                        Account = this.listAccounts.SelectedItem as ESTServices._Account,
                        Accounts = this.Accounts,
                        Owner = this
                    };
                    if (dialog.ShowDialog().GetValueOrDefault())
                    {
                        App.WaitCursorChange();
                        this._accounts = this.Accounts;
                        this._workerUpdate.RunWorkerAsync();
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void listAccounts_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            EditAccount();
        }

        /// <summary>
        /// Cancels the close while either worker runs, so no completion handler fires on a closed
        /// window. The load worker is released before the update worker is checked, so a close
        /// cancelled for a busy save goes through on the next attempt.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this._worker != null)
            {
                if (this._worker.IsBusy)
                {
                    e.Cancel = true;
                    return;
                }
                this._worker.DoWork -= new DoWorkEventHandler(_worker_DoWork);
                this._worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
                this._worker.Dispose();
                this._worker = null;
            }

            if (this._workerUpdate != null)
            {
                if (this._workerUpdate.IsBusy)
                {
                    e.Cancel = true;
                    return;
                }
                this._workerUpdate.DoWork -= new DoWorkEventHandler(_workerUpdate_DoWork);
                this._workerUpdate.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(_workerUpdate_RunWorkerCompleted);
                this._workerUpdate.Dispose();
                this._workerUpdate = null;
            }

            // Detaches the list from its items as the window goes away.
            this.listAccounts.ItemsSource = null;
        }

        /// <summary>
        /// Owner must be set before showing, since its icon is copied here. Both workers are
        /// created here, so the button handlers depend on Loaded having run. The load starts
        /// immediately.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.Icon = this.Owner.Icon;

            this._workerUpdate = new BackgroundWorker();
            this._workerUpdate.DoWork += new DoWorkEventHandler(_workerUpdate_DoWork);
            this._workerUpdate.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_workerUpdate_RunWorkerCompleted);
            //get charts
            this._worker = new BackgroundWorker();
            this._worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
            this._worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
            App.WaitCursorChange();
            this._worker.RunWorkerAsync();
        }
        #endregion
    }
}
