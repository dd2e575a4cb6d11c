/*
 * A WPF window for editing the text of text-message notices. On load, a background worker fetches
 * merge fields and notices from `App.estClient`; when it completes, the UI thread publishes them
 * to dependency properties that the XAML binds to, and writes the merge-field words to a custom
 * spell-check dictionary. Selecting a notice loads its UTF-8 template into `textboxMessage`, and
 * any text change sets `IsDirty`. Leaving a notice, pressing OK or pressing Cancel while dirty
 * asks whether to save; a save goes through `SaveChanges`, which writes the text back as UTF-8 and
 * calls `UpdateNotice`. The New and Delete commands change the service first and then replace the
 * whole `Notices` array, so the bound list refreshes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;

using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using Velsatro.StorageCommander.ConfigurationManager.Properties;

using Microsoft.Win32;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    /// <summary>
    /// Interaction logic for TextMessagesWindow.xaml
    /// </summary>
    public partial class TextMessagesWindow : Window
    {
        /// <summary>
        /// The four properties are registered without metadata, so they start at their type
        /// defaults: 0 for `CharCount`, null for `Fields` and `Notices`, and false for `IsDirty`.
        /// </summary>
        public static DependencyProperty CharCountProperty = DependencyProperty.Register("CharCount", typeof(int), typeof(TextMessagesWindow));
        public static DependencyProperty FieldsProperty = DependencyProperty.Register("Fields", typeof(_MergeField[]), typeof(TextMessagesWindow));
        public static DependencyProperty IsDirtyProperty = DependencyProperty.Register("IsDirty", typeof(bool), typeof(TextMessagesWindow));
        public static DependencyProperty NoticesProperty = DependencyProperty.Register("Notices", typeof(_Notice[]), typeof(TextMessagesWindow));

        /// <summary>
        /// These hold the worker's results until `_worker_RunWorkerCompleted` copies them into the
        /// dependency properties. The copy has to wait because a DependencyObject's properties can
        /// only be set from the thread that owns it.
        /// </summary>
        private _MergeField[] _fields;
        private _Notice[] _notices;
        private BackgroundWorker _worker;

        public int CharCount
        {
            get { return (int)GetValue(CharCountProperty); }
            set { SetValue(CharCountProperty, value); }
        }

        public _MergeField[] Fields
        {
            get { return (_MergeField[])GetValue(FieldsProperty); }
            set { SetValue(FieldsProperty, value); }
        }

        public bool IsDirty
        {
            get { return (bool)GetValue(IsDirtyProperty); }
            set { SetValue(IsDirtyProperty, value); }
        }

        public _Notice[] Notices
        {
            get { return (_Notice[])GetValue(NoticesProperty); }
            set { SetValue(NoticesProperty, value); }
        }

        public TextMessagesWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This runs on a thread-pool thread and only fills the plain fields. If either service
        /// call throws, the error is logged and the fields stay null; if only the second call
        /// fails, `_fields` is set and `_notices` stays null.
        /// </summary>
        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                _fields = App.estClient.GetMergeFields(App.RegistrationAuthorization);
                _notices = App.estClient.GetNotices(App.RegistrationAuthorization);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// A worker started from the UI thread raises this on the UI thread, so the dependency
        /// properties can be set here. The cached arrays are nulled after handing them over. If
        /// `Fields` is null, building the dictionary throws, and the exception is only logged.
        /// </summary>
        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                this.Fields = _fields;
                _fields = null;

                this.Notices = _notices;
                _notices = null;

                this.CreateCustomDictionary();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }

            // This sits outside the try, so the call with `true` that pairs with
            // `App.WaitCursorChange()` in `Window_Loaded` runs even when publishing the data
            // fails.
            App.WaitCursorChange(true);
        }

        /// <summary>
        /// The field text plus a trailing space goes in at the caret by way of the clipboard, which
        /// replaces whatever the user had copied. Clipboard calls can throw while another process
        /// holds the clipboard, so the code tries up to ten times with a 10 ms pause between
        /// attempts, about 100 ms at most. If every attempt fails, nothing is inserted.
        /// </summary>
        private void buttonAddField_Click(object sender, RoutedEventArgs e)
        {
            var field = (sender as Button).Tag as _MergeField;

            for (int i = 0; i < 10; i++)
            {
                try
                {
                    Clipboard.Clear();
                    Clipboard.SetDataObject(field.Text + " ");
                    this.textboxMessage.Focus();
                    this.textboxMessage.Paste();
                    break;
                }
                catch
                {
                }

                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// The prompt appears only while the window is dirty; a clean window gets no handling here.
        /// Yes saves the selected notice and closes whether or not the save succeeded. No closes
        /// without saving. Cancel just marks the event handled and leaves the window open.
        /// </summary>
        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            if (this.IsDirty)
            {
                var rtn = MessageBox.Show("Save Changes?", Application.Current.FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNoCancel, MessageBoxImage.Question, MessageBoxResult.Yes);
                if (rtn == MessageBoxResult.Yes)
                {
                    this.SaveChanges(this.listNotices.SelectedItem as _Notice);
                    e.Handled = true;
                    this.Close();
                }
                else if (rtn == MessageBoxResult.Cancel)
                {
                    e.Handled = true;
                }
                else
                {
                    e.Handled = true;
                    this.Close();
                }
            }
        }

        private void buttonEditNotice_Click(object sender, RoutedEventArgs e)
        {
            this.EditNotice((sender as Button).Tag as _Notice);
        }

        /// <summary>
        /// Answering No skips the save and still closes with a true `DialogResult`. Answering Yes
        /// with no notice selected also closes, because the null check short-circuits before
        /// `SaveChanges` is called.
        /// </summary>
        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            if (this.IsDirty)
            {
                MessageBoxResult rtn = MessageBox.Show("Save Changes?", FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNoCancel, MessageBoxImage.Question, MessageBoxResult.Yes);
                if (rtn == MessageBoxResult.Yes)
                {
                    // The window stays open when the save of the selected notice fails.
                    if (this.listNotices.SelectedItem != null && !this.SaveChanges(this.listNotices.SelectedItem as _Notice))
                    {
                        return;
                    }
                }
                else if (rtn == MessageBoxResult.Cancel)
                {
                    return;
                }
            }

            this.DialogResult = true;
            this.Close();
        }

        private void CollectionViewSource_FilterFields(object sender, FilterEventArgs e)
        {
            // Only merge fields whose `TextMerge` flag is true appear in the field list.
            e.Accepted = (e.Item as _MergeField).TextMerge;
        }

        private void CollectionViewSourceNotice_Filter(object sender, FilterEventArgs e)
        {
            // The notice list shows only text-message notices, even if the service returns other
            // types.
            if ((e.Item as _Notice).NoticeType == EnumNoticeType.TextMessage)
            {
                e.Accepted = true;
            }
            else
            {
                e.Accepted = false;
            }
        }

        private void Copy_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            this.textboxMessage.Copy();
        }

        /// <summary>
        /// The dictionary path is built from the common application data folder, the
        /// `TempFileFolder` setting and the file name, adding a backslash wherever one is missing.
        /// For example, "C:\ProgramData" and "Temp" give "C:\ProgramData\Temp\custidc.lex". An
        /// empty system folder falls back to "c:\".
        /// </summary>
        private void CreateCustomDictionary()
        {
            char[] delimiterChars = { ' ', '{', '}' };

            string folder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            if (folder.Length == 0)
            {
                folder = "c:\\";
            }
            if (folder[folder.Length - 1] != '\\')
            {
                folder += "\\";
            }
            folder += Settings.Default.TempFileFolder;

            if (folder[folder.Length - 1] != '\\')
            {
                folder += "\\";
            }
            folder += "custidc.lex";

            // `StreamWriter` overwrites any existing file, and it throws if the folder does not
            // exist; the caller catches that. Each field's text is split on spaces and braces, so
            // "{First Name}" writes "First" and "Name" on separate lines, and the spell checker
            // then accepts the words used in merge fields.
            using (var writer = new StreamWriter(folder))
            {
                foreach(var field in this.Fields)
                {
                    var words = field.Text.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);
                    if (words != null && words.Length > 0)
                    {
                        foreach (var word in words)
                        {
                            writer.WriteLine(word);
                        }
                    }
                }
            }

            if (File.Exists(folder))
            {
                textboxMessage.SpellCheck.CustomDictionaries.Add(new Uri(folder));
            }
        }

        private void Cut_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            this.textboxMessage.Cut();
        }

        /// <summary>
        /// With no selection, `notice` is null, and the resulting exception is logged. The notice
        /// is removed from the service first; the local array changes only if the service reports
        /// success.
        /// </summary>
        private void Delete_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                var notice = this.listNotices.SelectedItem as _Notice;
                var rtn = MessageBox.Show(string.Format("Delete message: {0}?", notice.Title.Trim()), FindResource("ApplicationTitle").ToString(),
                    MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No);
                if (rtn == MessageBoxResult.Yes)
                {
                    var response = App.estClient.RemoveNotice(notice.NoticeId, App.RegistrationAuthorization);
                    if (response.Success == true)
                    {
                        var notices = new List<_Notice>(this.Notices);
                        // The index is looked up before removal so the neighbouring item can be
                        // selected afterwards. Deleting the item at index 3 selects index 2, while
                        // deleting index 0 selects the new first item if any remain. Setting
                        // `SelectedIndex` runs `listNotices_SelectionChanged`.
                        var index = notices.FindIndex(n=>n.NoticeId==notice.NoticeId);
                        notices.Remove(this.listNotices.SelectedItem as _Notice);
                        this.Notices = notices.ToArray();

                        if (index>0)
                        {
                            this.listNotices.SelectedIndex = index - 1;
                        }
                        else if (this.listNotices.Items.Count>0)
                        {
                            this.listNotices.SelectedIndex = 0;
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
        /// Only a true dialog result marks the window dirty, so a later save prompt covers the
        /// change.
        /// </summary>
        private void EditNotice(_Notice notice)
        {
            try
            {
                var dlg = new NoticeDetailsWindow()
                {
                    Owner = this,
                    IsTextMessage = true,
                    Notice = notice
                };
                var rtn = dlg.ShowDialog();
                if (rtn == true)
                {
                    this.IsDirty = true;
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void listNotices_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // `RemovedItems` is empty on the first selection, so there is no prompt when no
                // notice was loaded before.
                if (e.RemovedItems.Count > 0)
                {
                    if (this.IsDirty)
                    {
                        var rtn = MessageBox.Show("Save Changes?", this.FindResource("ApplicationTitle").ToString(),
                            MessageBoxButton.YesNoCancel, MessageBoxImage.Question, MessageBoxResult.Yes);
                        if (rtn == MessageBoxResult.Yes)
                        {
                            // Saves the text against the notice being left, not the new selection,
                            // since the editor still holds the old template.
                            // A failed save is handled like Cancel, so the edits stay in the
                            // editor with their notice.
                            if (!this.SaveChanges(e.RemovedItems[0] as _Notice))
                            {
                                rtn = MessageBoxResult.Cancel;
                            }
                        }
                        if (rtn == MessageBoxResult.Cancel)
                        {
                            // Restores the previous selection so the old text in the editor stays
                            // with the notice it belongs to.
                            this.listNotices.SelectionChanged -= listNotices_SelectionChanged;
                            this.listNotices.SelectedItem = e.RemovedItems[0];
                            this.listNotices.SelectionChanged += listNotices_SelectionChanged;
                            return;
                        }
                    }
                }

                // Clearing the document and appending the template both raise `TextChanged`, which
                // sets `IsDirty`. That is why `IsDirty` is reset to false only after loading.
                // Programmatic selections from New, Delete and the restore above also pass through
                // here.
                TextRange textRange = new TextRange(textboxMessage.Document.ContentStart, textboxMessage.Document.ContentEnd);
                textRange.Text = string.Empty;
                if (listNotices.SelectedItem != null && (listNotices.SelectedItem as _Notice).NoticeTemplate != null)
                {
                    textboxMessage.AppendText(System.Text.Encoding.UTF8.GetString((e.AddedItems[0] as _Notice).NoticeTemplate));
                }

                this.IsDirty = false;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// The new notice's type is preset to `TextMessage` so it passes the list filter. On
        /// success, the `NoticeId` returned by the service is stored on the notice. A new array is
        /// then assigned so the property holds a new reference and the bound view refreshes.
        /// Selecting the new notice can trigger the save prompt for the one being left. On failure,
        /// only the first error description is shown.
        /// </summary>
        private void New_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                var dlg = new NoticeDetailsWindow()
                {
                    Owner = this,
                    IsTextMessage = true,
                    Notice = new _Notice()
                    {
                        NoticeType = EnumNoticeType.TextMessage     // Force NoticeType to be TextMessage.
                    }
                };
                var rtn = dlg.ShowDialog();
                if (rtn == true)
                {
                    var response = App.estClient.UpdateNotice(dlg.Notice, App.RegistrationAuthorization);
                    if (response.Success == true)
                    {
                        dlg.Notice.NoticeId = response.NoticeId;
                        List<_Notice> notices = new List<_Notice>();
                        if (this.Notices != null)
                        {
                            notices.AddRange(this.Notices);
                        }
                        notices.Add(dlg.Notice);
                        this.Notices = notices.ToArray();
                        this.listNotices.SelectedItem = dlg.Notice;
                    }
                    else
                    {
                        App.MessageBoxShow(response.ErrorDescription[0]);
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void Paste_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // `UpdateCharacterCount` is called directly here, though the paste also raises
            // `TextChanged`, which counts again and sets `IsDirty`.
            this.textboxMessage.Paste();
            this.UpdateCharacterCount();
        }

        private void Save_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            this.SaveChanges(this.listNotices.SelectedItem as _Notice);
        }

        /// <summary>
        /// Returns true only when the service reports success, and only then clears `IsDirty`. A
        /// null notice returns false without calling the service, and exceptions are logged and
        /// also return false. Callers use the false result to keep the window open or to restore
        /// the old selection.
        /// </summary>
        private bool SaveChanges(_Notice notice)
        {
            try
            {
                if (notice != null)
                {
                    TextRange textRange = new TextRange(textboxMessage.Document.ContentStart, textboxMessage.Document.ContentEnd);
                    // Text is saved as UTF-8, matching how it is loaded on selection.
                    notice.NoticeTemplate = Encoding.UTF8.GetBytes(textRange.Text);
                    var rtn = App.estClient.UpdateNotice(notice, App.RegistrationAuthorization);
                    if (rtn.Success == true)
                    {
                        this.IsDirty = false;
                        return true;
                    }
                    else
                    {
                        App.MessageBoxShow(rtn.ErrorDescription[0]);
                        return false;
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
                return false;
            }
        }

        private void textboxMessage_TextChanged(object sender, TextChangedEventArgs e)
        {
            // This also fires for programmatic changes, so loading a template marks the window
            // dirty until the selection handler resets the flag.
            UpdateCharacterCount();
            this.IsDirty = true;
        }

        private void UpdateCharacterCount()
        {
            TextRange textRange = new TextRange(textboxMessage.Document.ContentStart, textboxMessage.Document.ContentEnd);
            // The count is the length of the whole flow document's text, which includes the
            // line-break characters that `TextRange.Text` adds for each paragraph.
            CharCount = textRange.Text.Length;
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Focus goes back to the application's main window when this window closes.
            Application.Current.MainWindow.Focus();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // `Owner` must be set before showing the window, or reading its icon throws here.
            // Screens 1024 pixels wide or narrower open the window maximized.
            this.Icon = Owner.Icon;
            if (SystemParameters.PrimaryScreenWidth <= 1024)
            {
                this.WindowState = WindowState.Maximized;
            }

            // The wait cursor started here is ended in `_worker_RunWorkerCompleted`, or in the
            // catch below if starting the worker fails.
            App.WaitCursorChange();

            _worker = new BackgroundWorker() { WorkerSupportsCancellation = true };
            _worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
            _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);

            try
            {
                _worker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                _worker.CancelAsync();
                App.WaitCursorChange(true);
                App.LogError(ex);
            }
        }
    }
}
