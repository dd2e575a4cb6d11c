/*
 * Sends one text-message notice to a customer's phone through the location's configured provider,
 * then records the sent text as an SMS comment on the contract. On load a BackgroundWorker fetches
 * the notices away from the UI thread and hands them to Notices, and the filter accepts only
 * text-message notices. Sending builds the body from the selected notice for ContractId, falling
 * back to the raw template when generation yields no text and the template has no braces. It then
 * branches on Location.TextMessageProvider. Window_Closing blocks closing while the worker is
 * busy; otherwise it detaches and disposes the worker.
 */
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using Velsatro.StorageCommander.StorageCommanderV5.Properties;
using Microsoft.ApplicationInsights.DataContracts;
using StorageCollectionsLib;
using System;
using System.ComponentModel;
using System.Net;
using System.Text;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using Twilio;
using Twilio.Rest.Api.V2010.Account;
using Twilio.Types;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for SendTextMessageWindow.xaml
    /// </summary>
    public partial class SendTextMessageWindow : Window
    {
        #region Public Data Members
        /// <summary>
        /// This is the contract the notice is generated for and the comment is attached to;
        /// AddComment skips the comment when it is Guid.Empty.
        /// </summary>
        public Guid ContractId;
        public string sCustomerName;
        /// <summary>
        /// This is the phone number without a country code. The StorageCollections branch sends it
        /// as given, Twilio and the comment text prefix +1, and the Podium request sends it as
        /// given.
        /// </summary>
        public string sTextAddress;
        /// <summary>
        /// Must be non-null before load, because Window_Loaded reads its Length; an empty value
        /// shows Not Applicable.
        /// </summary>
        public string sUnitName;

        #endregion

        #region - Private Data Members -
        /// <summary>
        /// A hand-off buffer: the worker thread writes it, the completion handler copies it into
        /// Notices on the UI thread and then clears it.
        /// </summary>
        _Notice[] _notices;
        BackgroundWorker _worker;
		ApplicationInsightWindow aiw;
		#endregion


		#region - Dependency Properties -
		public static DependencyProperty LocationProperty =
            DependencyProperty.Register("Location", typeof(ESTServices._Location), typeof(SendTextMessageWindow));

        public ESTServices._Location Location
        {
            get { return (ESTServices._Location)this.GetValue(LocationProperty); }
            set { this.SetValue(LocationProperty, value); }
        }

        public static DependencyProperty NoticesProperty =
            DependencyProperty.Register("Notices", typeof(ESTServices._Notice[]), typeof(SendTextMessageWindow));

        public ESTServices._Notice[] Notices
        {
            get { return (ESTServices._Notice[])this.GetValue(NoticesProperty); }
            set { this.SetValue(NoticesProperty, value); }
        }
        #endregion

        #region Methods
        public SendTextMessageWindow()
        {
            InitializeComponent();
        }

        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // A failure is logged and swallowed, leaving _notices null, so Notices becomes
                // null on completion.
                _notices = App.estClient.GetNotices(App.RegistrationAuthorization);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // RunWorkerCompleted is raised on the UI thread that called RunWorkerAsync in
            // Window_Loaded, so setting the dependency property here is allowed.
            this.Notices = _notices;
            _notices = null;
        }

        void AddComment(string message)
        {
            System.Collections.Generic.List<_Comment> _comments;
            Response_Comment _resp;

            if (ContractId != Guid.Empty)
            {
                // DateTime.Now already has Kind Local; SpecifyKind only makes that explicit.
                _Comment _cmt = new _Comment()
                {
                    Timestamp = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Local),
                    User = App.CurrentEmployee.Entity.FirstName + " " + App.CurrentEmployee.Entity.LastName,
                    UserId = App.CurrentEmployee.EmployeeId,
                    ContractId = ContractId,
                    Comment = message,
                    Category = "SMS"
                };
                _comments = new System.Collections.Generic.List<_Comment> { _cmt };
                _resp = App.estClient.UpdateComments(_comments.ToArray(), App.RegistrationAuthorization);
                if (!_resp.Success)
                {
                    // Only the first error description is shown.
                    App.MessageBoxShow(_resp.ErrorDescription[0]);
                }
            }
        }
        
        void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void buttonSend_Click(object sender, RoutedEventArgs e)
        {
            // DialogResult takes the send outcome, so the caller sees false when sending failed.
            DialogResult = SendTextMessage(false);
            Close();
        }

		// send text as voice
        private void buttonTextToVoice_Click(object sender, RoutedEventArgs e)
        {
			bool result = SendTextMessage(true);
			DialogResult = true;
			Close();
		}

		private void CollectionViewSource_Filter_Messages(object sender, FilterEventArgs e)
        {
            _Notice nc;

            // A direct cast, so every item in the source must be a _Notice; only TextMessage
            // notices are accepted.
            nc = (ESTServices._Notice)e.Item;
            if (nc.NoticeType == ESTServices.EnumNoticeType.TextMessage)
            {
                e.Accepted = true;
            }
            else
            {
                e.Accepted = false;
            }
        }

		/// <summary>
		/// Sends the selected message template through the location's configured text message provider.
		/// </summary>
		/// <param name="textToVoice"></param>
		/// <returns></returns>
        private bool SendTextMessage(bool textToVoice)
		{
			#region Send Text Message
			_QueueItem[] _queueItems;
			_Notice _notice;
			bool result;
			string _noticeTemplate;


			// result works as a failure flag, where true means there is no usable text. Example:
			// GenerateNotices returns one item with an empty ItemToPrint and the template reads
			// "Your rent is due" with no braces, so the raw template bytes become the text and
			// result is false. If the template holds a brace, the merge-field message is shown and
			// result stays true.
			try
			{
				Mouse.OverrideCursor = Cursors.AppStarting;

				// This function generates a note item to print based on the template stored in the notice relational file
				_queueItems = App.estClient.GenerateNotices(new Guid[] { ContractId }, ((ESTServices._Notice)comboMessages.SelectedItem).NoticeId, Guid.Empty, App.RegistrationAuthorization);

				result = true;
				if (_queueItems == null || _queueItems.Length == 0 || (_queueItems[0].ItemToPrint == null) || (_queueItems[0].ItemToPrint.Length == 0))
				{
					// When GenerateNotices returns no items there is no item to receive the
					// template, so result stays true.
					if (_queueItems != null && _queueItems.Length > 0)
					{
						_notice = App.estClient.GetNotice(((ESTServices._Notice)comboMessages.SelectedItem).NoticeId, App.RegistrationAuthorization);
						if (_notice != null)
						{
							_noticeTemplate = System.Text.Encoding.UTF8.GetString(_notice.NoticeTemplate, 0, _notice.NoticeTemplate.Length);
							if (!_noticeTemplate.Contains("{") && !_noticeTemplate.Contains("}"))
							{
								_queueItems[0].ItemToPrint = _notice.NoticeTemplate;
								result = false;
							}
							else
							{
								result = true;
								App.MessageBoxShow("ERROR: The contacts window currently does not support text messages with merge fields. Please try a different template.");
							}
						}
					}
				}
				else
				{
					// Do nothing - The text was generated fine
					result = false;
				}

				// Every failed path above ends here with an error box and false, before any
				// provider is contacted.
				if (result == true)
				{
					Mouse.OverrideCursor = null;
					App.MessageBoxShow("Error: the text message template could not be loaded!", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
					return false;
				}
				switch (Location.TextMessageProvider)
				{
					case EnumTextMessageProviders.StorageCollections:
						string SID = Location.TextMessageAccountSID;
						string token = Location.TextMessageAccountToken;
						// TextAlert and TextToVoice return an int where 0 is treated as failure.
						// Any nonzero value marks the item as texted and adds the comment.
						var SC = new StorageCollectionsClass(SID, token);
						int textSERROR = 0;

						if (textToVoice == false)
						{
							textSERROR = SC.TextAlert(sTextAddress, _queueItems[0].ItemToPrint);

						}
						else
						{
							// The message text is passed as both the second and third argument.
							textSERROR = SC.TextToVoice(sTextAddress, _queueItems[0].ItemToPrint, _queueItems[0].ItemToPrint);
						}

						if (textSERROR == 0)
						{
							Mouse.OverrideCursor = null;
							App.LogError("Unable to send text message", true);
							return false;
						}
						else
						{
							_queueItems[0].IsTexted = true;
							Mouse.OverrideCursor = null;
							this.AddComment(string.Format("Text message sent to {0}; {1}", ("+1" + sTextAddress), Encoding.UTF8.GetString(_queueItems[0].ItemToPrint)));
						}

						break;

					case EnumTextMessageProviders.Twilio:
						string accountSID = Location.TextMessageAccountSID;

						string authToken = Location.TextMessageAccountToken;

						// TwilioClient.Init sets process-wide default credentials, so each send
						// initializes again with this location's account.
						TwilioClient.Init(accountSID, authToken);
						var message = MessageResource.Create(
							to: new PhoneNumber("+1" + sTextAddress),
							from: new PhoneNumber(Location.TextMessageFromNumber),
							body: Encoding.UTF8.GetString(_queueItems[0].ItemToPrint));

						// A non-null ErrorMessage on the created message is shown and the method
						// returns false; otherwise the comment is added.
						if (message.ErrorMessage != null)
						{
							Mouse.OverrideCursor = null;
							App.MessageBoxShow(message.ErrorMessage);
							return false;
						}
						else
						{
							_queueItems[0].IsTexted = true;
							Mouse.OverrideCursor = null;
							this.AddComment(string.Format("Text message sent to {0}; {1}", ("+1" + sTextAddress), Encoding.UTF8.GetString(_queueItems[0].ItemToPrint)));
						}

						break;

					case EnumTextMessageProviders.Podium:
						var data = new Activities.Classes.PodiumTextRequest();
						string json = string.Empty;

						// For this provider the account SID setting must hold an integer location
						// ID; Convert.ToInt32 throws otherwise, and the catch below logs it and
						// returns false.
						data.locationId = Convert.ToInt32(Location.TextMessageAccountSID);
						data.customerName = this.sCustomerName;
						data.customerPhoneNumber = sTextAddress;
						data.message = Encoding.UTF8.GetString(_queueItems[0].ItemToPrint);

						using (WebClient wc = new WebClient())
						{
							wc.Headers.Add(HttpRequestHeader.Accept, "application/json");
							wc.Headers.Add(HttpRequestHeader.ContentType, "application/json");
							// The account token is sent as the raw Authorization header value.
							wc.Headers.Add("Authorization", Location.TextMessageAccountToken);

							var serializedData = Newtonsoft.Json.JsonConvert.SerializeObject(data);
							string URI = "https://api.podium.com/api/v2/conversations";

							// UploadString posts the serialized JSON. A non-success HTTP status
							// throws WebException, which the catch below handles.
							json = wc.UploadString(URI, serializedData);
						}

						if (json != null)
						{
							this.AddComment(string.Format("Text message sent to {0}; {1}", ("+1" + sTextAddress), Encoding.UTF8.GetString(_queueItems[0].ItemToPrint)));
						}

						break;

					default:
						// An unconfigured provider throws, and the catch below logs it and returns
						// false.
						Mouse.OverrideCursor = null;

						throw new Exception("Supported SMSText message provider not configured.");
				}
				Mouse.OverrideCursor = null;
				return true;
			}
			catch (Exception ex)
			{
				// Errors from GenerateNotices, the providers or AddComment all end here, and the
				// cursor is reset so it does not stay in the busy state.
				Mouse.OverrideCursor = null;
				App.LogError(ex);
				return false;
			}
			#endregion
		}

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (_worker != null)
            {
                if (_worker.IsBusy)
                {
                    // Closing is refused while notices are still loading, so the handlers and
                    // buffer are not torn down under the running worker; the user has to close
                    // again.
                    e.Cancel = true;
                    return;
                }
                // Handlers are detached before disposal so the worker no longer references this
                // window's methods.
                _worker.DoWork -= _worker_DoWork;
                _worker.RunWorkerCompleted -= _worker_RunWorkerCompleted;
                _worker.Dispose();
                _worker = null;
            }
            
            aiw.PostPageView();
        }

		private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // This line is needed to explicitly specify the required HTTP protocol to avoid authentication error
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            // The worker starts before the name and unit fields are filled, so the notice fetch
            // overlaps the rest of the setup.
            _worker = new BackgroundWorker();
            _worker.DoWork += _worker_DoWork;
            _worker.RunWorkerCompleted += _worker_RunWorkerCompleted;
            _worker.RunWorkerAsync();
            textName.Text = sCustomerName;
            textUnit.Text = sUnitName.Length > 0 ? sUnitName : "Not Applicable";
            // Only the StorageCollections branch of SendTextMessage uses textToVoice, so the
            // button is collapsed for other providers.
            if (this.Location.TextMessageProvider != EnumTextMessageProviders.StorageCollections)
			{
				this.buttonTextToVoice.IsEnabled = false;
				this.buttonTextToVoice.Visibility = Visibility.Collapsed;
			}
			// aiw is created last here and used in Window_Closing.
			aiw = new ApplicationInsightWindow("Send Text Message");
		}

        #endregion
    }
}
