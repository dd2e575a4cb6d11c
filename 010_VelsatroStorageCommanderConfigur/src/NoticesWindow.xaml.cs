/*
 * Lets the user maintain a list of notice templates held by a remote service, editing each one in
 * a WinForms text control hosted inside this WPF window. On load, a background worker fetches
 * merge fields and notices into private fields. Its completion handler then copies them into the
 * Fields and Notices dependency properties on the UI thread. Choosing a notice in the list loads
 * its stored Word-format template into the editor, and edits raise IsDirty through the control's
 * Changed event. SaveDocument writes the editor back as Word bytes and sends the notice to the
 * service; switching notices, opening a file and closing all ask to save first and stop if the
 * save fails or is cancelled. Helper methods insert merge fields and build pre-formatted inventory
 * and transaction tables, tagged with fixed ids so the insert commands can find and replace an
 * existing one.
 */
using Velsatro.StorageCommander.ConfigurationManager.Cultures;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using TXTextControl;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using Microsoft.Win32;
using Velsatro.Interact.Gates;

namespace Velsatro.StorageCommander.ConfigurationManager {
    /// <summary>
    /// Interaction logic for NoticesWindow.xaml
    /// </summary>
    public partial class NoticesWindow : Window {
        #region Class variables

        /// <summary>
        /// Staging slot for merge fields fetched by _worker_DoWork on the worker thread. It is
        /// emptied once _worker_RunWorkerCompleted copies it into Fields, because the dependency
        /// property may only be set on the UI thread.
        /// </summary>
        private _MergeField[] _fields = null;
        /// <summary>
        /// Same staging role for the notice list, which is later copied into Notices and reset to
        /// null.
        /// </summary>
        private _Notice[] _notices = null;
        /// <summary>
        /// Created in Window_Loaded and torn down in Window_Closing. While it is busy the window
        /// refuses to close, so teardown never happens under a running fetch.
        /// </summary>
        private System.ComponentModel.BackgroundWorker _worker = null;

        /// <summary>
        /// The merge field that currently holds the caret. tx_TextFieldEntered sets it, and
        /// tx_TextFieldLeft or a delete clears it; miDeleteField_Click does nothing while it is
        /// null.
        /// </summary>
        private TextField currentTextField;
        /// <summary>
        /// WinForms panel placed as the child of formsHost. The editor, both rulers and the button
        /// bar are docked inside it.
        /// </summary>
        private System.Windows.Forms.Panel dockPanel;
        /// <summary>
        /// A WinForms context menu, because the text control it attaches to is a WinForms control.
        /// It is built in the constructor and assigned to the control in Window_Loaded.
        /// </summary>
        private System.Windows.Forms.ContextMenu fieldContextMenu;
        private System.Windows.Forms.MenuItem miCopy;
        private System.Windows.Forms.MenuItem miCut;
        private System.Windows.Forms.MenuItem miDeleteField;
        private System.Windows.Forms.MenuItem miPaste;
        /// <summary>
        /// The editor. It is null until Window_Loaded creates it and again after Window_Closing
        /// disposes it, which is why most handlers check it before use.
        /// </summary>
        private TextControl tx;
        private ButtonBar txButton;
        private RulerBar txRuler;
        private RulerBar txRulerLeft;
        #endregion Class variables

        #region Constructor

        /// <summary>
        /// Starts with no pending edits. BuildMenu runs here, before Window_Loaded, so the menu
        /// items exist by the time the editor's text-field events start enabling and disabling
        /// them.
        /// </summary>
        public NoticesWindow() {
            this.InitializeComponent();
            this.IsDirty = false;
            this.BuildMenu();
        }

        #endregion Constructor

        #region Event Handlers

        /// <summary>
        /// Runs on the worker thread, so it only writes the private staging fields; setting the
        /// dependency properties from here would fail the WPF thread check. GetNotices is only
        /// attempted after GetMergeFields returns. If either call throws, the error is logged and
        /// swallowed, so the completion handler still runs and publishes whatever arrays were
        /// gathered, which may be null.
        /// </summary>
        private void _worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
            try {
                _fields = App.estClient.GetMergeFields(App.RegistrationAuthorization);
                _notices = App.estClient.GetNotices(App.RegistrationAuthorization);
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Runs back on the UI thread after DoWork finishes. Publishing the arrays through the
        /// properties and then nulling the staging fields leaves the properties as the only holders
        /// of the data. The wait cursor call sits after the try, so it runs even if publishing
        /// throws.
        /// </summary>
        private void _worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
            try {
                this.Fields = _fields;
                _fields = null;
                this.Notices = _notices;
                _notices = null;
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
            App.WaitCursorChange(true);
        }

        /// <summary>
        /// Builds the editor's right-click menu in this order: Delete Field, a separator (a
        /// WinForms item whose text is "-" renders as a separator), Cut, Paste, Copy. The item
        /// fields are kept so the text-field enter and leave handlers can toggle them.
        /// </summary>
        private void BuildMenu() {
            try {
                this.fieldContextMenu = new System.Windows.Forms.ContextMenu();

                this.miDeleteField = new System.Windows.Forms.MenuItem() { Text = "Delete Field" };
                this.miDeleteField.Click += new EventHandler(this.miDeleteField_Click);
                this.fieldContextMenu.MenuItems.Add(this.miDeleteField);

                this.fieldContextMenu.MenuItems.Add("-");
                this.miCut = new System.Windows.Forms.MenuItem("Cut", new EventHandler(this.miCut_Click));
                this.fieldContextMenu.MenuItems.Add(this.miCut);

                this.miPaste = new System.Windows.Forms.MenuItem("Paste", new EventHandler(this.miPaste_Click));
                this.fieldContextMenu.MenuItems.Add(this.miPaste);

                this.miCopy = new System.Windows.Forms.MenuItem("Copy", new EventHandler(this.miCopy_Click));
                this.fieldContextMenu.MenuItems.Add(this.miCopy);
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Inserts the merge field carried in the clicked button's Tag at the editor's current
        /// input position. The field shows the merge field's Text and is named by its PropertyName.
        /// It is read-only but deletable, and it raises TextFieldDoubleClicked so it can be removed
        /// by double-click. A Tag that is not a _MergeField leaves field null, and the resulting
        /// exception is logged.
        /// </summary>
        private void buttonAddField_Click(object sender, RoutedEventArgs e) {
            try {
                if (this.tx != null) {
                    _MergeField field = ((Button)sender).Tag as _MergeField;

                    TextField tf = new TextField();
                    if (tf != null) {
                        tf.Text = field.Text;
                        tf.Name = field.PropertyName;
                        tf.ShowActivated = true;
                        tf.DoubledInputPosition = true;
                        tf.Editable = false;
                        tf.Deleteable = true;
                        tf.DoubleClickEvent = true;
                        tx.TextFields.Add(tf);
                        // Returning focus to the editor lets typing continue right after the
                        // inserted field, since the button click had taken focus away.
                        tx.Focus();
                    }
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Asks to save only when there are unsaved edits and a notice is selected, since
        /// SaveDocument needs a target notice. Yes saves and keeps the window open if the save
        /// fails. Cancel keeps it open, and No goes straight on to Close.
        /// </summary>
        private void buttonClose_Click(object sender, RoutedEventArgs e) {
            try {
                if (this.IsDirty && this.listNotices.SelectedItem != null) {
                    MessageBoxResult result = MessageBox.Show("Save Changes?", this.FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNoCancel, MessageBoxImage.Question, MessageBoxResult.Yes);
                    if (result == MessageBoxResult.Yes) {
                        if (!SaveDocument((_Notice)this.listNotices.SelectedItem)) {
                            return;
                        }
                    } else if (result == MessageBoxResult.Cancel) {
                        return;
                    }
                }
                this.Close();
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Removes the selected notice on the service first and updates the local list only if the
        /// service reports success. With nothing selected, notice is null, and the exception from
        /// reading Title is logged.
        /// </summary>
        private void buttonDeleteNotice_Click(object sender, RoutedEventArgs e) {
            try {
                _Notice notice = this.listNotices.SelectedItem as _Notice;
                if (MessageBox.Show(String.Format("Delete notice: {0}?", notice.Title.Trim()), this.FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes) {
                    if (App.estClient.RemoveNotice(notice.NoticeId, App.RegistrationAuthorization).Success) {
                        List<_Notice> notices = new List<_Notice>(this.Notices);
                        // The position is found before removal so a neighbour can be selected
                        // afterwards. Deleting the notice at index 3 selects index 2, and deleting
                        // the one at index 0 selects the new first item if any remain.
                        int nIndex = notices.FindIndex(not => not.NoticeId == notice.NoticeId);
                        // Removal goes by the selected item's reference, while the position above
                        // was matched by NoticeId.
                        notices.Remove((_Notice)this.listNotices.SelectedItem);
                        // A new array is assigned instead of changing the old one, so the property
                        // system sees a different value and raises a change notification.
                        this.Notices = notices.ToArray();

                        if (nIndex > 0) {
                            this.listNotices.SelectedIndex = nIndex - 1;
                        } else if (this.listNotices.Items.Count > 0) {
                            this.listNotices.SelectedIndex = 0;
                        }
                    }
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// The edit button's Tag carries the notice to edit.
        /// </summary>
        private void buttonEditNotice_Click(object sender, RoutedEventArgs e) {
            this.EditNotice(((Button)sender).Tag as _Notice);
        }

        /// <summary>
        /// Inserts or replaces the alternate transaction table, identified by the
        /// NoticeTransTableAlt id. If one exists, the user is asked whether to overwrite it. Yes
        /// removes it first and stops with an error message if removal fails; No leaves the
        /// document unchanged. Only after that is the new table built at the input position.
        /// </summary>
        private void buttonInsertAltTransTable_Click(object sender, RoutedEventArgs e) {
            try {
                if (this.tx != null) {
                    Table table = this.tx.Tables.GetItem((int)TableContentTag.NoticeTransTableAlt);

                    if (table != null) {
                        MessageBoxResult result = MessageBox.Show("An alternate transaction table already exists.  Would you like to overwrite it?", this.FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.Yes);
                        if (result == MessageBoxResult.Yes) {
                            if (!this.tx.Tables.Remove((int)TableContentTag.NoticeTransTableAlt)) {
                                App.MessageBoxShow("Error - Unable to remove alternate transaction table from notice.");
                                return;
                            }
                        } else if (result == MessageBoxResult.No) {
                            return;
                        }
                    }

                    table = this.CreateAlternateTransTable(table);
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Inserts the four-column inventory table under the NoticeInvTable id. The detailed
        /// variant uses the same id, so an existing table of either kind triggers the overwrite
        /// prompt, and inserting one variant replaces the other.
        /// </summary>
        private void buttonInsertInventoryTable_Click(object sender, RoutedEventArgs e) {
            try {
                if (this.tx != null) {
                    Table table = this.tx.Tables.GetItem((int)TableContentTag.NoticeInvTable);

                    if (table != null) {
                        MessageBoxResult result = MessageBox.Show("An inventory table alreay exists.  Would you like to overwrite it?", this.FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.Yes);
                        if (result == MessageBoxResult.Yes) {
                            if (!this.tx.Tables.Remove((int)TableContentTag.NoticeInvTable)) {
                                App.MessageBoxShow("Error - Unable to remove inventory table from notice.");
                                return;
                            }
                        } else if (result == MessageBoxResult.No) {
                            return;
                        }
                    }

                    table = this.CreateInvTable(table, false);
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Nine-column detailed variant of the inventory insert. It shares the NoticeInvTable id
        /// and the same overwrite flow as buttonInsertInventoryTable_Click.
        /// </summary>
        private void buttonInsertInventoryTableDetails_Click(object sender, RoutedEventArgs e) {
            try {
                if (this.tx != null) {
                    Table table = this.tx.Tables.GetItem((int)TableContentTag.NoticeInvTable);

                    if (table != null) {
                        MessageBoxResult result = MessageBox.Show("An inventory table already exists.  Would you like to overwrite it?", this.FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.Yes);
                        if (result == MessageBoxResult.Yes) {
                            if (!this.tx.Tables.Remove((int)TableContentTag.NoticeInvTable)) {
                                App.MessageBoxShow("Error - Unable to remove inventory table from notice.");
                                return;
                            }
                        } else if (result == MessageBoxResult.No) {
                            return;
                        }
                    }

                    table = this.CreateInvTable(table, true);
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Inserts the four-column transaction table. The dated variant below shares the
        /// NoticeTransTable id, so either one counts as existing for the overwrite prompt.
        /// </summary>
        private void buttonInsertTransTable_Click(object sender, RoutedEventArgs e) {
            try {
                if (this.tx != null) {
                    Table table = this.tx.Tables.GetItem((int)TableContentTag.NoticeTransTable);

                    if (table != null) {
                        MessageBoxResult result = MessageBox.Show("A transaction table alreay exists.  Would you like to overwrite it?", this.FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.Yes);
                        if (result == MessageBoxResult.Yes) {
                            if (!this.tx.Tables.Remove((int)TableContentTag.NoticeTransTable)) {
                                App.MessageBoxShow("Error - Unable to remove transaction table from notice.");
                                return;
                            }
                        } else if (result == MessageBoxResult.No) {
                            return;
                        }
                    }

                    table = this.CreateTransTable(table, false);
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Five-column transaction table with a date column, built through the same overwrite flow
        /// and the same id as the plain one.
        /// </summary>
        private void buttonInsertTransTableDate_Click(object sender, RoutedEventArgs e) {
            try {
                if (this.tx != null) {
                    Table table = this.tx.Tables.GetItem((int)TableContentTag.NoticeTransTable);

                    if (table != null) {
                        MessageBoxResult result = MessageBox.Show("A transaction table alreay exists.  Would you like to overwrite it?", this.FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.Yes);
                        if (result == MessageBoxResult.Yes) {
                            if (!this.tx.Tables.Remove((int)TableContentTag.NoticeTransTable)) {
                                App.MessageBoxShow("Error - Unable to remove transaction table from notice.");
                                return;
                            }
                        } else if (result == MessageBoxResult.No) {
                            return;
                        }
                    }

                    table = this.CreateTransTable(table, true);
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Creates a notice. The details dialog is seeded with an Auction notice, and on OK the
        /// notice is sent to the service, which returns the id stored on it. Only after success is
        /// the notice appended to the list and selected; on failure the first error description is
        /// shown.
        /// </summary>
        private void buttonNewNotice_Click(object sender, RoutedEventArgs e) {
            try {
                NoticeDetailsWindow win = new NoticeDetailsWindow();
                win.Owner = this;
                win.Notice = new _Notice {
                    NoticeType = EnumNoticeType.Auction
                };
                bool? results = win.ShowDialog();

                if (results.GetValueOrDefault()) {
                    Response_Notice rsp = App.estClient.UpdateNotice(win.Notice, App.RegistrationAuthorization);
                    if (rsp.Success) {
                        win.Notice.NoticeId = rsp.NoticeId;
                        // Starts from an empty list when Notices is still null, for example when
                        // the background load has not delivered yet or failed.
                        List<_Notice> notices = new List<_Notice>();
                        if (this.Notices != null) {
                            notices.AddRange(this.Notices);
                        }
                        notices.Add(win.Notice);
                        Notices = notices.ToArray();
                        // Selecting the new notice runs listNotices_SelectionChanged. That handler
                        // may ask to save the previously shown notice, then clears the editor,
                        // since the new notice has no template yet.
                        this.listNotices.SelectedItem = win.Notice;

                        if (MessageBox.Show("Import an existing Word document?", this.FindResource("ApplicationTitle").ToString(),
                            MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.Yes) == MessageBoxResult.Yes) {
                            // Raising the menu item's Click event runs menuFileImportWord_Click,
                            // so the import follows the same path as the menu command.
                            this.menuFileImportWord.RaiseEvent(new RoutedEventArgs(MenuItem.ClickEvent));
                        }
                    } else {
                        // Only the first error description is shown; an empty array would throw
                        // and be logged by the catch.
                        App.MessageBoxShow(rsp.ErrorDescription[0]);
                    }
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Previews the editor's current contents, including unsaved edits. They are serialized as
        /// Word bytes straight into the preview window's binaryData field, and the window also
        /// receives the merge field list.
        /// </summary>
        private void buttonPreview_Click(object sender, RoutedEventArgs e) {
            try {
                if (this.tx != null) {
                    NoticePreviewWindow win = new NoticePreviewWindow();
                    win.Owner = this;
                    win.fields = this.Fields;
                    this.tx.Save(out win.binaryData, BinaryStreamType.MSWord);
                    win.ShowDialog();
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Saves the selected notice after confirmation; only Yes acts. SaveDocument reports its
        /// own errors, and IsDirty stays set when it fails, so later prompts still appear.
        /// </summary>
        private void buttonSaveChanges_Click(object sender, RoutedEventArgs e) {
            if (this.IsDirty) {
                MessageBoxResult result = MessageBox.Show("Save Changes?", this.FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNoCancel, MessageBoxImage.Question, MessageBoxResult.Yes);
                if (result == MessageBoxResult.Yes) {
                    this.SaveDocument((_Notice)this.listNotices.SelectedItem);
                }
            }
        }

        /// <summary>
        /// Hides text-message notices from the list and shows every other notice type. Items are
        /// cast to _Notice, so the view must contain only notices.
        /// </summary>
        private void CollectionViewSourceNotice_Filter(object sender, FilterEventArgs e) {
            if (((_Notice)e.Item).NoticeType == EnumNoticeType.TextMessage) {
                e.Accepted = false;
            } else {
                e.Accepted = true;
            }
        }

        /// <summary>
        /// Builds the nine-column alternate transaction table at the input position: two rows, the
        /// first a bold header on a light grey background. It tags the table NoticeTransTableAlt
        /// and returns the table looked up by that id, or null if the lookup fails.
        /// </summary>
        private Table CreateAlternateTransTable(Table tbl) {
            //create table
            this.tx.Tables.Add(2, 9, (int)TableContentTag.NoticeTransTableAlt);

            tbl = this.tx.Tables.GetItem((int)TableContentTag.NoticeTransTableAlt);
            if (tbl != null) {
                //calculate the width of the columns

                int width = this.tx.Selection.SectionFormat.PageSize.Width -
                    this.tx.Selection.SectionFormat.PageMargins.Left -
                    this.tx.Selection.SectionFormat.PageMargins.Right - 10;

                // The width used below is the page width minus both margins and a further 10, read
                // from the section at the current selection. Each column gets width * share / 100
                // * 1440 as a 16-bit value: for width 1000 and share 0.1 that is 1000 * 0.1 / 100
                // * 1440 = 1440. The shares here are 0.1, 0.13, 0.23 and six times 0.09, which add
                // up to 1.0. Convert.ToInt16 rounds to the nearest integer and throws
                // OverflowException above 32767, which the calling click handler logs.
                int right = 0;
                int left = 0;

                //column 1

                tbl.Columns.GetItem(1).Width = System.Convert.ToInt16(width * 0.1 / 100 * 1440);

                // Left and right text distances of zero remove the gap between each cell's borders
                // and its text, so the text uses the full column width.
                tbl.Columns.GetItem(1).CellFormat.LeftTextDistance = left;
                tbl.Columns.GetItem(1).CellFormat.RightTextDistance = right;

                //column 2

                tbl.Columns.GetItem(2).Width = System.Convert.ToInt16(width * 0.13 / 100 * 1440);

                tbl.Columns.GetItem(2).CellFormat.LeftTextDistance = left;
                tbl.Columns.GetItem(2).CellFormat.RightTextDistance = right;

                //column 3

                tbl.Columns.GetItem(3).Width = System.Convert.ToInt16(width * 0.23 / 100 * 1440);

                tbl.Columns.GetItem(3).CellFormat.LeftTextDistance = left;
                tbl.Columns.GetItem(3).CellFormat.RightTextDistance = right;

                //column 4

                tbl.Columns.GetItem(4).Width = System.Convert.ToInt16(width * 0.09 / 100 * 1440);

                tbl.Columns.GetItem(4).CellFormat.LeftTextDistance = left;
                tbl.Columns.GetItem(4).CellFormat.RightTextDistance = right;

                //column 5

                tbl.Columns.GetItem(5).Width = System.Convert.ToInt16(width * 0.09 / 100 * 1440);

                tbl.Columns.GetItem(5).CellFormat.LeftTextDistance = left;
                tbl.Columns.GetItem(5).CellFormat.RightTextDistance = right;

                //column 6
                tbl.Columns.GetItem(6).Width = System.Convert.ToInt16(width * 0.09 / 100 * 1440);

                tbl.Columns.GetItem(6).CellFormat.LeftTextDistance = left;
                tbl.Columns.GetItem(6).CellFormat.RightTextDistance = right;

                //column 7

                tbl.Columns.GetItem(7).Width = System.Convert.ToInt16(width * 0.09 / 100 * 1440);

                tbl.Columns.GetItem(7).CellFormat.LeftTextDistance = left;
                tbl.Columns.GetItem(7).CellFormat.RightTextDistance = right;

                //column 8

                tbl.Columns.GetItem(8).Width = System.Convert.ToInt16(width * 0.09 / 100 * 1440);

                tbl.Columns.GetItem(8).CellFormat.LeftTextDistance = left;
                tbl.Columns.GetItem(8).CellFormat.RightTextDistance = right;

                //column 9

                tbl.Columns.GetItem(9).Width = System.Convert.ToInt16(width * 0.09 / 100 * 1440);

                tbl.Columns.GetItem(9).CellFormat.LeftTextDistance = left;
                tbl.Columns.GetItem(9).CellFormat.RightTextDistance = right;

                //set the color of the top row

                System.Drawing.Color col = System.Drawing.Color.FromArgb(235, 235, 235);

                // Only the header row, row 1, is shaded; the second row keeps the default
                // background.
                tbl.Cells.GetItem(1, 1).CellFormat.BackColor = col;
                tbl.Cells.GetItem(1, 2).CellFormat.BackColor = col;
                tbl.Cells.GetItem(1, 3).CellFormat.BackColor = col;
                tbl.Cells.GetItem(1, 4).CellFormat.BackColor = col;
                tbl.Cells.GetItem(1, 5).CellFormat.BackColor = col;
                tbl.Cells.GetItem(1, 6).CellFormat.BackColor = col;
                tbl.Cells.GetItem(1, 7).CellFormat.BackColor = col;
                tbl.Cells.GetItem(1, 8).CellFormat.BackColor = col;
                tbl.Cells.GetItem(1, 9).CellFormat.BackColor = col;

                //fill header text

                tbl.Cells.GetItem(1, 1).Text = Cultures.Resources.ReceiptConfig_Unit;
                // Each header cell gets its text first, then the selection is moved over that
                // cell's range and bolded, so only that header text becomes bold. The selection
                // start is set one below the cell's Start value, and its length is the cell's
                // Length.
                this.tx.Selection.Start = tbl.Cells.GetItem(1, 1).Start - 1;
                this.tx.Selection.Length = tbl.Cells.GetItem(1, 1).Length;
                this.tx.Selection.Bold = true;

                tbl.Cells.GetItem(1, 2).Text = Cultures.Resources.ReceiptConfig_Date;
                this.tx.Selection.Start = tbl.Cells.GetItem(1, 2).Start - 1;
                this.tx.Selection.Length = tbl.Cells.GetItem(1, 2).Length;
                this.tx.Selection.Bold = true;

                tbl.Cells.GetItem(1, 3).Text = Cultures.Resources.ReceiptConfig_Description;
                this.tx.Selection.Start = tbl.Cells.GetItem(1, 3).Start - 1;
                this.tx.Selection.Length = tbl.Cells.GetItem(1, 3).Length;
                this.tx.Selection.Bold = true;

                tbl.Cells.GetItem(1, 4).Text = Cultures.Resources.ReceiptConfig_Charge;
                this.tx.Selection.Start = tbl.Cells.GetItem(1, 4).Start - 1;
                this.tx.Selection.Length = tbl.Cells.GetItem(1, 4).Length;
                this.tx.Selection.Bold = true;

                tbl.Cells.GetItem(1, 5).Text = Cultures.Resources.ReceiptConfig_Discount;
                this.tx.Selection.Start = tbl.Cells.GetItem(1, 5).Start - 1;
                this.tx.Selection.Length = tbl.Cells.GetItem(1, 5).Length;
                this.tx.Selection.Bold = true;

                tbl.Cells.GetItem(1, 6).Text = Cultures.Resources.ReceiptConfig_Tax;
                this.tx.Selection.Start = tbl.Cells.GetItem(1, 6).Start - 1;
                this.tx.Selection.Length = tbl.Cells.GetItem(1, 6).Length;
                this.tx.Selection.Bold = true;

                tbl.Cells.GetItem(1, 7).Text = Cultures.Resources.ReceiptConfig_Subtotal;
                this.tx.Selection.Start = tbl.Cells.GetItem(1, 7).Start - 1;
                this.tx.Selection.Length = tbl.Cells.GetItem(1, 7).Length;
                this.tx.Selection.Bold = true;

                tbl.Cells.GetItem(1, 8).Text = Cultures.Resources.ReceiptConfig_Payment;
                this.tx.Selection.Start = tbl.Cells.GetItem(1, 8).Start - 1;
                this.tx.Selection.Length = tbl.Cells.GetItem(1, 8).Length;
                this.tx.Selection.Bold = true;

                tbl.Cells.GetItem(1, 9).Text = Cultures.Resources.ReceiptConfig_Type;
                this.tx.Selection.Start = tbl.Cells.GetItem(1, 9).Start - 1;
                this.tx.Selection.Length = tbl.Cells.GetItem(1, 9).Length;
                this.tx.Selection.Bold = true;
            }
            return tbl;
        }

        /// <summary>
        /// Builds the inventory table under the NoticeInvTable id. With bWithDetails it has nine
        /// columns: name, category, description, cost, value, quantity, position, container and
        /// item number. Otherwise it has four: name, description, value and quantity. Either way
        /// there are two rows with a shaded, bold header row, and the method returns the table
        /// found by the id, or null.
        /// </summary>
        private Table CreateInvTable(Table tbl, bool bWithDetails) {
            //create table
            this.tx.Tables.Add(2, bWithDetails ? 9 : 4, (int)TableContentTag.NoticeInvTable);

            tbl = this.tx.Tables.GetItem((int)TableContentTag.NoticeInvTable);
            if (tbl != null) {
                //calculate the width of the columns

                int width = this.tx.Selection.SectionFormat.PageSize.Width -
                    this.tx.Selection.SectionFormat.PageMargins.Left -
                    this.tx.Selection.SectionFormat.PageMargins.Right - 10;

                // Column widths use the same page-width formula as the other tables. Without
                // details the shares are 0.3, 0.3, 0.2 and 0.2. With details they are 0.2, 0.1,
                // 0.12, 0.1, 0.1, 0.06, 0.1, 0.12 and 0.12.
                int right = 0;
                int left = 0;

                // The column count passed to Tables.Add above must match the branch taken here,
                // since the details branch addresses columns up to 9 and the other only up to 4.
                if (bWithDetails) {
                    //column 1
                    tbl.Columns.GetItem(1).Width = System.Convert.ToInt16(width * 0.2 / 100 * 1440);

                    tbl.Columns.GetItem(1).CellFormat.LeftTextDistance = left;
                    tbl.Columns.GetItem(1).CellFormat.RightTextDistance = right;

                    //column 2
                    tbl.Columns.GetItem(2).Width = System.Convert.ToInt16(width * 0.1 / 100 * 1440);

                    tbl.Columns.GetItem(2).CellFormat.LeftTextDistance = left;
                    tbl.Columns.GetItem(2).CellFormat.RightTextDistance = right;

                    //column 3
                    tbl.Columns.GetItem(3).Width = System.Convert.ToInt16(width * 0.12 / 100 * 1440);

                    tbl.Columns.GetItem(3).CellFormat.LeftTextDistance = left;
                    tbl.Columns.GetItem(3).CellFormat.RightTextDistance = right;

                    //column 4
                    tbl.Columns.GetItem(4).Width = System.Convert.ToInt16(width * 0.1 / 100 * 1440);

                    tbl.Columns.GetItem(4).CellFormat.LeftTextDistance = left;
                    tbl.Columns.GetItem(4).CellFormat.RightTextDistance = right;

                    //column 5
                    tbl.Columns.GetItem(5).Width = System.Convert.ToInt16(width * 0.1 / 100 * 1440);

                    tbl.Columns.GetItem(5).CellFormat.LeftTextDistance = left;
                    tbl.Columns.GetItem(5).CellFormat.RightTextDistance = right;

                    //column 6
                    tbl.Columns.GetItem(6).Width = System.Convert.ToInt16(width * 0.06 / 100 * 1440);

                    tbl.Columns.GetItem(6).CellFormat.LeftTextDistance = left;
                    tbl.Columns.GetItem(6).CellFormat.RightTextDistance = right;

                    //column 7
                    tbl.Columns.GetItem(7).Width = System.Convert.ToInt16(width * 0.1 / 100 * 1440);

                    tbl.Columns.GetItem(7).CellFormat.LeftTextDistance = left;
                    tbl.Columns.GetItem(7).CellFormat.RightTextDistance = right;

                    //column 8
                    tbl.Columns.GetItem(8).Width = System.Convert.ToInt16(width * 0.12 / 100 * 1440);

                    tbl.Columns.GetItem(8).CellFormat.LeftTextDistance = left;
                    tbl.Columns.GetItem(8).CellFormat.RightTextDistance = right;

                    //column 9
                    tbl.Columns.GetItem(9).Width = System.Convert.ToInt16(width * 0.12 / 100 * 1440);

                    tbl.Columns.GetItem(9).CellFormat.LeftTextDistance = left;
                    tbl.Columns.GetItem(9).CellFormat.RightTextDistance = right;
                } else {
                    //column 1
                    tbl.Columns.GetItem(1).Width = System.Convert.ToInt16(width * 0.3 / 100 * 1440);

                    tbl.Columns.GetItem(1).CellFormat.LeftTextDistance = left;
                    tbl.Columns.GetItem(1).CellFormat.RightTextDistance = right;

                    //column 2
                    tbl.Columns.GetItem(2).Width = System.Convert.ToInt16(width * 0.3 / 100 * 1440);

                    tbl.Columns.GetItem(2).CellFormat.LeftTextDistance = left;
                    tbl.Columns.GetItem(2).CellFormat.RightTextDistance = right;

                    //column 3
                    tbl.Columns.GetItem(3).Width = System.Convert.ToInt16(width * 0.2 / 100 * 1440);

                    tbl.Columns.GetItem(3).CellFormat.LeftTextDistance = left;
                    tbl.Columns.GetItem(3).CellFormat.RightTextDistance = right;

                    //column 4
                    tbl.Columns.GetItem(4).Width = System.Convert.ToInt16(width * 0.2 / 100 * 1440);

                    tbl.Columns.GetItem(4).CellFormat.LeftTextDistance = left;
                    tbl.Columns.GetItem(4).CellFormat.RightTextDistance = right;
                }

                //set the color of the top row

                System.Drawing.Color col = System.Drawing.Color.FromArgb(235, 235, 235);

                // Shading and headers follow the same branch, so the cell indices stay within the
                // column count created for this variant.
                if (bWithDetails) {
                    tbl.Cells.GetItem(1, 1).CellFormat.BackColor = col;
                    tbl.Cells.GetItem(1, 2).CellFormat.BackColor = col;
                    tbl.Cells.GetItem(1, 3).CellFormat.BackColor = col;
                    tbl.Cells.GetItem(1, 4).CellFormat.BackColor = col;
                    tbl.Cells.GetItem(1, 5).CellFormat.BackColor = col;
                    tbl.Cells.GetItem(1, 6).CellFormat.BackColor = col;
                    tbl.Cells.GetItem(1, 7).CellFormat.BackColor = col;
                    tbl.Cells.GetItem(1, 8).CellFormat.BackColor = col;
                    tbl.Cells.GetItem(1, 9).CellFormat.BackColor = col;

                    //fill header text
                    tbl.Cells.GetItem(1, 1).Text = Cultures.Resources.Universal_Name;
                    this.tx.Selection.Start = tbl.Cells.GetItem(1, 1).Start - 1;
                    this.tx.Selection.Length = tbl.Cells.GetItem(1, 1).Length;
                    this.tx.Selection.Bold = true;

                    tbl.Cells.GetItem(1, 2).Text = Cultures.Resources.Universal_Category;
                    this.tx.Selection.Start = tbl.Cells.GetItem(1, 2).Start - 1;
                    this.tx.Selection.Length = tbl.Cells.GetItem(1, 2).Length;
                    this.tx.Selection.Bold = true;

                    tbl.Cells.GetItem(1, 3).Text = Cultures.Resources.ReceiptConfig_Description;
                    this.tx.Selection.Start = tbl.Cells.GetItem(1, 3).Start - 1;
                    this.tx.Selection.Length = tbl.Cells.GetItem(1, 3).Length;
                    this.tx.Selection.Bold = true;

                    tbl.Cells.GetItem(1, 4).Text = Cultures.Resources.Universal_Cost;
                    this.tx.Selection.Start = tbl.Cells.GetItem(1, 4).Start - 1;
                    this.tx.Selection.Length = tbl.Cells.GetItem(1, 4).Length;
                    this.tx.Selection.Bold = true;

                    tbl.Cells.GetItem(1, 5).Text = Cultures.Resources.Universal_Value;
                    this.tx.Selection.Start = tbl.Cells.GetItem(1, 5).Start - 1;
                    this.tx.Selection.Length = tbl.Cells.GetItem(1, 5).Length;
                    this.tx.Selection.Bold = true;

                    tbl.Cells.GetItem(1, 6).Text = Cultures.Resources.Universal_Quantity;
                    this.tx.Selection.Start = tbl.Cells.GetItem(1, 6).Start - 1;
                    this.tx.Selection.Length = tbl.Cells.GetItem(1, 6).Length;
                    this.tx.Selection.Bold = true;

                    tbl.Cells.GetItem(1, 7).Text = Cultures.Resources.Universal_Position;
                    this.tx.Selection.Start = tbl.Cells.GetItem(1, 7).Start - 1;
                    this.tx.Selection.Length = tbl.Cells.GetItem(1, 7).Length;
                    this.tx.Selection.Bold = true;

                    tbl.Cells.GetItem(1, 8).Text = Cultures.Resources.InvListCtrl_Container;
                    this.tx.Selection.Start = tbl.Cells.GetItem(1, 8).Start - 1;
                    this.tx.Selection.Length = tbl.Cells.GetItem(1, 8).Length;
                    this.tx.Selection.Bold = true;

                    tbl.Cells.GetItem(1, 9).Text = Cultures.Resources.InvItemCtrl_ItemNumber_NoColon;
                    this.tx.Selection.Start = tbl.Cells.GetItem(1, 9).Start - 1;
                    this.tx.Selection.Length = tbl.Cells.GetItem(1, 9).Length;
                    this.tx.Selection.Bold = true;
                } else {
                    tbl.Cells.GetItem(1, 1).CellFormat.BackColor = col;
                    tbl.Cells.GetItem(1, 2).CellFormat.BackColor = col;
                    tbl.Cells.GetItem(1, 3).CellFormat.BackColor = col;
                    tbl.Cells.GetItem(1, 4).CellFormat.BackColor = col;

                    //fill header text
                    tbl.Cells.GetItem(1, 1).Text = Cultures.Resources.Universal_Name;
                    this.tx.Selection.Start = tbl.Cells.GetItem(1, 1).Start - 1;
                    this.tx.Selection.Length = tbl.Cells.GetItem(1, 1).Length;
                    this.tx.Selection.Bold = true;

                    tbl.Cells.GetItem(1, 2).Text = Cultures.Resources.ReceiptConfig_Description;
                    this.tx.Selection.Start = tbl.Cells.GetItem(1, 2).Start - 1;
                    this.tx.Selection.Length = tbl.Cells.GetItem(1, 2).Length;
                    this.tx.Selection.Bold = true;

                    tbl.Cells.GetItem(1, 3).Text = Cultures.Resources.Universal_Value;
                    this.tx.Selection.Start = tbl.Cells.GetItem(1, 3).Start - 1;
                    this.tx.Selection.Length = tbl.Cells.GetItem(1, 3).Length;
                    this.tx.Selection.Bold = true;

                    tbl.Cells.GetItem(1, 4).Text = Cultures.Resources.Universal_Quantity;
                    this.tx.Selection.Start = tbl.Cells.GetItem(1, 4).Start - 1;
                    this.tx.Selection.Length = tbl.Cells.GetItem(1, 4).Length;
                    this.tx.Selection.Bold = true;
                }
            }
            return tbl;
        }

        /// <summary>
        /// Builds the transaction table under the NoticeTransTable id. It has four columns (item,
        /// unit, description, amount), or five with a date column placed before the description. It
        /// returns the table found by the id, or null.
        /// </summary>
        private Table CreateTransTable(Table tbl, bool bWithDateColumn) {
            this.tx.Tables.Add(2, (bWithDateColumn ? 5 : 4), (int)TableContentTag.NoticeTransTable);
            tbl = this.tx.Tables.GetItem((int)TableContentTag.NoticeTransTable);
            if (tbl != null) {
                //calculate the width of the columns
                int width = this.tx.Selection.SectionFormat.PageSize.Width -
                    this.tx.Selection.SectionFormat.PageMargins.Left -
                    this.tx.Selection.SectionFormat.PageMargins.Right - 10;

                // Widths use the same page-width formula as CreateInvTable. The shares are 0.2,
                // 0.15, 0.4 and 0.25 without the date column, and 0.2, 0.1, 0.15, 0.35 and 0.2
                // with it; each set adds up to 1.0. Column 1 is set once for both variants because
                // its share is 0.2 in each.
                int right = 0;
                int left = 0;

                //column 1
                tbl.Columns.GetItem(1).Width = System.Convert.ToInt16(width * 0.2 / 100 * 1440);

                tbl.Columns.GetItem(1).CellFormat.LeftTextDistance = left;
                tbl.Columns.GetItem(1).CellFormat.RightTextDistance = right;

                if (bWithDateColumn) {
                    //column 2
                    tbl.Columns.GetItem(2).Width = System.Convert.ToInt16(width * 0.1 / 100 * 1440);

                    tbl.Columns.GetItem(2).CellFormat.LeftTextDistance = left;
                    tbl.Columns.GetItem(2).CellFormat.RightTextDistance = right;

                    //column 3
                    tbl.Columns.GetItem(3).Width = System.Convert.ToInt16(width * 0.15 / 100 * 1440);

                    tbl.Columns.GetItem(3).CellFormat.LeftTextDistance = left;
                    tbl.Columns.GetItem(3).CellFormat.RightTextDistance = right;

                    //column 4
                    tbl.Columns.GetItem(4).Width = System.Convert.ToInt16(width * 0.35 / 100 * 1440);

                    tbl.Columns.GetItem(4).CellFormat.LeftTextDistance = left;
                    tbl.Columns.GetItem(4).CellFormat.RightTextDistance = right;

                    //column 5
                    tbl.Columns.GetItem(5).Width = System.Convert.ToInt16(width * 0.2 / 100 * 1440);

                    tbl.Columns.GetItem(5).CellFormat.LeftTextDistance = left;
                    tbl.Columns.GetItem(5).CellFormat.RightTextDistance = right;
                } else {
                    //column 2
                    tbl.Columns.GetItem(2).Width = System.Convert.ToInt16(width * 0.15 / 100 * 1440);

                    tbl.Columns.GetItem(2).CellFormat.LeftTextDistance = left;
                    tbl.Columns.GetItem(2).CellFormat.RightTextDistance = right;

                    //column 3
                    tbl.Columns.GetItem(3).Width = System.Convert.ToInt16(width * 0.4 / 100 * 1440);

                    tbl.Columns.GetItem(3).CellFormat.LeftTextDistance = left;
                    tbl.Columns.GetItem(3).CellFormat.RightTextDistance = right;

                    //column 4
                    tbl.Columns.GetItem(4).Width = System.Convert.ToInt16(width * 0.25 / 100 * 1440);

                    tbl.Columns.GetItem(4).CellFormat.LeftTextDistance = left;
                    tbl.Columns.GetItem(4).CellFormat.RightTextDistance = right;
                }

                //set the color of the top row
                System.Drawing.Color col = System.Drawing.Color.FromArgb(235, 235, 235);

                tbl.Cells.GetItem(1, 1).CellFormat.BackColor = col;
                tbl.Cells.GetItem(1, 2).CellFormat.BackColor = col;
                tbl.Cells.GetItem(1, 3).CellFormat.BackColor = col;
                tbl.Cells.GetItem(1, 4).CellFormat.BackColor = col;
                // Column 5 exists only in the dated table, so it is shaded only there.
                if (bWithDateColumn) {
                    tbl.Cells.GetItem(1, 5).CellFormat.BackColor = col;
                }

                //fill header text
                tbl.Cells.GetItem(1, 1).Text = Cultures.Resources.ReceiptConfig_Item;
                this.tx.Selection.Start = tbl.Cells.GetItem(1, 1).Start - 1;
                this.tx.Selection.Length = tbl.Cells.GetItem(1, 1).Length;
                this.tx.Selection.Bold = true;

                tbl.Cells.GetItem(1, 2).Text = Cultures.Resources.ReceiptConfig_Unit;
                this.tx.Selection.Start = tbl.Cells.GetItem(1, 2).Start - 1;
                this.tx.Selection.Length = tbl.Cells.GetItem(1, 2).Length;
                this.tx.Selection.Bold = true;

                // The first two headers are the same in both variants. From column 3 on, the dated
                // table shifts description and amount one column right to make room for the date.
                if (bWithDateColumn) {
                    tbl.Cells.GetItem(1, 3).Text = Cultures.Resources.ReceiptConfig_Date;
                    this.tx.Selection.Start = tbl.Cells.GetItem(1, 3).Start - 1;
                    this.tx.Selection.Length = tbl.Cells.GetItem(1, 3).Length;
                    this.tx.Selection.Bold = true;

                    tbl.Cells.GetItem(1, 4).Text = Cultures.Resources.ReceiptConfig_Description;
                    this.tx.Selection.Start = tbl.Cells.GetItem(1, 4).Start - 1;
                    this.tx.Selection.Length = tbl.Cells.GetItem(1, 4).Length;
                    this.tx.Selection.Bold = true;

                    tbl.Cells.GetItem(1, 5).Text = Cultures.Resources.ReceiptConfig_Amount;
                    this.tx.Selection.Start = tbl.Cells.GetItem(1, 5).Start - 1;
                    this.tx.Selection.Length = tbl.Cells.GetItem(1, 5).Length;
                    this.tx.Selection.Bold = true;
                } else {
                    tbl.Cells.GetItem(1, 3).Text = Cultures.Resources.ReceiptConfig_Description;
                    this.tx.Selection.Start = tbl.Cells.GetItem(1, 3).Start - 1;
                    this.tx.Selection.Length = tbl.Cells.GetItem(1, 3).Length;
                    this.tx.Selection.Bold = true;

                    tbl.Cells.GetItem(1, 4).Text = Cultures.Resources.ReceiptConfig_Amount;
                    this.tx.Selection.Start = tbl.Cells.GetItem(1, 4).Start - 1;
                    this.tx.Selection.Length = tbl.Cells.GetItem(1, 4).Length;
                    this.tx.Selection.Bold = true;
                }
            }
            return tbl;
        }

        /// <summary>
        /// Passes the notice to the details dialog. On OK the window is only marked dirty; nothing
        /// is sent to the service here, and sending waits for a later SaveDocument.
        /// </summary>
        private void EditNotice(_Notice notice) {
            try {
                NoticeDetailsWindow win = new NoticeDetailsWindow();
                win.Owner = this;
                win.Notice = notice;
                bool? results = win.ShowDialog();

                if (results.GetValueOrDefault()) {
                    this.IsDirty = true;
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Lets the user pick a Word file, binary or WordprocessingML, through the editor's load
        /// dialog, then turns placeholders into merge fields. For each merge field with a V4Text,
        /// each occurrence of that text is selected by Find and replaced by a field showing the
        /// merge field's Text. Any exception ends in a generic message without being logged. That
        /// includes a null Fields list when the background load has not finished.
        /// </summary>
        private void ImportWordDocument() {
            try {
                if (this.tx != null) {
                    if (this.tx.Load(StreamType.MSWord | StreamType.WordprocessingML) == System.Windows.Forms.DialogResult.OK) {
                        this.IsDirty = true;
                        foreach (_MergeField field in Fields) {
                            if (!String.IsNullOrEmpty(field.V4Text)) {
                                // The first search starts at position 0, so a placeholder before
                                // the current input position is still found. A found match is left
                                // selected, and that selection is what ReplaceTextWithField
                                // clears.
                                int start = this.tx.Find(field.V4Text, 0, FindOptions.NoMessageBox);
                                if (start >= 0) {
                                    ReplaceTextWithField(field.Text, field.V4Text);
                                }
                                // Later searches pass -1 as the start and repeat until Find
                                // returns a negative position. A placeholder that appears twice is
                                // replaced once by the call above and once by this loop, and the
                                // next search ends the loop.
                                while (this.tx.Find(field.V4Text, -1, FindOptions.NoMessageBox) >= 0) {
                                    ReplaceTextWithField(field.Text, field.V4Text);
                                }
                            }
                        }
                    }
                }
            }
            catch {
                MessageBox.Show("Error loading document.");
            }
        }

        private void listNotices_MouseDoubleClick(object sender, MouseButtonEventArgs e) {
        }

        /// <summary>
        /// Saves into the notice being left (RemovedItems[0]), not the new selection, and only if
        /// there are unsaved edits. On Cancel, or when the save fails, the list goes back to the
        /// notice being left so it matches the editor contents.
        /// </summary>
        private void listNotices_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            try {
                if (this.tx != null) {
                    // No prompt is shown for the first selection, when nothing is being left. Yes
                    // saves into the notice being left, and No discards the edits. In both cases
                    // the editor is then cleared for the new notice.
                    if (e.RemovedItems.Count > 0 && this.IsDirty) {
                        MessageBoxResult result = MessageBox.Show("Save Changes?", this.FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNoCancel, MessageBoxImage.Question, MessageBoxResult.Yes);
                        if (result == MessageBoxResult.Yes) {
                            if (!this.SaveDocument((_Notice)e.RemovedItems[0])) {
                                // RestoreSelection puts the list back without re-entering this
                                // handler, so the user is not asked a second time.
                                this.RestoreSelection(e.RemovedItems[0]);
                                return;
                            }
                        } else if (result == MessageBoxResult.Cancel) {
                            this.RestoreSelection(e.RemovedItems[0]);
                            return;
                        }
                    }

                    // The editor is always cleared, so a notice without a stored template opens as
                    // an empty document.
                    this.tx.ResetContents();
                    // The template is loaded, as Word binary, only when the selected notice has a
                    // non-empty NoticeTemplate.
                    if (this.listNotices.SelectedItem != null && ((_Notice)this.listNotices.SelectedItem).NoticeTemplate != null && ((_Notice)this.listNotices.SelectedItem).NoticeTemplate.Length != 0) {
                        this.tx.Load(((_Notice)e.AddedItems[0]).NoticeTemplate, BinaryStreamType.MSWord);
                    }
                    // Cleared last, after the reset and the load, so the newly shown notice starts
                    // with no pending edits.
                    this.IsDirty = false;
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Reselects item with this handler detached, so changing the selection back does not start
        /// another save prompt. The finally block reattaches the handler even if setting the
        /// selection throws.
        /// </summary>
        private void RestoreSelection(object item) {
            this.listNotices.SelectionChanged -= this.listNotices_SelectionChanged;
            try {
                this.listNotices.SelectedItem = item;
            }
            finally {
                this.listNotices.SelectionChanged += this.listNotices_SelectionChanged;
            }
        }

        /// <summary>
        /// Opens the editor's section dialog at its page margins tab; only OK marks the document
        /// dirty.
        /// </summary>
        private void menuFilePageSetup_Click(object sender, RoutedEventArgs e) {
            try {
                if (this.tx != null) {
                    if (this.tx.SectionFormatDialog(SectionDialogTabs.PageMargins) == System.Windows.Forms.DialogResult.OK) {
                        this.IsDirty = true;
                    }
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Opens the editor's table format dialog.
        /// </summary>
        private void menuFormatTable_Click(object sender, RoutedEventArgs e) {
            try {
                if (this.tx != null) {
                    this.tx.TableFormatDialog();
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Adds a plain table of two rows and two columns at the input position, with no id given.
        /// </summary>
        private void menuInsertTable_Click(object sender, RoutedEventArgs e) {
            this.tx.Tables.Add(2, 2);
        }

        /// <summary>
        /// Table commands are enabled only while the input position is inside a table, where
        /// Tables.GetItem() returns that table instead of null.
        /// </summary>
        private void MenuItem_SubmenuOpened(object sender, RoutedEventArgs e) {
            this.menuFormatTable.IsEnabled = this.tx.Tables.GetItem() != null;
            this.menuTableDeleteMenu.IsEnabled = this.tx.Tables.GetItem() != null;
            this.menuTableDeleteTable.IsEnabled = this.tx.Tables.GetItem() != null;
            this.menuTableDeleteRow.IsEnabled = this.tx.Tables.GetItem() != null;
            this.menuTableDeleteColumn.IsEnabled = this.tx.Tables.GetItem() != null;
            this.menuTablesAdd.IsEnabled = this.tx.Tables.GetItem() != null;
        }

        /// <summary>
        /// Removes the current column only when the input position is in a table and a column is
        /// found there.
        /// </summary>
        private void menuTableDeleteColumn_Click(object sender, RoutedEventArgs e) {
            Table table = this.tx.Tables.GetItem();
            if (table != null && table.Columns.GetItem() != null) {
                table.Columns.Remove();
            }
        }

        /// <summary>
        /// Same check for rows: the current row is removed only when both the table and the row are
        /// found.
        /// </summary>
        private void menuTableDeleteRow_Click(object sender, RoutedEventArgs e) {
            Table table = this.tx.Tables.GetItem();
            if (table != null && table.Rows.GetItem() != null) {
                table.Rows.Remove();
            }
        }

        /// <summary>
        /// Removes the table at the input position; the menu item is only enabled inside a table.
        /// </summary>
        private void menuTableDeleteTable_Click(object sender, RoutedEventArgs e) {
            this.tx.Tables.Remove();
        }

        /// <summary>
        /// Add Row and Add Column are enabled only when the input position is in a table.
        /// </summary>
        private void menuTablesAdd_SubmenuOpened(object sender, RoutedEventArgs e) {
            this.menuTablesAddRow.IsEnabled = this.tx.Tables.GetItem() != null;
            this.menuTablesAddColumn.IsEnabled = this.tx.Tables.GetItem() != null;
        }

        /// <summary>
        /// Adds one column after the current column.
        /// </summary>
        private void menuTablesAddColumn_Click(object sender, RoutedEventArgs e) {
            Table table = this.tx.Tables.GetItem();
            if (table != null) {
                table.Columns.Add(TableAddPosition.After);
            }
        }

        /// <summary>
        /// Adds one row after the current row.
        /// </summary>
        private void menuTablesAddRow_Click(object sender, RoutedEventArgs e) {
            Table table = this.tx.Tables.GetItem();
            if (table != null) {
                table.Rows.Add(TableAddPosition.After, 1);
            }
        }

        /// <summary>
        /// The clicked zoom item's Tag holds the zoom factor. A Tag that does not convert to a
        /// 16-bit integer throws, and the error is logged.
        /// </summary>
        private void menuViewZoom_Click(object sender, RoutedEventArgs e) {
            try {
                this.tx.ZoomFactor = (Int16)System.Convert.ToInt16(((MenuItem)e.Source).Tag);
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Copy from the context menu; it leaves IsDirty unchanged, since copying does not alter
        /// the document.
        /// </summary>
        private void miCopy_Click(object sender, EventArgs e) {
            try {
                this.tx.Copy();
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Cut from the context menu also marks the document dirty.
        /// </summary>
        private void miCut_Click(object sender, EventArgs e) {
            try {
                this.tx.Cut();
                this.IsDirty = true;
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Removes the field the caret is in, as tracked by tx_TextFieldEntered. The menu item is
        /// then disabled and the tracked field cleared, because that field no longer exists.
        /// </summary>
        private void miDeleteField_Click(object sender, EventArgs e) {
            try {
                if (this.currentTextField != null) {
                    this.tx.TextFields.Remove(currentTextField);
                    this.miDeleteField.Enabled = false;
                    this.currentTextField = null;
                    this.IsDirty = true;
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Paste from the context menu also marks the document dirty.
        /// </summary>
        private void miPaste_Click(object sender, EventArgs e) {
            try {
                this.tx.Paste();
                this.IsDirty = true;
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Called by ImportWordDocument right after Find has selected a placeholder. Clear deletes
        /// the selected text, and a read-only, deletable field showing sField and named sTextName
        /// is inserted in its place. Fields created here carry the placeholder text as their name,
        /// whereas buttonAddField_Click names fields by PropertyName.
        /// </summary>
        private void ReplaceTextWithField(string sField, string sTextName) {
            try {
                if (this.tx != null) {
                    //clear selected text
                    this.tx.Clear();

                    TextField tf = new TextField();
                    tf.Text = sField;
                    tf.Name = sTextName;
                    tf.ShowActivated = true;
                    tf.DoubledInputPosition = true;
                    tf.Editable = false;
                    tf.Deleteable = true;
                    tf.DoubleClickEvent = true;
                    this.tx.TextFields.Add(tf);
                    tx.Focus();
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Serializes the editor as Word bytes into notice.NoticeTemplate and sends the notice to
        /// the service. Returns true only when the service reports success, which also clears
        /// IsDirty. Returns false for a null notice, an empty document, a service error (first
        /// error description shown) or any exception (logged). Callers use a false result to keep
        /// the current selection or keep the window open.
        /// </summary>
        private bool SaveDocument(_Notice notice) {
            try {
                if (notice != null) {
                    byte[] data;
                    this.tx.Save(out data, BinaryStreamType.MSWord);

                    if (data == null || data.Length == 0) {
                        MessageBox.Show("Error: You can not save a document that is empty.");
                        return false;
                    }

                    // The template is stored on the notice before the service call, so after a
                    // failed update the in-memory notice already holds the new bytes.
                    notice.NoticeTemplate = data;

                    Response_Notice rsp = App.estClient.UpdateNotice(notice, App.RegistrationAuthorization);
                    if (rsp.Success) {
                        this.IsDirty = false;
                        return true;
                    } else {
                        App.MessageBoxShow(rsp.ErrorDescription[0]);
                        return false;
                    }
                }
                return false;
            }
            catch (Exception ex) {
                App.LogError(ex);
                return false;
            }
        }

        /// <summary>
        /// Any change the editor reports marks the document dirty, which is what the save prompts
        /// check.
        /// </summary>
        private void tx_Changed(object sender, EventArgs e) {
            this.IsDirty = true;
        }

        /// <summary>
        /// Raised only for fields created with DoubleClickEvent enabled. The confirmation defaults
        /// to No, so pressing Enter keeps the field.
        /// </summary>
        private void tx_TextFieldDoubleClicked(object sender, TextFieldEventArgs e) {
            if (MessageBox.Show("Delete Merge Field?", "Confirmation", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes) {
                this.tx.TextFields.Remove(e.TextField);
            }
        }

        /// <summary>
        /// While the caret is inside a merge field, the context menu offers only Delete Field, and
        /// the entered field is remembered for it.
        /// </summary>
        private void tx_TextFieldEntered(object sender, TextFieldEventArgs e) {
            this.miDeleteField.Enabled = true;
            this.miCut.Enabled = false;
            this.miCopy.Enabled = false;
            this.miPaste.Enabled = false;
            currentTextField = e.TextField;
        }

        /// <summary>
        /// Leaving the field restores Cut, Copy and Paste and forgets the field.
        /// </summary>
        private void tx_TextFieldLeft(object sender, TextFieldEventArgs e) {
            this.miDeleteField.Enabled = false;
            this.miCut.Enabled = true;
            this.miCopy.Enabled = true;
            this.miPaste.Enabled = true;
            currentTextField = null;
        }

        /// <summary>
        /// Closing follows three steps in order. First it asks to save the selected notice when
        /// dirty; Cancel or a failed save keeps the window open. Next it refuses to close while the
        /// background fetch is running. Last it releases the worker, the forms host and the editor.
        /// Nothing is released until both checks have passed, so a cancelled close leaves the
        /// window usable.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
            if (this.IsDirty) {
                MessageBoxResult result = MessageBox.Show("Save Changes?", this.FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNoCancel, MessageBoxImage.Question, MessageBoxResult.Yes);
                if (result == MessageBoxResult.Yes) {
                    if (!SaveDocument((_Notice)this.listNotices.SelectedItem)) {
                        e.Cancel = true;
                        return;
                    }
                } else if (result == MessageBoxResult.Cancel) {
                    e.Cancel = true;
                    return;
                }
            }

            #region Close down the worker thread

            if (this._worker != null) {
                // A close attempted while the fetch is running is cancelled outright; the user has
                // to close again once the fetch completes.
                if (this._worker.IsBusy) {
                    e.Cancel = true;
                    return;
                }
                // The worker's handlers are detached before disposal, and the field is nulled so a
                // later close skips this block.
                this._worker.DoWork -= this._worker_DoWork;
                this._worker.RunWorkerCompleted -= this._worker_RunWorkerCompleted;
                this._worker.Dispose();
                this._worker = null;
            }

            #endregion Close down the worker thread

            #region Close down the forms host

            if (this.formsHost != null) {
                this.formsHost.Child = null;
                this.formsHost.Dispose();
                this.formsHost = null;
            }

            #endregion Close down the forms host

            #region Close down the text control

            // The editor's event handlers and the Delete Field click handler are detached before
            // the editor is disposed. Setting tx to null makes the handlers that check it do
            // nothing afterwards.
            if (this.tx != null) {
                this.tx.TextFieldDoubleClicked -= tx_TextFieldDoubleClicked;
                this.tx.TextFieldEntered -= tx_TextFieldEntered;
                this.tx.TextFieldLeft -= tx_TextFieldLeft;
                this.tx.Changed -= tx_Changed;
                this.miDeleteField.Click -= this.miDeleteField_Click;
                this.tx.Dispose();
                this.tx = null;
            }

            #endregion Close down the text control
        }

        /// <summary>
        /// Sets up the window once it has loaded. It takes the owner's icon, so Owner must be set
        /// before the window is shown. It then maximizes on narrow primary screens, starts the
        /// background fetch and finally builds the hosted editor.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e) {
            this.Icon = this.Owner.Icon;
            // The width is in WPF device-independent units; a primary screen 1024 wide or narrower
            // gets a maximized window.
            if (System.Windows.SystemParameters.PrimaryScreenWidth <= 1024) {
                this.WindowState = WindowState.Maximized;
            }

            // The wait cursor set here is ended by WaitCursorChange(true) in
            // _worker_RunWorkerCompleted, or in the catch below if setup fails.
            App.WaitCursorChange();

            //Setup the background worker for web service calls so the UI doesn't hang while waiting
            this._worker = new System.ComponentModel.BackgroundWorker() {
                WorkerSupportsCancellation = true
            };

            this._worker.DoWork += _worker_DoWork;
            this._worker.RunWorkerCompleted += _worker_RunWorkerCompleted;

            try {
                // The fetch starts before the editor is built, so the service calls run while the
                // editor is being created.
                this._worker.RunWorkerAsync();

                #region Load the text control

                this.dockPanel = new System.Windows.Forms.Panel();
                this.formsHost.Child = this.dockPanel;
                this.tx = new TextControl();

                if (this.tx != null) {
                    this.tx.FormattingPrinter = "Standard";
                    this.txRuler = new RulerBar();
                    this.txRulerLeft = new RulerBar();
                    this.txButton = new ButtonBar();
                    this.tx.RulerBar = this.txRuler;
                    this.tx.VerticalRulerBar = this.txRulerLeft;
                    this.tx.ButtonBar = this.txButton;
                    // The editor and its bars are added to the panel and then docked. The ruler
                    // and button bar go to the top, the vertical ruler to the left, and the editor
                    // fills the rest.
                    this.dockPanel.Controls.Add(this.tx);
                    this.dockPanel.Controls.Add(this.txRuler);
                    this.dockPanel.Controls.Add(this.txButton);
                    this.dockPanel.Controls.Add(this.txRulerLeft);
                    this.txRuler.Dock = System.Windows.Forms.DockStyle.Top;
                    this.txButton.Dock = System.Windows.Forms.DockStyle.Top;
                    this.txRulerLeft.Dock = System.Windows.Forms.DockStyle.Left;
                    this.tx.Dock = System.Windows.Forms.DockStyle.Fill;
                    this.tx.ViewMode = ViewMode.Normal;

                    // These handlers keep IsDirty and the context menu in step with the editor;
                    // Window_Closing removes them again.
                    this.tx.TextFieldDoubleClicked += tx_TextFieldDoubleClicked;
                    this.tx.TextFieldEntered += tx_TextFieldEntered;
                    this.tx.TextFieldLeft += tx_TextFieldLeft;
                    this.tx.Changed += tx_Changed;

                    this.tx.ContextMenu = this.fieldContextMenu;
                }

                #endregion Load the text control
            }
            catch (Exception ex) {
                // If building the editor fails, the worker is asked to cancel and the wait cursor
                // is restored before the error is logged.
                this._worker.CancelAsync();
                App.WaitCursorChange(true);
                App.LogError(ex);
            }
        }

        /// <summary>
        /// The Edit menu commands act on the editor's current selection and do nothing once the
        /// editor has been disposed.
        /// </summary>
        private void menuEditCopy_Click(object sender, RoutedEventArgs e) {
            try {
                if (this.tx != null) {
                    this.tx.Copy();
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        private void menuEditCut_Click(object sender, RoutedEventArgs e) {
            try {
                if (this.tx != null) {
                    this.tx.Cut();
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Delete removes the selected text through Clear.
        /// </summary>
        private void menuEditDelete_Click(object sender, RoutedEventArgs e) {
            try {
                if (this.tx != null) {
                    this.tx.Clear();
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        private void menuEditPaste_Click(object sender, RoutedEventArgs e) {
            try {
                if (this.tx != null) {
                    this.tx.Paste();
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        private void menuEditSelectAll_Click(object sender, RoutedEventArgs e) {
            try {
                if (this.tx != null) {
                    this.tx.SelectAll();
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Clears the editor only; the selected notice and its stored template stay as they are.
        /// </summary>
        private void menuFileClose_Click(object sender, RoutedEventArgs e) {
            try {
                if (this.tx != null) {
                    this.tx.ResetContents();
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Closing goes through Window_Closing, which asks to save.
        /// </summary>
        private void menuFileExit_Click(object sender, RoutedEventArgs e) {
            this.Close();
        }

        private void menuFileImportWord_Click(object sender, RoutedEventArgs e) {
            this.ImportWordDocument();
        }

        /// <summary>
        /// Creates a notice from an RTF file. After the usual save prompt, the details dialog fills
        /// a new Auction notice, the editor is cleared and the file is loaded through the editor's
        /// dialog. The contents are then stored as Word bytes and sent to the service. On success
        /// the notice gets its returned id and is added to the list and selected.
        /// </summary>
        private void menuFileOpen_Click(object sender, RoutedEventArgs e) {
            try {
                if (this.IsDirty) {
                    MessageBoxResult result = MessageBox.Show("Save Changes?", this.FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNoCancel, MessageBoxImage.Question, MessageBoxResult.Yes);
                    if (result == MessageBoxResult.Yes) {
                        if (!SaveDocument((_Notice)this.listNotices.SelectedItem)) {
                            return;
                        }
                    } else if (result == MessageBoxResult.Cancel) {
                        return;
                    }
                }

                NoticeDetailsWindow win = new NoticeDetailsWindow();
                win.Owner = this;
                win.Notice = new _Notice {
                    NoticeType = EnumNoticeType.Auction
                };
                bool? results = win.ShowDialog();

                if (results.GetValueOrDefault()) {
                    // The editor is cleared before the file dialog opens, so cancelling that
                    // dialog leaves the editor empty and creates no notice.
                    this.tx.ResetContents();
                    if (this.tx.Load(StreamType.RichTextFormat) == System.Windows.Forms.DialogResult.OK) {
                        byte[] data;
                        this.tx.Save(out data, BinaryStreamType.MSWord);
                        win.Notice.NoticeTemplate = data;
                        Response_Notice rsp = App.estClient.UpdateNotice(win.Notice, App.RegistrationAuthorization);
                        if (rsp.Success) {
                            win.Notice.NoticeId = rsp.NoticeId;
                            // IsDirty is cleared before the new notice is selected, so the
                            // SelectionChanged handler does not ask to save. That handler then
                            // clears the editor and reloads the template just stored.
                            this.IsDirty = false;
                            List<_Notice> notices = new List<_Notice>();
                            if (this.Notices != null) {
                                notices.AddRange(this.Notices);
                            }
                            notices.Add(win.Notice);
                            Notices = notices.ToArray();
                            this.listNotices.SelectedItem = win.Notice;
                        } else {
                            App.MessageBoxShow(rsp.ErrorDescription[0]);
                        }
                    }
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        private void menuFilePrint_Click(object sender, RoutedEventArgs e) {
            try {
                this.tx.Print("");
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        private void menuFilePrintPreview_Click(object sender, RoutedEventArgs e) {
            try {
                if (this.tx != null) {
                    this.tx.PrintPreview("");
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Saves to a local file chosen in the editor's dialog, offering the listed formats. It
        /// does not touch the service, the notice or IsDirty.
        /// </summary>
        private void menuFileSave_Click(object sender, RoutedEventArgs e) {
            try {
                if (this.tx != null) {
                    tx.Save(StreamType.InternalFormat | StreamType.HTMLFormat | StreamType.MSWord | StreamType.AdobePDF);
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Save As writes a local RTF file, again without updating the notice or IsDirty.
        /// </summary>
        private void menuFileSaveAs_Click(object sender, RoutedEventArgs e) {
            try {
                this.tx.Save(StreamType.RichTextFormat);
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// The Format commands open the editor's built-in dialogs, which act on the current
        /// selection or section.
        /// </summary>
        private void menuFormatCharacter_Click(object sender, RoutedEventArgs e) {
            try {
                if (this.tx != null) {
                    this.tx.FontDialog();
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Opens the section dialog at its Columns tab.
        /// </summary>
        private void menuFormatColumns_Click(object sender, RoutedEventArgs e) {
            try {
                if (this.tx != null) {
                    this.tx.SectionFormatDialog(SectionDialogTabs.Columns);
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        private void menuFormatImages_Click(object sender, RoutedEventArgs e) {
            try {
                if (this.tx != null) {
                    this.tx.ImageAttributesDialog();
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        private void menuFormatParagraph_Click(object sender, RoutedEventArgs e) {
            try {
                if (this.tx != null) {
                    this.tx.ParagraphFormatDialog();
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        private void menuFormatStyles_Click(object sender, RoutedEventArgs e) {
            try {
                if (this.tx != null) {
                    this.tx.FormattingStylesDialog();
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        private void menuFormatTextFrame_Click(object sender, RoutedEventArgs e) {
            try {
                if (this.tx != null) {
                    this.tx.TextFrameAttributesDialog();
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Opens the section dialog at its headers and footers tab.
        /// </summary>
        private void menuHeadersFooters_Click(object sender, RoutedEventArgs e) {
            try {
                if (this.tx != null) {
                    this.tx.SectionFormatDialog(SectionDialogTabs.HeadersFooters);
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Loads the chosen image file and inserts it left-aligned in the text. A file that is not
        /// a readable image throws from Image.FromFile, and the error is logged.
        /// </summary>
        private void menuInsertImage_Click(object sender, RoutedEventArgs e) {
            try {
                if (this.tx != null) {
                    OpenFileDialog dlg = new OpenFileDialog() {
                        Title = "Import Image File",
                        Filter = "Image Files(*.jpg,*.bmp,*.tif,*.gif)|*.jpg;*.bmp;*.tiff;*.gif|All Files(*.*)|*.*"
                    };
                    if (dlg.ShowDialog().GetValueOrDefault()) {
                        TXTextControl.Image txImage = new TXTextControl.Image(System.Drawing.Image.FromFile(dlg.FileName));
                        this.tx.Images.Add(txImage, TXTextControl.HorizontalAlignment.Left, -1, ImageInsertionMode.Insert);
                    }
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Inserts a text frame sized 2000 by 1000, left-aligned in the text.
        /// </summary>
        private void menuInsertTextFrame_Click(object sender, RoutedEventArgs e) {
            try {
                if (this.tx != null) {
                    TextFrame txFrame = new TextFrame(new System.Drawing.Size(2000, 1000));
                    this.tx.TextFrames.Add(txFrame, TXTextControl.HorizontalAlignment.Left, -1, TextFrameInsertionMode.Insert);
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Opens the editor's tab stop dialog.
        /// </summary>
        private void menuTabsParagraph_Click(object sender, RoutedEventArgs e) {
            try {
                if (this.tx != null) {
                    this.tx.TabDialog();
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }
        #endregion Event Handlers

        #region Dependency Properties

        /// <summary>
        /// Fields is set only on the UI thread, by the worker's completion handler; the worker
        /// itself stages results in _fields.
        /// </summary>
        public static DependencyProperty FieldsProperty = DependencyProperty.Register("Fields", typeof(_MergeField[]), typeof(NoticesWindow));

        /// <summary>
        /// IsDirty is the flag every save prompt checks. Editor changes, accepted detail or page
        /// setup dialogs, context-menu cuts and pastes, and field deletions set it. A successful
        /// SaveDocument, and showing a notice, clear it.
        /// </summary>
        public static DependencyProperty IsDirtyProperty = DependencyProperty.Register("IsDirty", typeof(Boolean), typeof(NoticesWindow));

        /// <summary>
        /// Notices is replaced with a new array whenever the list changes, so each change raises a
        /// property change notification.
        /// </summary>
        public static DependencyProperty NoticesProperty = DependencyProperty.Register("Notices", typeof(_Notice[]), typeof(NoticesWindow));

        public _MergeField[] Fields {
            get { return (_MergeField[])GetValue(FieldsProperty); }
            set { SetValue(FieldsProperty, value); }
        }

        public Boolean IsDirty {
            get { return (Boolean)GetValue(IsDirtyProperty); }
            set { SetValue(IsDirtyProperty, value); }
        }

        public _Notice[] Notices {
            get { return (_Notice[])GetValue(NoticesProperty); }
            set { SetValue(NoticesProperty, value); }
        }

        #endregion Dependency Properties
    }
}
