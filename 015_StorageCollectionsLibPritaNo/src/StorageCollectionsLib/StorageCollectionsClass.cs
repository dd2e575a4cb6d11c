/*
 * Wraps a SOAP broadcast service client so callers can send text and voice jobs to recipients and
 * ask about job status. Every public method first checks UserName and Password. It then reuses the
 * shared client field or builds one through CreateClient, which attaches a Basic Authorization
 * header. Recipient arrays are joined into one CRLF-separated string, encoded as ISO-8859-1 and
 * sent as a single in-memory list file inside a broadcast job. The send methods close and discard
 * the client after each call, while the status methods leave it open for reuse. Problems are
 * logged and printed rather than thrown, except exceptions raised by the service calls themselves.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.Data;
using System.IO;
using StorageCollectionsLib.PritaNo;
using System.ServiceModel;
using System.ServiceModel.Channels;


namespace  StorageCollectionsLib
{
    public class StorageCollectionsClass
    {
        #region Constants

        #endregion

        #region Public Types
        /// <summary>
        /// Controls WriteToLog: None suppresses every entry, Full also records success messages
        /// such as client creation and accepted text jobs, and Basic records errors plus the voice
        /// submission result.
        /// </summary>
        public enum EnumLogMode
        {
            Basic = 0,
            Full = 1, // all log messages
            None = 2 // no log file
        };
        /// <summary>
        /// Picks the job type string GetJobDetails sends with its query, so it should match how the
        /// job was sent: Text for TextAlert, Voice for TextToVoice.
        /// </summary>
        public enum EnumJobType
        {
            Text = 0,
            Voice = 1,
        }
        #endregion

        #region Public Members
        public string UserName;
        public string Password;
        public string LastJobNumber;
        #endregion

        #region Private members

        /// <summary>
        /// Null means no open client. TextAlert and TextToVoice reset it to null after sending,
        /// while GetJobStatus and GetJobDetails leave it set so a later call reuses it.
        /// </summary>
        ServiceSoapClient client;
        public EnumLogMode logMode = EnumLogMode.Basic;
        #endregion

        #region Constructors
        public StorageCollectionsClass()
        {
        }

        public StorageCollectionsClass(string UserName, string Password)
        {
            this.UserName = UserName;
            this.Password = Password;
        }
        /// <summary>
        /// Releases any client still open, such as one left by a status query, at whatever time the
        /// garbage collector finalizes the object.
        /// </summary>
        ~StorageCollectionsClass()
        {
            CloseClient();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Appends one line made of the short date, the short time, the message and CRLF. Any
        /// failure, such as a missing folder, is swallowed so logging never interrupts a send.
        /// </summary>
        private void WriteToLog(string message)
        {
            try
            {
                if (logMode == EnumLogMode.None)
                    return;
                string entry = String.Format("{0} {1} {2}\r\n", DateTime.Today.ToShortDateString(), DateTime.Now.ToShortTimeString(), message);
                string path = @"c:\programdata\sc_cache\StorageCollections.log";
                File.AppendAllText(path, entry);
            }
            catch { }
        }

        /// <summary>
        /// Only checks that both values are non-empty; whether the service accepts them shows up
        /// only when a call is made.
        /// </summary>
        private bool ValidateCredentials()
        {
            if (String.IsNullOrEmpty(UserName) ||
                String.IsNullOrEmpty(Password))
            {
                WriteToLog("UserName or Password not set.");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns false after logging if credentials are missing or construction throws, and each
        /// caller then returns its own failure value.
        /// </summary>
        private bool CreateClient()
        {
            try
            {
                if (!ValidateCredentials())
                    return false;
                client = new ServiceSoapClient();
                #region Credentials
                client.ClientCredentials.UserName.UserName = UserName;
                client.ClientCredentials.UserName.Password = Password;

                // Creating the scope makes its context OperationContext.Current on this thread,
                // which lets the following lines attach the header to calls sent afterwards.
                OperationContextScope scope = new OperationContextScope((IContextChannel)client.InnerChannel);
                HttpRequestMessageProperty reqProperty = new HttpRequestMessageProperty();

                // The value is "Basic " plus Base64 of "user:password" in ASCII; for user a and
                // password b that gives "Basic YTpi". Non-ASCII characters become question marks
                // before encoding.
                reqProperty.Headers[HttpRequestHeader.Authorization] = "Basic " + System.Convert.ToBase64String(System.Text.ASCIIEncoding.ASCII.GetBytes(client.ClientCredentials.UserName.UserName + ":" + client.ClientCredentials.UserName.Password));
                OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = reqProperty;
                #endregion

                if (logMode == EnumLogMode.Full)
                {
                    WriteToLog("Client created sucessfully.");
                }
                return true;
            }
            catch (Exception ex)
            {
                WriteToLog(String.Format("Error creating client: {0}", ex.Message));
                return false;
            }
        }
        /// <summary>
        /// Close can throw on a faulted channel, in which case Abort tears it down at once.
        /// Clearing the field makes the next call build a fresh client and header.
        /// </summary>
        private void CloseClient()
        {
            if (client != null)
            {
                try
                {
                    client.Close();
                }
                catch
                {
                    client.Abort();
                }
                client = null;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Returns the job number from the service, or 0 when recipients, credentials or client
        /// creation fail or the service rejects the job.
        /// </summary>
        public int TextAlert(string recipients, byte[] body)
        {
            if (String.IsNullOrEmpty(recipients))
            {
                WriteToLog("No recipients sent to the TextAlert function.");
                return 0;
            }
            if (!ValidateCredentials()) return 0;
            if (client == null)
                if (!CreateClient())
                    return 0;
            #region For Broadcast3
            Broadcast3 job = new Broadcast3();
            // This job type string must match the one GetJobDetails sends for EnumJobType.Text.
            job.jobType = "PastDue.txt";
            job.smsBody = new FileReference();
            job.smsBody.hosted = false;
            job.smsBody.contents = body;
            job.adhocs = null;
            FileReference list = new FileReference();

            list.name = "test.tab";

            // ISO-8859-1 maps each character to one byte, so characters outside it become question
            // marks.
            Encoding iso = Encoding.GetEncoding("iso-8859-1");
            list.contents = iso.GetBytes(recipients);
            list.hosted = false;
            list.mimeType = null;

            // The whole recipient string travels as one list file held in memory, since hosted is
            // false.
            job.lists = new FileReference[1];
            job.lists[0] = list;
            job.trackingID = "TextNotice";
            job.scheduledStartTime = DateTime.Now;
            #endregion
            BroadcastReturn result;
            // The finally block closes the client even when the call throws. The exception then
            // reaches the caller unlogged.
            try
            {
                // Prints the customer number before sending, which adds a service round trip to
                // every text alert.
                Console.WriteLine(client.GetCustomerNumber().ToString());

                result = client.StartBroadcast3(job);
            }
            finally
            {
                CloseClient();
            }

            if (result.outcome > 0)
            {
                if (logMode == EnumLogMode.Full)
                    WriteToLog("Job Accepted: " + result.outcome);
                Console.WriteLine("Job accepted: " + result.outcome);
                return result.outcome;
            }

            // On rejection the service's messages are echoed to the console and to the log, in
            // Basic mode as well as Full.
            foreach (string s in result.messages)
            {
                Console.WriteLine(s);
                WriteToLog(s);
            }
            return 0;
        }
        /// <summary>
        /// Joins the numbers with CRLF, so {"555","777"} becomes "555\r\n777", then encodes the
        /// body as ISO-8859-1 and delegates to the string overload. A null or empty array is logged
        /// and returns 0 without a service call.
        /// </summary>
        public int TextAlert(string[] recipients, string body)
        {
            StringBuilder sb = new StringBuilder();

            if ((recipients != null) && (recipients.Length > 0))
            {
                for (int i = 0; i < recipients.Length; i++)
                {
                    string rcpt = recipients[i];
                    sb.Append(rcpt);
                    // Numbers are joined with CRLF and no separator follows the last one.
                    if (i != recipients.Length - 1)
                    {
                        sb.Append("\r\n");
                    }
                }

                Encoding iso = Encoding.GetEncoding("iso-8859-1");   // used for international accents
                return TextAlert(sb.ToString(), iso.GetBytes(body));
            }
            else
            {
                WriteToLog("Recipient list is empty.");
                return 0;
            }
        }
        /// <summary>
        /// Joins recipients like the string-body overload but passes the body bytes through
        /// unchanged, so the caller chooses their encoding.
        /// </summary>
        public int TextAlert(string[] recipients, byte[] body)
        {
            StringBuilder sb = new StringBuilder();

            if ((recipients != null) && (recipients.Length > 0))
            {
                for (int i = 0; i < recipients.Length; i++)
                {
                    string rcpt = recipients[i];
                    sb.Append(rcpt);
                    if (i != recipients.Length - 1)
                    {
                        sb.Append("\r\n");
                    }
                }
                return (TextAlert(sb.ToString(), body));
            }
            else
            {
                WriteToLog("Recipient list is empty.");
                return 0;
            }
        }
        /// <summary>
        /// Builds the same CRLF-separated form as TextAlert and delegates; a null or empty array
        /// returns 0.
        /// </summary>
        public int TextToVoice(string[] recipients, byte[] messagePickedUp, byte[] messageNotAnswered)
        {
            if ((recipients == null) || (recipients.Length <= 0))
            {
                WriteToLog("No recipients sent to the TextAlert function.");
                return 0;
            }
            string recipientList = string.Empty;

            for (int i = 0; i < recipients.Length; i++)
            {
                string rcpt = recipients[i];
                recipientList += rcpt;
                if (i != recipients.Length - 1)
                    recipientList += "\r\n";
            }
            return TextToVoice(recipientList, messagePickedUp, messageNotAnswered);
        }

        /// <summary>
        /// Submits a voice job with two text segments and returns the service outcome unchanged, so
        /// a failed submission can yield 0 or a negative value. Credentials are checked before
        /// recipients here.
        /// </summary>
        public int TextToVoice(string recipients, byte[] messagePickedUp, byte[] messageNotAnswer)
        {
            if (!ValidateCredentials()) return 0;
            if (String.IsNullOrEmpty(recipients))
            {
                WriteToLog("No recipients sent to the TextAlert function.");
                return 0;
            }
            if (client == null)
                if (!CreateClient())
                    return 0;

            Broadcast4 Job = new Broadcast4();
            Job.jobType = "PastDue.v";

            System.Collections.ArrayList MessageSegmentsList = new System.Collections.ArrayList();
            System.Collections.ArrayList VoiceFileLiveIndexesList = new System.Collections.ArrayList();
            System.Collections.ArrayList VoiceFileAnsIndexesList = new System.Collections.ArrayList();

            FileReference2 Item = new FileReference2();
            Encoding iso = Encoding.GetEncoding("iso-8859-1");   // used for international accents

            Item.hosted = false;
            Item.voiceType = VoiceType.Text;
            Item.name = "Text1";

            Item.contents = messagePickedUp;

            // Taking Count before Add yields the index the segment will occupy, which is 0 for
            // this first segment.
            VoiceFileLiveIndexesList.Add(MessageSegmentsList.Count);		// Get the current matching index of the file
            MessageSegmentsList.Add(Item);				// Add the file

            Item = new FileReference2();

            Item.hosted = false;
            Item.voiceType = VoiceType.Text;
            Item.name = "Text2";

            Item.contents = messageNotAnswer;

            // Count is 1 here, so VoiceFileAnsIndexes ends as {1} and VoiceFileLiveIndexes as {0}.
            // Both point into MessageSegments and must stay aligned if segments are added or
            // reordered.
            VoiceFileAnsIndexesList.Add(MessageSegmentsList.Count);		// Get the current matching index of the file
            MessageSegmentsList.Add(Item);				// Add the file

            // Get the array of files in a collection
            Job.MessageSegments = (FileReference2[])MessageSegmentsList.ToArray(typeof(FileReference2));
            Job.VoiceFileLiveIndexes = (int[])VoiceFileLiveIndexesList.ToArray(typeof(int));
            Job.VoiceFileAnsIndexes = (int[])VoiceFileAnsIndexesList.ToArray(typeof(int));

            // Build the recipient list
            System.Collections.ArrayList lists = new System.Collections.ArrayList();

            FileReference recipients_Sent = new FileReference();

            recipients_Sent.hosted = false;
            recipients_Sent.name = "myList";

            // Encoded with ISO-8859-1, the same way as TextAlert's recipient list.
            recipients_Sent.contents = iso.GetBytes(recipients);
            lists.Add(recipients_Sent);
            Job.lists = (FileReference[])lists.ToArray(typeof(FileReference));

            BroadcastReturn result;
            try
            {
                // Uses StartBroadcast rather than StartBroadcast3, and the finally block closes
                // the client whether or not the call throws.
                result = client.StartBroadcast(Job);
            }
            finally
            {
                CloseClient();
            }
            if (result.outcome > 0)
            {
                Console.WriteLine("Job submitted: " + result.outcome);
                WriteToLog("Job submitted: " + result.outcome);
            }
            else
            {
                Console.WriteLine("Error:");
                foreach (string s in result.messages)
                {
                    Console.WriteLine(s);
                    WriteToLog(s);
                }
            }
            return result.outcome;
        }
        /// <summary>
        /// Returns null when credentials or client creation fail. The client is not closed, so it
        /// stays in the field for the next call.
        /// </summary>
        public DataTable GetJobStatus()
        {
            if (!ValidateCredentials()) return null;
            if (client == null)
                if (!CreateClient())
                    return null;

            JobData sv = client.Status();
            DataTable table = sv.Jobs;
            return table;
        }
        public string GetJobDetails(int jobNumber, EnumJobType eJob)
        {
            string status = "Error";

            if (!ValidateCredentials()) return status;
            if (client == null)
                if (!CreateClient())
                    return status;
            // Job number 42 becomes the id "JOB42", and the job type string must match the one
            // used when the job was sent.
            JobDataEx sv = client.StatusForJob(String.Format("JOB{0}", jobNumber),
                eJob == EnumJobType.Text ? "PastDue.txt" : "PastDue.v");
            if (sv != null && sv.Jobs != null)
            {
                // Only the first row's Status is returned. With no rows the default "Error" comes
                // back, the same value used for credential and client failures.
                foreach (DataRow dr in sv.Jobs)
                {
                    return dr["Status"].ToString();
                }
            }
            return status;
        }
        #endregion

    }
}
