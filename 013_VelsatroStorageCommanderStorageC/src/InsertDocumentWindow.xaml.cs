/*
 * Imports files as documents for a contract, whether the user browses to them, drops them or
 * pastes them from the clipboard. All three paths loop over their files through ImportDocument,
 * stop at the first file that fails, and only show the success message and close when every file
 * passed. ImportDocument wraps each file in a _BinaryObject with the description, file name, type,
 * location and owner. It sends the object through App.estClient, or keeps it in UploadedDocument
 * when Contract has no id. IsPasteEnabled follows the clipboard: it is set when the window loads
 * and again each time Paste's CanExecuteChanged fires, a handler attached in the constructor and
 * removed on closing.
 */
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.IO;

namespace Velsatro.StorageCommander.StorageCommanderV5 {
    /// <summary>
    /// Interaction logic for InsertDocumentWindow.xaml
    /// </summary>
    public partial class InsertDocumentWindow : Window {
        /// <summary>
        /// Supplies OwnerId (ContractId) and LocationId (Unit.LocationId) to every imported
        /// document; when it is null or its ContractId is empty, ImportDocument keeps the file
        /// instead of sending it.
        /// </summary>
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Contract Contract {
            get { return (Velsatro.StorageCommander.ConfigurationManager.ESTServices._Contract)GetValue(ContractProperty); }
            set { SetValue(ContractProperty, value); }
        }
        /// <summary>
        /// Registered with no default metadata, so Contract reads null until a caller sets it.
        /// </summary>
        public static DependencyProperty ContractProperty = DependencyProperty.Register("Contract", typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Contract), typeof(InsertDocumentWindow));

        /// <summary>
        /// True only while the clipboard holds a non-empty file drop list; it defaults to false and
        /// is recomputed by CheckTheClipboard and Paste_CanExecuteChanged.
        /// </summary>
        public bool IsPasteEnabled {
            get { return (bool)GetValue(IsPasteEnabledProperty); }
            set { SetValue(IsPasteEnabledProperty, value); }
        }
        public static DependencyProperty IsPasteEnabledProperty = DependencyProperty.Register("IsPasteEnabled", typeof(bool), typeof(InsertDocumentWindow), new PropertyMetadata(false));

        /// <summary>
        /// Created in Window_Loaded; Window_Closing calls PostPageView on it.
        /// </summary>
        private ApplicationInsightWindow aiw;

        /// <summary>
        /// Set only on the no-contract path of ImportDocument, to the first file imported; a second
        /// file is refused while it is non-null.
        /// </summary>
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._BinaryObject UploadedDocument { get; set; }

        public InsertDocumentWindow() {
            this.InitializeComponent();
            // Window_Closing removes this handler with a new delegate instance, which works
            // because delegates compare equal on target and method.
            ApplicationCommands.Paste.CanExecuteChanged += new EventHandler(Paste_CanExecuteChanged);
        }

        private void borderDrop_Drop(object sender, DragEventArgs e) {
            // Only file drops are handled; any other dragged data is ignored and the event is left
            // unhandled.
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
                string[] filelist = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (filelist != null && filelist.Length > 0) {
                    bool passedAll = true;
                    foreach (string file in filelist) {
                        // The empty description is filled from the first file only, because the
                        // text is no longer empty after that, so dropping a.pdf and b.pdf stores
                        // "a.pdf" on both; this path never calls VerifyDescription.
                        if (string.IsNullOrEmpty(textboxDescription.Text))
                            textboxDescription.Text = Path.GetFileName(file);

                        if (!ImportDocument(file,textboxDescription.Text)) {
                            passedAll = false;
                            break;
                        }
                    }
                    // Marked handled even when an import failed, so a partial drop still counts as
                    // consumed.
                    e.Handled = true;
                    if (passedAll) {
                        // The count picks the plural, e.g. two files give "Documents imported
                        // successfully."
                        App.MessageBoxShow("Document" + (filelist.Length > 1 ? "s" : "") + " imported successfully.");
                        this.Close();
                    }
                }
            }
        }

        private void ButtonBrowse_Click(object sender, RoutedEventArgs e) {
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.Title = this.FindResource("ApplicationTitle").ToString() + " Documents";
            // PDF is listed first and so is the default filter; All Files lets any extension
            // through, and ImportDocument types it by extension.
            dlg.Filter = "PDF Files(*.pdf)|*.pdf;|All Files(*.*)|*.*";
            dlg.CheckFileExists = true;
            dlg.CheckPathExists = true;
            dlg.Multiselect = true;

            if (dlg.ShowDialog().GetValueOrDefault()) {
                try {
                    if (dlg.FileNames != null && dlg.FileNames.Length > 0) {
                        if (dlg.FileNames.Length > 0) {
                            // One file is kept only as the textbox text, with Tag cleared, so
                            // buttonLoad reads the text as a path.
                            textboxFilename.Text = dlg.FileNames[0];
                            textboxFilename.Tag = null;

                            // Several files append "..." to the first path and keep the full array
                            // in Tag, e.g. "C:\a.pdf..."; buttonLoad then uses Tag and never reads
                            // the text.
                            if (dlg.FileNames.Length > 1) {
                                textboxFilename.Text += "...";
                                textboxFilename.Tag = dlg.FileNames;
                            }
                        }
                        this.buttonLoad.Focus();
                    }
                } catch (Exception ex) {
                    App.LogError(ex);
                }
            }
        }

        private void buttonLoad_Click(object sender, RoutedEventArgs e) {

            try {
                // Tag is cleared only by Browse, so while it holds an array, any path typed into
                // the textbox is ignored.
                if (textboxFilename.Tag != null) {
                    string[] files = textboxFilename.Tag as string[];
                    // The description is required once for the whole batch, and every file gets
                    // the same text.
                    if (files != null && files.Length > 0 && VerifyDescription()) {
                        bool passedAll = true;
                        foreach (string file in files) {
                            if (!ImportDocument(file, textboxDescription.Text)) {
                                passedAll = false;
                                break;
                            }
                        }

                        if (passedAll) {
                            App.MessageBoxShow("Document" + (files.Length > 1 ? "s" : "") + " imported successfully.");
                            this.Close();
                        }
                    }
                } else {
                    // The single path may have been typed by hand, so existence is checked before
                    // the description prompt.
                    if (File.Exists(textboxFilename.Text)) {
                        if (VerifyDescription()) {
                            if (ImportDocument(textboxFilename.Text,textboxDescription.Text)) {
                                App.MessageBoxShow("Document imported successfully.");
                                this.Close();
                            }
                        }
                    } else {
                        App.MessageBoxShow("The file does not exist or is an invalid filename.");
                    }
                }
            } catch (Exception ex) {
                App.LogError(ex);
            }
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e) {
            this.DialogResult = true;
            this.Close();
        }

        /// <summary>
        /// Imports every path in the clipboard's file drop list under one required description,
        /// stopping at the first failure.
        /// </summary>
        private void buttonPaste_Click(object sender, RoutedEventArgs e) {
            if (Clipboard.ContainsFileDropList()) {
                var droppedFilePaths = Clipboard.GetFileDropList();
                if (droppedFilePaths.Count > 0 && VerifyDescription()) {
                    bool passedAll = true;
                    foreach (string file in droppedFilePaths) {
                        if (!ImportDocument(file, textboxDescription.Text)) {
                            passedAll = false;
                            break;
                        }
                    }
                    if (passedAll) {
                        App.MessageBoxShow("Document" + (droppedFilePaths.Count > 1 ? "s" : "") + " imported successfully.");
                        this.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Called on load so IsPasteEnabled matches the clipboard before any CanExecuteChanged has
        /// fired.
        /// </summary>
        private void CheckTheClipboard() {
            if (Clipboard.ContainsFileDropList()) {
                var droppedFilePaths = Clipboard.GetFileDropList();
                if (droppedFilePaths.Count > 0) {
                    IsPasteEnabled = true;
                } else {
                    IsPasteEnabled = false;
                }
            } else {
                IsPasteEnabled = false;
            }
        }

        /// <summary>
        /// Returns true when the document was sent or held in UploadedDocument. It returns false
        /// after showing a message when the file is too large, a second file arrives without a
        /// contract, or the service reports failure; any exception is logged and also returns
        /// false.
        /// </summary>
        private bool ImportDocument(string sFileName, string Desc) {
            try {
                FileInfo fileInfo = new FileInfo(sFileName);
                // The limit is 50,000,000 bytes, not 50 × 1024 × 1024, so a 50,000,001-byte file
                // is refused; a missing file makes FileInfo.Length throw, which ends in the catch.
                if (fileInfo.Length > 50000000) {
                    App.MessageBoxShow("The file size exceeds the maximum allowed of 50 MB.");
                    return false;
                }

                ESTServices._BinaryObject doc = new ESTServices._BinaryObject {
                    Description = Desc,
                    DocumentType = ESTServices.EnumDocumentTypes.None
                };

                ESTServices.EnumDocumentTypes docType;
                // The extension without its dot is matched to an EnumDocumentTypes member name,
                // ignoring case, so "Report.PDF" gives "PDF"; when no member matches, the type
                // stays None.
                if (sFileName != null && Enum.TryParse(Path.GetExtension(sFileName).Replace(".", ""), true, out docType)) {
                    doc.DocumentType = docType;
                }

                doc.FileName = Path.GetFileName(sFileName);
                if (this.Contract != null && Contract.Unit != null) {
                    doc.LocationId = Contract.Unit.LocationId;
                }
                doc.ObjectType = ESTServices.EnumBinaryObjectTypes.Documents;
                if (Contract != null) {
                    doc.OwnerId = Contract.ContractId;
                }

                // The whole file is read into memory, which the size check above bounds.
                doc.Content = File.ReadAllBytes(sFileName);

                // Without a saved contract the document is not sent. The caller takes one
                // document, so the first file is handed back and closes the window, and any later
                // file of the same load, paste or drop is refused.
                if (Contract == null || Contract.ContractId == Guid.Empty) {
                    if (UploadedDocument != null) {
                        App.MessageBoxShow("Only one document can be attached before the contract is saved. " + UploadedDocument.FileName + " was attached; " + doc.FileName + " and any later files were not.");
                        return false;
                    }
                    UploadedDocument = doc;
                    this.Close();
                    return true;
                }

                // Only reached with a saved contract; the upload carries
                // App.RegistrationAuthorization.
                ESTServices.Response_BinaryObject response = App.estClient.UpdateBinaryObjectWithHistory(doc, App.RegistrationAuthorization);

                if (response.Success) {
                    // Success only writes a console line, using "Associated document" plus the
                    // path when the description is empty.
                    Console.WriteLine("Importing " + sFileName + ". Desc: " + (string.IsNullOrEmpty(Desc) ? "Associated document " + sFileName : Desc));
                } else {
                    // Only the first error description is shown; returning false stops the
                    // caller's loop.
                    App.MessageBoxShow(response.ErrorDescription[0]);
                    return false;
                }

                return true;
            } catch (Exception ex) {
                App.LogError(ex);
                return false;
            }
        }

        /// <summary>
        /// Rebuilds textClipboardFileList as the clipboard paths joined by ", ", e.g. "C:\a.pdf,
        /// C:\b.pdf", and clears it when there are none.
        /// </summary>
        void Paste_CanExecuteChanged(object sender, EventArgs e) {
            this.textClipboardFileList.Text = string.Empty;
            if (Clipboard.ContainsFileDropList()) {
                var droppedFilePaths = Clipboard.GetFileDropList();
                if (droppedFilePaths.Count > 0) {
                    this.textClipboardFileList.Text = string.Empty;
                    foreach (string file in droppedFilePaths) {
                        if (!string.IsNullOrEmpty(this.textClipboardFileList.Text)) this.textClipboardFileList.Text += ", ";
                        this.textClipboardFileList.Text += file;
                    }
                    IsPasteEnabled = true;
                } else {
                    IsPasteEnabled = false;
                }
            } else {
                IsPasteEnabled = false;
            }
            // Pumps pending UI messages so the new list text is drawn at once.
            App.DoEvents();
        }

        /// <summary>
        /// Whitespace counts as a description; only null or empty text is refused, and focus moves
        /// to the box so the user can fill it in.
        /// </summary>
        private bool VerifyDescription() {
            if (string.IsNullOrEmpty(textboxDescription.Text)) {
                App.MessageBoxShow("Pleae provide a description of the document(s).");
                textboxDescription.Focus();
                return false;
            }
            return true;
        }

        void Window_Closing(object sender, CancelEventArgs e) {
            // Undoes the subscription made in the constructor.
            ApplicationCommands.Paste.CanExecuteChanged -= new EventHandler(Paste_CanExecuteChanged);
            aiw.PostPageView();
        }

        void Window_Loaded(object sender, RoutedEventArgs e) {
            if (Owner != null) {
                // Takes the owner's icon when an owner is set; otherwise the XAML icon stays.
                this.Icon = Owner.Icon;
            }
            aiw = new ApplicationInsightWindow("Insert Documents");
            if (Contract != null && Contract.Unit != null && Contract.Entity != null) {
                // Shown only when unit and entity are both present, e.g. "Insert Document - Unit
                // A12 " followed by BusinessName for a business, or first and last name otherwise.
                this.Title = "Insert Document - Unit " + Contract.Unit.Name + " " + (Contract.Entity.IsBusiness ? Contract.Entity.BusinessName : Contract.Entity.FirstName + " " + Contract.Entity.LastName);
            }
            CheckTheClipboard();
        }
    }
}
