/*
 * Lets a user act on a list of generated notices shown in listDocs. Each entry pairs a queue item
 * holding the rendered document bytes with customer data, and carries a selection flag. The button
 * handlers walk listDocs.Items and act on the selected entries: they print them, email them, text
 * them, open them locally, or save them to history through App.estClient. They then refresh the
 * default collection view so the checkboxes redraw. Emailing and texting share a status window
 * with cancel, a per-item error prompt that decides whether to go on, and AddComment, which
 * records each send on the customer's contract; Location supplies the text provider and its
 * credentials.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Printing;
using System.ServiceModel;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Navigation;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using Velsatro.StorageCommander.StorageCommanderV5.Misc;
using Newtonsoft.Json;
using Twilio;
using Twilio.Rest.Api.V2010.Account;
using Twilio.Types;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
	public partial class GeneratedDocsWindow
	{
		/// <summary>
		/// Analytics page-view tracker. It is created in Window_Loaded and posted by
		/// buttonClose_Click just before the window closes, so it is null until the window has
		/// loaded.
		/// </summary>
		private ApplicationInsightWindow aiw;

		/// <summary>
		/// Defaults to false. UpdateTextItemSelection recomputes it as true while at least one
		/// selected entry is a text-message notice.
		/// </summary>
		private static readonly DependencyProperty IsTextItemSelectedProperty = DependencyProperty.Register("IsTextItemSelected", typeof(bool), typeof(GeneratedDocsWindow), new UIPropertyMetadata(false));
		public bool IsTextItemSelected
		{
			get { return (bool)GetValue(IsTextItemSelectedProperty); }
			set { SetValue(IsTextItemSelectedProperty, value); }
		}

		/// <summary>
		/// Facility settings read by Window_Loaded and the text handlers for the provider, account
		/// SID, token and sending number. It has no default, so it must be assigned before the
		/// window loads.
		/// </summary>
		private static readonly DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(_Location), typeof(GeneratedDocsWindow));
		public _Location Location
		{
			get { return (_Location)GetValue(LocationProperty); }
			set { SetValue(LocationProperty, value); }
		}

		private static readonly DependencyProperty QueueProperty = DependencyProperty.Register("QueueItems", typeof(MyQueueItem[]), typeof(GeneratedDocsWindow));
		public MyQueueItem[] QueueItems
		{
			get { return (MyQueueItem[])GetValue(QueueProperty); }
			set { SetValue(QueueProperty, value); }
		}

		/// <summary>
		/// A failure while building the XAML tree is logged rather than thrown, so the window
		/// object is still created.
		/// </summary>
		public GeneratedDocsWindow()
		{
			try
			{
				this.InitializeComponent();
			}
			catch (Exception err)
			{
				App.LogError(err);
			}
		}

		/// <summary>
		/// Records one comment with category SMS against a contract, stamped with local time and
		/// the current employee's name and id. An empty contract id does nothing. A failed service
		/// response shows its first error description. Exceptions are logged rather than thrown, so
		/// a send that has already happened still reports success to its caller.
		/// </summary>
		private static void AddComment(Guid ContractId, string message)
		{
			try
			{
				if (ContractId != Guid.Empty)
				{
					_Comment comment = new _Comment
					{
						Timestamp = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Local),
						User = App.CurrentEmployee.Entity.FirstName + " " + App.CurrentEmployee.Entity.LastName,
						UserId = App.CurrentEmployee.EmployeeId,
						ContractId = ContractId,
						Comment = message,
						Category = "SMS"
					};

					// The service takes an array of comments, so the single comment is wrapped in
					// a one-element list.
					List<_Comment> tempList = new List<_Comment> { comment };
					Response_Comment uResult = App.estClient.UpdateComments(tempList.ToArray(), App.RegistrationAuthorization);
					if (!uResult.Success)
					{
						App.MessageBoxShow(uResult.ErrorDescription[0]);
					}
				}
			}
			catch (Exception err)
			{
				App.LogError(err);
			}
		}

		/// <summary>
		/// Same steps as the two-argument overload, except that the caller picks the category;
		/// EmailDocument passes Email.
		/// </summary>
		private static void AddComment(Guid ContractId, string message, string category)
		{
			try
			{
				if (ContractId != Guid.Empty)
				{
					_Comment comment = new _Comment
					{
						Timestamp = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Local),
						User = App.CurrentEmployee.Entity.FirstName + " " + App.CurrentEmployee.Entity.LastName,
						UserId = App.CurrentEmployee.EmployeeId,
						ContractId = ContractId,
						Comment = message,
						Category = category
					};

					List<_Comment> tempList = new List<_Comment> { comment };
					Response_Comment uResult = App.estClient.UpdateComments(tempList.ToArray(), App.RegistrationAuthorization);
					if (!uResult.Success)
					{
						App.MessageBoxShow(uResult.ErrorDescription[0]);
					}
				}
			}
			catch (Exception err)
			{
				App.LogError(err);
			}
		}

		/// <summary>
		/// Emails one document's bytes as a single attachment named from the trimmed title plus the
		/// file format; for example, title "Late Notice " and format "pdf" give "Late Notice.pdf".
		/// It returns true only when App.EmailToCustomer succeeds, and then it flags the item as
		/// emailed, deselects it and adds an Email comment. A null item or missing or zero-length
		/// bytes return false without sending.
		/// </summary>
		private static bool EmailDocument(MyQueueItem myItem, string subject, App.EmailMethod eType)
		{
			bool isSubmitted = false;

			try
			{
				if (myItem == null || myItem.qItem.ItemToPrint == null || myItem.qItem.ItemToPrint.Length == 0)
				{
					return false;
				}

				// Add a default subject
				subject = string.IsNullOrEmpty(subject) ? "Notice From " + ((MainWindow)(Application.Current.MainWindow)).CurrentFacility.LocationInfo.BusinessName : subject;

				// Modify the subject line for RPost documents
				if (eType == App.EmailMethod.RPost) subject = subject + "(RPX)";

				// The address comes from cItem.Email, which EmailDocuments may have suffixed for
				// this one send when the RPost method is used. The body only points to the
				// attachment.
				if (App.EmailToCustomer(((MainWindow)(Application.Current.MainWindow)).CurrentFacility, myItem.cItem.Email, subject, "See Attachment: " + myItem.Title.Trim() + "." + myItem.qItem.FileFormat, new byte[][] { myItem.qItem.ItemToPrint }, new string[] { myItem.Title.Trim() + "." + myItem.qItem.FileFormat }))
				{
					myItem.qItem.IsEmailed = true;
					myItem.IsSelected = false;
					isSubmitted = true;
					// Add Customer Comment
					AddComment(myItem.cItem.ContractId, string.Format("Email sent to {0}. Type: {1}", myItem.cItem.Email, myItem.Title), "Email");
				}
			}
			catch (Exception err)
			{
				// Any exception, including one from the send itself, counts as not submitted, so
				// the caller will prompt the user.
				isSubmitted = false;
				App.LogError(err);
			}
			return isSubmitted;
		}

		/// <summary>
		/// Writes a queue item's bytes to a unique temp folder as PendingId plus an extension, then
		/// opens that path with the shell's default program. SMS items get a Txt extension and are
		/// re-encoded from UTF-8 to ASCII; every other format is written unchanged. A null item
		/// shows a message, while null bytes are logged as a server retrieval problem.
		/// </summary>
		private static void ViewDocument(_QueueItem item)
		{
			try
			{
				if (item == null)
				{
					App.MessageBoxShow("The document is empty.");
					return;
				}

				if (item.ItemToPrint == null)
				{
					App.LogError("Unable to retrieve the document from the server. The document is empty.", true);
					return;
				}

				// Create a temporary folder
				string sTempPath = App.GetTempFolderUnique();

				// Save the file to the temporary location
				try
				{
					// The same path expression is built again for Process.Start below, so the two
					// must stay identical.
					using (FileStream file = new FileStream(sTempPath + item.PendingId + "." + (item.FileFormat == "SMS" ? "Txt" : item.FileFormat), FileMode.Create))
					{
						if (item.FileFormat == "SMS")
						{
							string data = Encoding.UTF8.GetString(item.ItemToPrint);
							file.Write(Encoding.ASCII.GetBytes(data), 0, data.Length);
						}
						else
						{
							file.Write(item.ItemToPrint, 0, item.ItemToPrint.Length);
						}
						file.Close();
					}
				}
				catch (Exception err)
				{
					// If the executable is already running, the file will be unavailable.
					if (err.GetType() != typeof(IOException))
					{
						App.LogError(err);  // We don't want the below to execute on an error.  The below will fail gracefully.
					}
				}

				// Execute the file
				Process.Start(sTempPath + item.PendingId + "." + (item.FileFormat == "SMS" ? "Txt" : item.FileFormat));
			}
			catch (Exception err)
			{
				App.LogError(err);
			}
		}

		/// <summary>
		/// Each row's view button carries its _QueueItem in Tag. A tag of another type reaches
		/// ViewDocument as null and shows the empty-document message.
		/// </summary>
		private void Button_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				ViewDocument((sender as Button).Tag as _QueueItem);
			}
			catch (Exception err)
			{
				App.LogError(err);
			}
		}

		/// <summary>
		/// Clearing changes IsSelected on each entry, so IsTextItemSelected is recomputed and the
		/// default view is refreshed to redraw the checkboxes.
		/// </summary>
		private void buttonClearAll_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				foreach (MyQueueItem qItem in listDocs.Items)
				{
					if (qItem != null) qItem.IsSelected = false;
				}

				UpdateTextItemSelection();

				ListCollectionView view = CollectionViewSource.GetDefaultView(listDocs.ItemsSource) as ListCollectionView;
				view?.Refresh();
			}
			catch (Exception err)
			{
				App.LogError(err);
			}
		}

		private void buttonClose_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				aiw.PostPageView();
				Close();
			}
			catch (Exception err)
			{
				App.LogError(err);
			}
		}

		private void buttonEmail_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				EmailDocuments(App.EmailMethod.Standard);
			}
			catch (Exception err)
			{
				App.LogError(err);
			}
		}

		/// <summary>
		/// With the RPost method, EmailDocuments suffixes each address and EmailDocument appends
		/// (RPX) to the subject.
		/// </summary>
		private void buttonEmailRPost_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				EmailDocuments(App.EmailMethod.RPost);
			}
			catch (Exception err)
			{
				App.LogError(err);
			}
		}

		/// <summary>
		/// Prints every selected document to one printer with one copy count. The defaults come
		/// from the notice type of the first selected entry, or Letter when nothing is selected.
		/// The user may change printer and copies in PrinterSelection, and cancelling that dialog
		/// prints nothing. Each entry that is submitted is deselected, and an exception on any
		/// entry stops the ones after it.
		/// </summary>
		private void buttonPrint_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				string docName = "Name Not Loaded";
				EnumNoticeType noticeType = EnumNoticeType.Letter;
				// Take the name and notice type from the first selected document
				foreach (MyQueueItem qItem in listDocs.Items)
				{
					if (qItem != null)
					{
						try
						{
							if (qItem.IsSelected == true)
							{
								docName = qItem.Title;
								noticeType = qItem.qItem.NoticeType;
								break;
							}
						}
						catch (Exception err)
						{
							App.LogError(err);
						}
					}
				}

				// Get the printer defaults for this document
				if (!App.GetPrinterDetailsByNotice(out PrintQueue oPrintQueue, out int iPrintCopies, noticeType))
				{
					// The failure is only logged; the dialog still opens with whatever queue and
					// copy count the lookup returned.
					App.LogError("Error getting the default printer settings for this document.", false);
				}

				// Display the printer selection dialog box, make any required changes to the printer and number of copies.
				PrinterSelection selectPrintersWindow = new PrinterSelection
				{
					Owner = this,
					PrinterSelectionDefaults = new SelectedDocumentProperties { DocumentName = docName, NoticeType = noticeType }
				};

				// Let the user change the default printer and number of copies
				if (selectPrintersWindow.ShowDialog().Value)
				{
					string printerName = selectPrintersWindow.PrinterComboBox.SelectedItem.ToString();
					if (!string.IsNullOrEmpty(printerName))
					{
						// A new PrintQueue is opened on the local print server only when the user
						// picked a printer other than the default one.
						if (printerName != oPrintQueue.FullName)
						{
							oPrintQueue = new PrintQueue(new PrintServer(), printerName);
						}
						// Copies text that is not numeric keeps the default count; for example,
						// "3" gives three copies, while "x" leaves the default.
						if (int.TryParse(selectPrintersWindow.CopiesTextBox.Text, out int numCopies))
						{
							iPrintCopies = numCopies;
						}
					}
				}
				else
				{
					return;
				}

				// Print the selected documents
				foreach (MyQueueItem qItem in listDocs.Items)
				{
					if (qItem != null)
					{
						try
						{
							if (qItem.IsSelected == true)
							{
								// When PrintDocument returns false, for example for an empty
								// document, the entry stays selected so it can be tried again.
								if (PrintDocument(qItem.qItem, oPrintQueue, iPrintCopies))
								{
									qItem.IsSelected = false;
								}
							}
						}
						catch
						{
							App.MessageBoxShow("There was an error printing the documents.");
							break;
						}
					}
				}
			}
			catch (Exception err)
			{
				App.LogError(err);
			}
		}

		/// <summary>
		/// Saves the selected notices to history in one service call. All selected contract ids go
		/// out together with the NoticeId of the last selected entry, so the selection is expected
		/// to share one notice. With nothing selected, or with an empty notice id, it only asks the
		/// user to select. On success it deselects everything and shows the pending documents
		/// window.
		/// </summary>
		private void buttonSaveToHistory_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// The busy cursor is reset on every exit path below, including the catch.
				Mouse.OverrideCursor = Cursors.AppStarting;
				// Queue Items Selected
				List<Guid> contractIds = new List<Guid>();

				Guid noticeId = Guid.Empty;

				foreach (MyQueueItem qItem in listDocs.Items)
				{
					// Requires a selected item in the queue
					if (qItem?.IsSelected == true)
					{
						contractIds.Add(qItem.qItem.ContractId);
						// This value is overwritten for each selected entry, so the last selected
						// entry's notice id is the one sent.
						noticeId = qItem.qItem.NoticeId;
					}
				}

				// Continue when we have selected notices
				if (contractIds.Count > 0 && noticeId != Guid.Empty)
				{
					// Generate Unit Notices (Profiled for Timeout, the async does not seem to work)
					App.estClient.GenerateNoticesWithHistory(contractIds.ToArray(), noticeId, Guid.Empty, true, App.RegistrationAuthorization);

					// Deselect all
					foreach (MyQueueItem qItem in listDocs.Items)
					{
						if (qItem != null) qItem.IsSelected = false;
					}

					ListCollectionView view = CollectionViewSource.GetDefaultView(listDocs.ItemsSource) as ListCollectionView;
					view?.Refresh();

					Mouse.OverrideCursor = null;

					App.MessageBoxShow("Notice saved to history successfully.");

					// Display the Pending documents window
					((MainWindow)(Application.Current.MainWindow)).ShowPendingDocWindow();
				}
				else
				{
					Mouse.OverrideCursor = null;

					App.MessageBoxShow("Please select document(s) to save.");
				}
			}
			catch (Exception err)
			{
				Mouse.OverrideCursor = null;

				// The exact type is compared, not its subclasses. A plain CommunicationException
				// is reported as a save that may still be running on the server, and every other
				// exception is logged.
				if (err.GetType() == typeof(CommunicationException))
				{
					App.MessageBoxShow("It may take several minutes to complete this operation depending on the number of items selected. Please check the View | Pending Documents screen in a few minutes.");
				}
				else
				{
					App.LogError(err);
				}
			}
		}

		private void buttonSelectAll_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				foreach (MyQueueItem qItem in listDocs.Items)
				{
					if (qItem != null) qItem.IsSelected = true;
				}

				UpdateTextItemSelection();

				ListCollectionView view = CollectionViewSource.GetDefaultView(listDocs.ItemsSource) as ListCollectionView;
				view?.Refresh();
			}
			catch (Exception err)
			{
				App.LogError(err);
			}
		}

		/// <summary>
		/// Sends each selected text-message entry that has a customer text address through
		/// SendTextMessage, with progress and cancel in a status window. Progress advances only for
		/// text-message entries while Maximum counts all entries. A failed send or an exception
		/// asks whether to continue, and answering No ends the loop. cnt also grows after a failure
		/// the user chose to continue past, so it counts attempts rather than deliveries.
		/// </summary>
		private void buttonText_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				StatusWindowBasic status = new StatusWindowBasic
				{
					Owner = this
				};
				status.progressBar.Maximum = listDocs.Items.Count;
				status.progressBar.Value = 0;
				// Taskbar progress is the fraction (value + 1) / maximum; for example, 0 of 4
				// entries shows 0.25 before any send.
				status.TaskbarItemInfo.ProgressValue = (status.progressBar.Value + 1) / status.progressBar.Maximum;
				status.textStatus1.Text = "Sending Messages...";
				status.Show();
				App.DoEvents();

				int cnt = 0;
				foreach (MyQueueItem qItem in listDocs.Items)
				{
					if (qItem.qItem.NoticeType == EnumNoticeType.TextMessage)
					{
						App.DoEvents();
						status.progressBar.Value++;
						status.TaskbarItemInfo.ProgressValue = (status.progressBar.Value + 1) / status.progressBar.Maximum;
						status.textStatus2.Text = $"{(qItem.cItem.Business ? qItem.cItem.BusinessName : qItem.cItem.FirstName + " " + qItem.cItem.LastName)} ({qItem.cItem.TextAddress})";
						App.DoEvents();

						// Cancel is checked after the status text is updated, so the entry shown
						// at cancel time is not sent.
						if (status.IsCancelled) break;

						if (qItem?.IsSelected == true && qItem.qItem != null && !string.IsNullOrEmpty(qItem.cItem.TextAddress))
						{
							try
							{
								if (!SendTextMessage(qItem))
								{
									if (!ShowError(qItem)) break;
								}
								cnt++;
							}
							catch
							{
								if (!ShowError(qItem)) break;
							}
						}
						App.DoEvents();
					}
				}

				status.Close();

				// A zero count covers both cases: no selected text-message entries, or selected
				// entries whose customer has no text address.
				if (cnt == 0)
				{
					App.MessageBoxShow("No messages sent. Either no documents of type 'Text Message' were selected or the selected customer(s) do not have text enabled phone numbers.");
				}
				else
				{
					UpdateTextItemSelection();
				}

				ListCollectionView view = CollectionViewSource.GetDefaultView(listDocs.ItemsSource) as ListCollectionView;
				view?.Refresh();
			}
			catch (Exception err)
			{
				App.LogError(err);
			}
		}

		/// <summary>
		/// Sends a text-to-voice alert for each selected text-message entry, using a
		/// StorageCollections client built from Location's credentials. It fetches each message
		/// body from the service in SMS format. A zero return from TextAlert, or any exception,
		/// stops the loop. If at least one alert went out, every listed entry's queue record, with
		/// IsTexted set on the sent ones, is written back in one UpdatePendingNotices call.
		/// </summary>
		private void buttonVoiceToText_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				bool result = false;
				string accountSid = Location.TextMessageAccountSID;
				string authToken = Location.TextMessageAccountToken;
				StorageCollectionsLib.StorageCollectionsClass textClass = new StorageCollectionsLib.StorageCollectionsClass(accountSid, authToken);

				foreach (myPendingDoc myItem in listDocs.Items)
				{
					if (myItem.IsSelected && myItem.QueueListItem.NoticeType == EnumNoticeType.TextMessage)
					{
						try
						{
							_QueueItem item = App.estClient.GetPendingNotice(myItem.QueueListItem.PendingID, EnumPopulatedDocumentFormat.TextMessage_sms, App.RegistrationAuthorization);
							if (item != null)
							{
								// A zero result counts as failure and ends the loop; that entry
								// gets no comment and no IsTexted flag.
								if (textClass.TextAlert(myItem.QueueListItem.TextAddress, item.ItemToPrint) == 0) break;

								AddComment(item.ContractId, $"Text to voice message sent to {"+1" + myItem.QueueListItem.TextAddress}; {Encoding.UTF8.GetString(item.ItemToPrint)}");
								myItem.QueueListItem.IsTexted = true;
								result = true;
							}
						}
						catch (Exception err)
						{
							App.MessageBoxShow("There was an error texting the documents.");
							App.LogError(err);
							break;
						}
					}
				}
				if (result)
				{
					List<_QueueListItem> queueItems = new List<_QueueListItem>();
					foreach (myPendingDoc item in listDocs.Items)
					{
						queueItems.Add(item.QueueListItem);
					}
					// The whole list is sent, not only the texted entries. A failed response shows
					// its first error and skips the view refresh.
					Response response = App.estClient.UpdatePendingNotices(queueItems.ToArray(), App.RegistrationAuthorization);
					if (!response.Success)
					{
						App.MessageBoxShow(response.ErrorDescription[0]);
						return;
					}
				}
				ListCollectionView view = CollectionViewSource.GetDefaultView(listDocs.ItemsSource) as ListCollectionView;
				view?.Refresh();
			}
			catch (Exception err)
			{
				App.LogError(err);
			}
		}

		/// <summary>
		/// Keeps IsTextItemSelected in step after a row checkbox is toggled.
		/// </summary>
		private void checkSelected_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				UpdateTextItemSelection();
			}
			catch (Exception err)
			{
				App.LogError(err);
			}
		}

		/// <summary>
		/// Asks the user to confirm email settings and the subject, then emails each selected entry
		/// whose customer has an address. Progress and cancel appear in a status window. A false
		/// result or an exception prompts whether to continue, and No ends the loop. The subject
		/// from the confirmation window is passed to every send, and EmailDocument fills in a
		/// facility default when it is empty.
		/// </summary>
		private void EmailDocuments(App.EmailMethod eType)
		{
			try
			{
				// Prompt the user to check the email settings
				EmailConfirmationWindow myEmailConfirmation = new EmailConfirmationWindow
				{
					Owner = this
				};
				// A confirmation dialog that is closed or cancelled yields false, so nothing is
				// sent and no status window appears.
				if (myEmailConfirmation.ShowDialog().GetValueOrDefault())
				{
					// Process the selected emails
					StatusWindowBasic status = new StatusWindowBasic
					{
						Owner = this
					};
					status.progressBar.Maximum = listDocs.Items.Count;
					status.progressBar.Value = 0;
					status.TaskbarItemInfo.ProgressValue = (status.progressBar.Value + 1) / status.progressBar.Maximum;
					status.textStatus1.Text = "Emailing Documents";
					status.Show();
					App.DoEvents();

					foreach (MyQueueItem qItem in listDocs.Items)
					{
						App.DoEvents();
						status.progressBar.Value++;
						status.TaskbarItemInfo.ProgressValue = (status.progressBar.Value + 1) / status.progressBar.Maximum;
						status.textStatus2.Text = $"{(qItem.cItem.Business ? qItem.cItem.BusinessName : qItem.cItem.FirstName + " " + qItem.cItem.LastName)} ({qItem.cItem.Email})";
						App.DoEvents();

						if (status.IsCancelled) break;

						if (qItem?.IsSelected == true && qItem.qItem != null && !string.IsNullOrEmpty(qItem.cItem.Email))
						{
							string sOriginalEmail = qItem.cItem.Email;
							try
							{
								if (eType == App.EmailMethod.RPost)
								{
									// Appending the suffix routes the message through RPost for a
									// certified send. It is for this send only; the customer's
									// address is put back afterwards.
									qItem.cItem.Email = $"{qItem.cItem.Email.Trim()}.rpost.biz";
								}
								if (!EmailDocument(qItem, myEmailConfirmation.Subject, eType))
								{
									if (!ShowError(qItem)) break;
								}
							}
							catch
							{
								if (!ShowError(qItem)) break;
							}
							finally
							{
								qItem.cItem.Email = sOriginalEmail;
							}
						}
						App.DoEvents();
					}

					status.Close();

					ListCollectionView view = CollectionViewSource.GetDefaultView(listDocs.ItemsSource) as ListCollectionView;
					view?.Refresh();
				}
			}
			catch (Exception err)
			{
				App.LogError(err);
			}
		}

		private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
		{
			try
			{
				// Load the link in the window without security warnings.
				Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
				// Marking the event handled stops WPF from navigating the window itself to the
				// link.
				e.Handled = true;
			}
			catch (Exception err)
			{
				App.LogError(err);
			}
		}

		/// <summary>
		/// Submits one document to the given queue, using its full name and driver name, with the
		/// copy count. A null item returns false without a message, empty bytes show a message and
		/// return false, and exceptions are logged and return false.
		/// </summary>
		private bool PrintDocument(_QueueItem q, PrintQueue pq, int iPrintCopies)
		{
			bool isSubmitted = false;

			try
			{
				if (q != null)
				{
					if (q.ItemToPrint == null)
					{
						App.MessageBoxShow("Nothing to print, the document is empty.");
						return false;
					}

					// Print the item
					App.PrintDocument(q.PendingId, q.ItemToPrint, pq.FullName, pq.QueueDriver.Name, string.Empty, iPrintCopies);
					this.Focus();
					isSubmitted = true;
				}
				return isSubmitted;
			}
			catch (Exception err)
			{
				App.LogError(err);
				return false;
			}
		}

		/// <summary>
		/// Sends one entry's UTF-8 body to the customer's text address through the provider set in
		/// Location. The comment text adds +1 to the number, as does the Twilio recipient. It
		/// returns false on empty content, a Twilio error message, a zero TextAlert result or any
		/// exception. Twilio and StorageCollections sends set IsTexted and add a comment, while
		/// Podium adds a comment whenever a response string comes back. The default case shows a
		/// message and then returns true.
		/// </summary>
		private bool SendTextMessage(MyQueueItem myItem)
		{
			try
			{
				if (myItem == null || myItem.qItem == null
					|| myItem.qItem.ItemToPrint == null || myItem.qItem.ItemToPrint.Length == 0)
				{
					App.MessageBoxShow("This text message is empty or missing.");
					return false;
				}

				switch (Location.TextMessageProvider)
				{

					case EnumTextMessageProviders.Twilio:
						string accountSid = Location.TextMessageAccountSID;
						string authToken = Location.TextMessageAccountToken;
						// TwilioClient.Init sets the library's global credentials, so each send
						// initialises it again from the current Location.
						TwilioClient.Init(accountSid, authToken);
						var message = MessageResource.Create(
							from: new PhoneNumber(Location.TextMessageFromNumber),
							to: new PhoneNumber("+1" + myItem.cItem.TextAddress),   //add +1 for US
							body: Encoding.UTF8.GetString(myItem.qItem.ItemToPrint));

						// A non-null ErrorMessage on the created message counts as failure; no
						// comment is added and IsTexted stays unset.
						if (message.ErrorMessage != null) return false;

						// Add Customer Comment
						AddComment(myItem.cItem.ContractId, string.Format("Text message sent to {0}; {1}", "+1" + myItem.cItem.TextAddress, System.Text.Encoding.UTF8.GetString(myItem.qItem.ItemToPrint)));
						myItem.qItem.IsTexted = true;
						break;

					case EnumTextMessageProviders.StorageCollections:
						string accountSid_SMSText = Location.TextMessageAccountSID;
						string authToken_SMSText = Location.TextMessageAccountToken;
						StorageCollectionsLib.StorageCollectionsClass textClass = new StorageCollectionsLib.StorageCollectionsClass(accountSid_SMSText, authToken_SMSText);

						if (textClass.TextAlert(new string[] { myItem.cItem.TextAddress }, myItem.qItem.ItemToPrint) == 0) return false;

						// Add Customer Comment
						AddComment(myItem.cItem.ContractId, string.Format("Text message sent to {0}; {1}", "+1" + myItem.cItem.TextAddress, System.Text.Encoding.UTF8.GetString(myItem.qItem.ItemToPrint)));
						myItem.qItem.IsTexted = true;

						break;

					case EnumTextMessageProviders.Podium:

						var request = new Activities.Classes.PodiumTextRequest();
						var result = string.Empty;

						// Podium reuses the SID setting as its numeric location id. A non-numeric
						// value throws FormatException, which the catch below turns into false.
						request.locationId = Convert.ToInt32(Location.TextMessageAccountSID);
						request.customerName = myItem.cItem.FirstName + " " + myItem.cItem.LastName;
						request.customerPhoneNumber = myItem.cItem.TextAddress;
						request.message = Encoding.UTF8.GetString(myItem.qItem.ItemToPrint);

						using (WebClient client = new WebClient())
						{
							client.Headers.Add(HttpRequestHeader.Accept, "application/json");
							client.Headers.Add(HttpRequestHeader.ContentType, "application/json");
							// The account token setting is sent unchanged as the Authorization
							// header value.
							client.Headers.Add("Authorization", Location.TextMessageAccountToken);
							var json = JsonConvert.SerializeObject(request);
							// UploadString posts the JSON and throws WebException on an HTTP error
							// status; the outer catch logs it and returns false.
							result = client.UploadString("https://api.podium.com/api/v2/conversations", json);
						}

						if (result != null)
						{
							AddComment(myItem.qItem.ContractId, $"Text message sent to {"+1" + myItem.cItem.TextAddress}; {Encoding.UTF8.GetString(myItem.qItem.ItemToPrint)}");
						}
						break;

					default:
						App.MessageBoxShow("Supported SMSText message provide not configured.");
						break;
				}

				return true;
			}
			catch (Exception errTextAlert)
			{
				App.LogError(errTextAlert);
				return false;
			}
		}

		/// <summary>
		/// Shows a Yes/No prompt naming the customer, email and unit, with Yes as the default, and
		/// returns true unless the user answers No. The wording says emailing even when the text
		/// handler calls it. Any exception, such as a missing ApplicationTitle resource, returns
		/// false, so the caller stops its loop.
		/// </summary>
		private bool ShowError(MyQueueItem myItem)
		{
			try
			{
				return App.MessageBoxShow(string.Format(
					"There was an error emailing the document.\n\nCustomer:{0} \nEmail:{1}\nUnit: {2}\n\n Continue?",
					 myItem.cItem.Business ? myItem.cItem.BusinessName : myItem.cItem.FirstName + " " + myItem.cItem.LastName,
					 myItem.cItem.Email,
					 myItem.cItem.UnitName),
						FindResource("ApplicationTitle").ToString(),
						MessageBoxButton.YesNo,
						MessageBoxImage.Question,
						MessageBoxResult.Yes) != MessageBoxResult.No;
			}
			catch (Exception err)
			{
				App.LogError(err);
				return false;
			}
		}

		/// <summary>
		/// Clears IsTextItemSelected first, so deselecting the last text-message entry turns it
		/// off. It then sets the flag on the first selected text-message entry found and stops
		/// scanning.
		/// </summary>
		private void UpdateTextItemSelection()
		{
			try
			{
				IsTextItemSelected = false;

				foreach (MyQueueItem item in listDocs.Items)
				{
					if (item.IsSelected && item.qItem.NoticeType == EnumNoticeType.TextMessage)
					{
						IsTextItemSelected = true;
						break;
					}
				}

				App.DoEvents();
			}
			catch (Exception err)
			{
				App.LogError(err);
			}
		}

		/// <summary>
		/// Copies the owner's icon and starts the analytics tracker. Both the email and voice
		/// buttons start disabled. Email is enabled only when the facility has a non-blank SMTP
		/// setting and a non-blank location email; any exception here leaves it disabled.
		/// </summary>
		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			try
			{
				// This sets TLS 1.2 process-wide on ServicePointManager, and it applies to later
				// WebClient calls such as the Podium post.
				ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
				Icon = Owner.Icon;

				aiw = new ApplicationInsightWindow("Generate Docs");

				buttonEmail.IsEnabled = false;
				buttonVoiceToText.IsEnabled = false;

				if (Location.TextMessageProvider != EnumTextMessageProviders.StorageCollections)
				{
					buttonVoiceToText.IsEnabled = false;
				}

				// With ?., a null SMTP value makes the comparison null > 0, which is false, so
				// email stays disabled.
				if (((MainWindow)Application.Current.MainWindow).CurrentFacility.SMTP?.Trim().Length > 0)
				{
					if (((MainWindow)Application.Current.MainWindow).CurrentFacility.LocationInfo.Email?.Trim().Length > 0)
					{
						buttonEmail.IsEnabled = true;
					}
				}
			}
			catch
			{
				// A failure in the above, turns off the email funtion...
				buttonEmail.IsEnabled = false;
			}
		}
	}
}
