// Stand-in for PAX's POSLink .NET library (POSLink.dll), through which Elterel drives the PAX
// terminal; the library is not served here. Only the members Elterel calls. ProcessTrans sends the
// pending request's fields to the terminal at CommSetting.DestIP:DestPort over TCP, one
// "Name=Value" line each and a blank line to end, and reads the terminal's reply the same way.
using System;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Text;

namespace POSLink
{
    public class CommSetting
    {
        public string CommType;
        public string DestIP;
        public string DestPort;
        public string TimeOut;

        /// <summary>The settings are read from this object by PosLink; nothing is kept on disk.</summary>
        public void saveFile()
        {
        }
    }

    public class LogManagement
    {
        public int LogDays;
        public string LogFileName;
        public bool LogSwitchMode;
        public int LogLevel;
        public string LogFilePath;

        /// <summary>The settings are read from this object; nothing is kept on disk.</summary>
        public void saveFile()
        {
        }
    }

    public class ManageRequest
    {
        public int TransType;
        public int EDCType;
        public string VarName, VarValue, VarName1, VarValue1, VarName2, VarValue2, VarName3, VarValue3;
    }

    public class ManageResponse
    {
        public string ResultCode;
        public string ResultTxt;
    }

    public class PaymentRequest
    {
        public int TenderType;
        public int TransType;
        public string Amount, AuthCode, AutoSubmit, CashBackAmt, ClerkID, CssPath, CustomerName, CustomFields, DestinationZipCode,
            ECRRefNum, ECRTransID, ExtData, FuelAmt, InvNum, MerchantTaxID, Misc1Amt, Misc2Amt, Misc3Amt, OrigECRRefNum, OrigRefNum,
            PassWord, PONum, POSEchoData, ProductDescription, ServerID, SigSavePath, Street, Street2, SurchargeAmt, TaxAmt, TipAmt,
            UserID, Zip;
    }

    public class PaymentResponse
    {
        public string ResultCode, ResultTxt, Message, AuthCode, ApprovedAmount, RequestedAmount, RemainingBalance, ExtraBalance,
            BogusAccountNum, CardType, CvResponse, AvsResponse, HostCode, HostResponse, RefNum, RawResponse, Timestamp, SigFileName,
            ExtData;
    }

    public enum ProcessTransResultCode
    {
        PTRC_Success,
        PTRC_Timeout,
        PTRC_Error
    }

    public class ProcessTransResult
    {
        public ProcessTransResultCode Code;
        public string Msg;
    }

    public class PosLink
    {
        public CommSetting CommSetting;
        public LogManagement LogManageMent;
        public ManageRequest ManageRequest;
        public ManageResponse ManageResponse;
        public PaymentRequest PaymentRequest;
        public PaymentResponse PaymentResponse;

        private int _reportedStatus = -1;

        /// <summary>The last prompt status the terminal reported (-1 before any).</summary>
        public int GetReportedStatus()
        {
            return _reportedStatus;
        }

        public ProcessTransResult ProcessTrans()
        {
            object request = (object)PaymentRequest ?? ManageRequest;
            var result = new ProcessTransResult();
            try
            {
                int timeout;
                if (!int.TryParse(CommSetting.TimeOut, out timeout) || timeout <= 0)
                {
                    timeout = 120000;
                }
                using (var client = new TcpClient())
                {
                    client.SendTimeout = client.ReceiveTimeout = timeout;
                    client.Connect(CommSetting.DestIP, int.Parse(CommSetting.DestPort, CultureInfo.InvariantCulture));
                    NetworkStream stream = client.GetStream();
                    var writer = new StreamWriter(stream, new UTF8Encoding(false)) { NewLine = "\n" };
                    writer.WriteLine("Request=" + request.GetType().Name);
                    foreach (FieldInfo f in request.GetType().GetFields())
                    {
                        object v = f.GetValue(request);
                        if (v != null)
                        {
                            writer.WriteLine(f.Name + "=" + Convert.ToString(v, CultureInfo.InvariantCulture).Replace("\n", " "));
                        }
                    }
                    writer.WriteLine();
                    writer.Flush();

                    object response = request is PaymentRequest ? (object)new PaymentResponse() : new ManageResponse();
                    // A field the terminal leaves out reads as empty, as Elterel compares them with "".
                    foreach (FieldInfo f in response.GetType().GetFields())
                    {
                        f.SetValue(response, string.Empty);
                    }
                    var reader = new StreamReader(stream, Encoding.UTF8);
                    string line;
                    while (!string.IsNullOrEmpty(line = reader.ReadLine()))
                    {
                        int eq = line.IndexOf('=');
                        if (eq <= 0)
                        {
                            continue;
                        }
                        string name = line.Substring(0, eq);
                        if (name == "ReportedStatus")
                        {
                            int.TryParse(line.Substring(eq + 1), out _reportedStatus);
                            continue;
                        }
                        FieldInfo field = response.GetType().GetField(name);
                        if (field != null)
                        {
                            field.SetValue(response, line.Substring(eq + 1));
                        }
                    }
                    Deliver(response);
                    result.Code = ProcessTransResultCode.PTRC_Success;
                    result.Msg = "OK";
                }
            }
            catch (Exception ex)
            {
                bool timedOut = ex is IOException && ex.InnerException is SocketException && ((SocketException)ex.InnerException).SocketErrorCode == SocketError.TimedOut;
                result.Code = timedOut ? ProcessTransResultCode.PTRC_Timeout : ProcessTransResultCode.PTRC_Error;
                result.Msg = ex.Message;
                // A failed payment still hands back an empty response, so a caller waiting for one
                // ends; a failed manage request leaves ManageResponse null (no device).
                if (request is PaymentRequest)
                {
                    PaymentResponse = new PaymentResponse { ResultTxt = ex.Message };
                }
            }
            return result;
        }

        private void Deliver(object response)
        {
            if (response is PaymentResponse)
            {
                PaymentResponse = (PaymentResponse)response;
            }
            else
            {
                ManageResponse = (ManageResponse)response;
            }
        }
    }
}
