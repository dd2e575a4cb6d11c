/*
 * Runs card, ACH and payment-terminal transactions through one stateful class. Callers set
 * credentials with SetAuthenticationData and put card, check or order data on the base class, then
 * call a request method and read m_Response, m_sResponseText, TransId and PayerIdentifier
 * afterwards. Card work goes either to a terminal through POSLink, when IsUsingDevice is set, or
 * as hand-built XML posted by SendXml; sale, void and token requests carry a fresh 32-character
 * key from GenerateKeyNow. ACH debits and wallet creation are serialized to JSON and posted by
 * SendMessage. Replies from both gateways land in the shared Response_Xml field, which
 * ConvertXmlResponseToDataView or the FromJson parsers read back, and GetReceipt formats a
 * 32-column text receipt from the last terminal reply.
 */
namespace Velsatro.Financial.Processing 
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Data.Sql;
	using System.IO;
	using System.Net;
	using System.Runtime.Serialization;
	using System.ServiceModel;
	using System.Text;
	using System.Xml;
	using com.elterel.transit.tsep;
	using Newtonsoft.Json;
	using Velsatro.Financial.Processing.TransactionExpressService;
	using Velsatro.Financial.Processing.AchJson;
	using Phone = Velsatro.Financial.Processing.AchJson.Phone;
	using System.Web;
	using System.Net.Security;
    using System.Security.Cryptography.X509Certificates;

	/// <summary>
	/// Every request method reports through shared instance fields rather than return values, so
	/// the results of one call stay readable only until the next call on the same instance
	/// overwrites them.
	/// </summary>
	public class Elterel : ProcessorBase , IWelcome
	{
		/// <summary>
		/// Sent as the cardDataSource element of gateway sales, except for recurring charges, where
		/// MANUAL is forced; until assigned it holds MANUAL, the enum's first member.
		/// </summary>
		public CardDataSource cardDataSource;
		/// <summary>
		/// Filled from an approved card-on-file authorisation or by GetCardOnFileId, and sent back
		/// in the next gateway sale as cardOnFileTransactionIdentifier; while it is empty the
		/// element is left out.
		/// </summary>
		public string CardOnFileTransactionIdentifier = string.Empty;
		/// <summary>
		/// Selects the terminal path in SendSaleRequestNow and GenerateToken;
		/// VoidTransactionRequest refuses to run while this is true.
		/// </summary>
		public bool IsUsingDevice;
		public bool IsUsingHostedPage;
		/// <summary>
		/// Read only on the terminal path, where it turns the payment into FORCEAUTH ahead of the
		/// AUTH or SALE choice.
		/// </summary>
		public bool IsForced;
		/// <summary>
		/// Body of the most recent outgoing request, XML or JSON. GenerateKeyNow also writes it, so
		/// if a sale's XML fails validation, or an approved CardType.Visa sale runs its follow-up
		/// key request, this holds the key request rather than the sale.
		/// </summary>
		public string Request_Xml;
		/// <summary>
		/// Raw body of the last gateway reply, trimmed on the XML path.
		/// ConvertXmlResponseToDataView and the ACH FromJson parsers read it, so any request made
		/// in between changes what they see; SendMessage empties it when the post throws.
		/// </summary>
		public string Response_Xml;

        /// <summary>
        /// The member's position is sent as the SEC code number: Convert.ToInt16 gives 0 for
        /// Telephone_TEL through 3 for BusinessToBusiness_CCD, so reordering the members changes
        /// what goes on the wire.
        /// </summary>
        public enum EnumAchTransactionConditionCode
        {
            [EnumMember()]
            Telephone_TEL,
            [EnumMember()]
            Internet_WEB,
            [EnumMember()]
            BusinessToConsumer_PPD,
            [EnumMember()]
            BusinessToBusiness_CCD
        }

        /// <summary>
        /// Defaults to Telephone_TEL (value 0) until set; both ACH request shapes send it.
        /// </summary>
        public EnumAchTransactionConditionCode AchTransactionConditionCode;

        /// <summary>
        /// Parsed from the status column of gateway replies. Only the exact text PASS maps to PASS
        /// and anything else maps to FAIL; a reply with no status column leaves Status at its
        /// default, which is PASS (value 0).
        /// </summary>
        protected enum Enum_PassFail
        {
            [EnumMember()]
            PASS,
            [EnumMember()]
            FAIL
        }
        /// <summary>
        /// The numbers are sent as the manage request's TransType; SendManageRequest fills in
        /// fields only for INIT and SETVAR.
        /// </summary>
        [DataContract()]
        public enum ManageCommand
        {
            [EnumMember()]
            INIT = 1,
            [EnumMember()]
            GETVAR = 2,
            [EnumMember()]
            SETVAR = 3,
            [EnumMember()]
            SHOWDIALOG = 4,
            [EnumMember()]
            GETSIGNATURE = 5,
            [EnumMember()]
            SHOWMESSAGE = 6,
            [EnumMember()]
            CLEARMESSAGE = 7,
            [EnumMember()]
            RESET = 8,
            [EnumMember()]
            UPDATEIMAGE = 9,
            [EnumMember()]
            DOSIGNATURE = 10,
            [EnumMember()]
            DELETEIMAGE = 11,
            [EnumMember()]
            SHOWTHANKYOU = 12,
            [EnumMember()]
            REBOOT = 13,
            [EnumMember()]
            GETPINBLOCK = 14,
            [EnumMember()]
            INPUTACCOUNT = 15,
            [EnumMember()]
            RESETMSR = 16,
            [EnumMember()]
            INPUTTEXT = 17,
            [EnumMember()]
            CHECKFILE = 18,
            [EnumMember()]
            AUTHORIZECARD = 19,
            [EnumMember()]
            COMPLETEONLINEEMV = 20,
            [EnumMember()]
            REMOVECARD = 21,
            [EnumMember()]
            GETEMVTLVDATA = 22,
            [EnumMember()]
            SETEMVTLVDATA = 23,
            [EnumMember()]
            INPUTACCOUNTWITHEMV = 24,
            [EnumMember()]
            COMPLETECONTACTLESSEMV = 25,
            [EnumMember()]
            SETSAFPARAMETERS = 26,
            [EnumMember()]
            SHOWTEXTBOX = 27,
            [EnumMember()]
            REPRINT = 28,
            [EnumMember()]
            PRINTER = 29,
            [EnumMember()]
            SHOWITEM = 30,
            [EnumMember()]
            CARDINSERTDETECTION = 31,
            [EnumMember()]
            TOKENADMINISTRATIVE = 32,
            [EnumMember()]
            SHOWDIALOGFORM = 33
        }
        /// <summary>
        /// Cast to a short for the POSLink EDCType and TenderType fields; the receipt compares the
        /// member's name text, as with "EBT" and "CREDIT".
        /// </summary>
        [DataContract()]
        public enum TenderType
        {
            [EnumMember()]
            ALL = 0,
            [EnumMember()]
            CREDIT = 1,
            [EnumMember()]
            DEBIT = 2,
            [EnumMember()]
            CHECK = 3,
            [EnumMember()]
            EBT_FOODSTAMP = 4,
            [EnumMember()]
            EBT_CASHBENEFIT = 5,
            [EnumMember()]
            GIFT = 6,
            [EnumMember()]
            LOYALTY = 7,
            [EnumMember()]
            CASH = 8,
            [EnumMember()]
            EBT = 9
        }
        /// <summary>
        /// Values go to the terminal as TransType. The terminal path uses only SALE, AUTH,
        /// FORCEAUTH and TOKENIZE, and TOKENIZE breaks the numbering run at 38.
        /// </summary>
        [DataContract()]
        public enum PaymentTransType
        {
            [EnumMember()]
            UNKNOWN = 0,
            [EnumMember()]
            AUTH = 1,
            [EnumMember()]
            SALE = 2,
            [EnumMember()]
            RETURN = 3,
            [EnumMember()]
            VOID = 4,
            [EnumMember()]
            POSTAUTH = 5,
            [EnumMember()]
            FORCEAUTH = 6,
            [EnumMember()]
            CAPTURE = 7,
            [EnumMember()]
            REPEATSALE = 8,
            [EnumMember()]
            CAPTUREALL = 9,
            [EnumMember()]
            ADJUST = 10,
            [EnumMember()]
            INQUIRY = 11,
            [EnumMember()]
            ACTIVATE = 12,
            [EnumMember()]
            DEACTIVATE = 13,
            [EnumMember()]
            RELOAD = 14,
            [EnumMember()]
            VOID_SALE = 15,
            [EnumMember()]
            VOID_RETURN = 16,
            [EnumMember()]
            VOID_AUTH = 17,
            [EnumMember()]
            VOID_POSTAUTH = 18,
            [EnumMember()]
            VOID_FORCEAUTH = 19,
            [EnumMember()]
            VOID_WITHDRAWAL = 20,
            [EnumMember()]
            REVERSAL = 21,
            [EnumMember()]
            WITHDRAWAL = 22,
            [EnumMember()]
            ISSUE = 23,
            [EnumMember()]
            CASHOUT = 24,
            [EnumMember()]
            REPLACE = 25,
            [EnumMember()]
            TOKENIZE = 38
        }
        /// <summary>
        /// Written into cardDataSource by name through ToString, so a member's spelling is the
        /// value sent.
        /// </summary>
        [DataContract()]
        public enum CardDataSource
        {
            [EnumMember()]
            MANUAL,
            [EnumMember()]
            BAR_CODE,
            [EnumMember()]
            EMV,
            [EnumMember()]
            EMV_CONTACTLESS,
            [EnumMember()]
            FALLBACK_SWIPE,
            [EnumMember()]
            INTERNET,
            [EnumMember()]
            MAIL,
            [EnumMember()]
            NFC,
            [EnumMember()]
            PHONE,
            [EnumMember()]
            SWIPE
        }

		/// <summary>
		/// tenderType and paymentTransType only label the receipt's transaction line and pick its
		/// EBT and CREDIT wording; no member here reassigns them.
		/// </summary>
		TenderType tenderType = TenderType.CREDIT;

		receiptSetting m_setting = new receiptSetting();
		PaymentTransType paymentTransType = PaymentTransType.SALE;
		/// <summary>
		/// Amount in cents as text. The terminal path sets it for non-zero amounts, and the
		/// receipt's non-approved branch prints it as the total.
		/// </summary>
		string m_transAmount = string.Empty;
		/// <summary>
		/// Copy of the last terminal payment reply. GetReceipt and findXMl read this field rather
		/// than the link, so it has to be assigned before GetReceipt runs.
		/// </summary>
		POSLink.PaymentResponse PaymentResponse = new POSLink.PaymentResponse();

		/// <summary>
		/// Credentials stored by SetAuthenticationData. Each path checks a different subset: the
		/// XML gateway needs merchant, user, password and Required_DeviceIDTransIt; the terminal
		/// needs Required_DeviceIdPax instead; the hosted page needs Required_DeviceIdTsep; ACH
		/// needs the gateway id and registration key as well.
		/// </summary>
		string Required_DeviceIDTransIt = string.Empty;
		string Required_MerchantIdTransIt = string.Empty;
		string Required_UserIdTransIt = string.Empty;
		string Required_PasswordTransIt = string.Empty;
		string Required_DeviceIdPax = string.Empty;
		string Required_DeviceIdTsep = string.Empty;
		string Required_GatewayIdTransactionExpress = string.Empty;
		string Required_RegistrationKeyTransactionExpress = string.Empty;

		/// <summary>
		/// Log and connection settings shared by SendManageRequest and the terminal payment. INIT
		/// replaces c with a freshly built TCP setting, and the later SETVAR and payment links
		/// reuse that same object.
		/// </summary>
		POSLink.LogManagement l = new POSLink.LogManagement();
		POSLink.CommSetting c = new POSLink.CommSetting();

		/// <summary>
		/// Starts each instance present-cardholder, non-recurring and non-debug, with empty card,
		/// debit and check holders, and with a blank DeviceIpAddress turned into an empty string so
		/// INIT starts from a non-null IP.
		/// </summary>
		public Elterel()
		{
			
			if (string.IsNullOrWhiteSpace(DeviceIpAddress))
			{
				DeviceIpAddress = string.Empty;
			}

			m_debitCard = new DebitCard();
			m_creditCard = new CreditCard();
			m_checks = new Check();
			UseMPD = true; 
			Merchant = "";
			this.Manual = false;
			cardholderPresent = true;
			bRecurringCharge = false;
			m_AvsResult = AvsResultType.NotSupported;
			IsDebug = false;
		}

		public CreditCard GetCreditCard()
		{
			return m_creditCard;
		}

		/// <summary>
		/// Same path as a sale with bCardAuthentication true: the terminal gets AUTH, and the XML
		/// gateway gets a CardAuthentication request that carries no amount.
		/// </summary>
		public override void AuthOnlyRequest()
		{
			SendSaleRequestNow(true, false, false);
		}

		/// <summary>
		/// On the terminal this uses the DEBIT tender and requests no token. On the XML gateway
		/// path IsDebit is not consulted, so the request there matches a credit sale.
		/// </summary>
		public override void SendDebitRequest(bool bRefund)
		{
			SendSaleRequestNow(false, true, false);
		}


		/// <summary>
		/// Chooses between a debit against a saved wallet, when PayerIdentifier is set, and a
		/// one-off debit built from m_checks. Both post JSON through SendMessage and parse
		/// Response_Xml back, mapping rspCode "00" to Approved and any other code to Declined; the
		/// response text becomes "[code message] ACH message".
		/// </summary>
		public override void AchRequest()
		{
			try
			{
				Log("ACH request started.");
				if (IsDebug)
				{
					Log("Is Debug");
				}

				// ACH also needs the merchant, user and password even though only the gateway id
				// and key are sent. If any one is blank, the method ends here with Error before
				// anything is sent.
				if (string.IsNullOrWhiteSpace(Required_GatewayIdTransactionExpress) || string.IsNullOrWhiteSpace(Required_RegistrationKeyTransactionExpress) || string.IsNullOrWhiteSpace(Required_MerchantIdTransIt) || string.IsNullOrWhiteSpace(Required_UserIdTransIt) || string.IsNullOrWhiteSpace(Required_PasswordTransIt))
				{
					m_Response = ResponseType.Error;
					m_sResponseText = "Credentials are missing.  Please contact technical support.";
					UnsetSecurity();
					return;
				}

				if (!string.IsNullOrWhiteSpace(PayerIdentifier))
				{
					//Wallet ACH Debit
					Log("Wallet ACH Debit");

					AchDebitWalletRequest request = new AchDebitWalletRequest();
					request.Merc.Id = Required_GatewayIdTransactionExpress;
					request.Merc.RegKey = Required_RegistrationKeyTransactionExpress;
					// Amount goes in cents with a leading zero: 12.50 becomes "12.50", then
					// "1250", then "01250". The one-off debit below sends "1250" without the zero.
					request.ReqAmt = "0" + Amount.ToString("f2").Replace(".", "");
					request.AuthReq.OrdNr = OrderId.ToString();
					// PayerIdentifier must parse as a 64-bit integer. Text that does not parse
					// throws outside the inner try, so it lands in the outer catch as "Error:
					// ...".
					request.RecurMan.Id = Convert.ToInt64(PayerIdentifier);
					request.RecurMan.SeccCode = Convert.ToInt16(AchTransactionConditionCode);
					string json = Newtonsoft.Json.JsonConvert.SerializeObject(request);
					Request_Xml = json;

					SendMessage(json);

					try
					{
						// An empty Response_Xml after a failed post, or a reply missing tranData
						// or achResponse, throws here and is reported by the catch below as Error
						// with the exception message.
						var response = AchDebitWalletResponse.FromJson(Response_Xml);

						if (response.RspCode == "00")
						{
							this.m_Response = ResponseType.Approved;
							// The approval code comes from Stan and TransId from TranNr of the
							// reply's tranData.
							this.m_sApprovalCode = response.TranData.Stan;
							TransId = response.TranData.TranNr;
						}
						else
						{
							this.m_Response = ResponseType.Declined;
						}

						this.m_sResponseText = "[" + response.RspCodeMsg + "] " + response.AchResponse.Message;
					}
					catch (Exception ex)
					{
						Log(ex.ToString());
						m_Response = ResponseType.Error;
						m_sResponseText = ex.Message;
					}
				}
				else
				{
					Log("ACH Debit");

					AchDebitRequest request = new AchDebitRequest();
					request.Merc.Id = Required_GatewayIdTransactionExpress;
					request.Merc.RegKey = Required_RegistrationKeyTransactionExpress;

					// The name falls back in order: company name, first plus last, last only,
					// first only, then "Unknown". For example, an empty company with first name
					// "A" and last name "B" gives "A B".
					string fullname = string.Empty;

					if (!string.IsNullOrWhiteSpace(m_checks.m_CompanyName))
					{
						fullname = m_checks.m_CompanyName;
					}
					else if (!string.IsNullOrWhiteSpace(m_checks.m_LastName))
					{
						if (!string.IsNullOrWhiteSpace(m_checks.m_FirstName))
						{
							fullname = m_checks.m_FirstName + " " + m_checks.m_LastName;
						}
						else
						{
							fullname = m_checks.m_LastName;
						}
					}
					else if (!string.IsNullOrWhiteSpace(m_checks.m_FirstName))
					{
						fullname = m_checks.m_FirstName;
					}
					else
					{
						fullname = "Unknown";
					}

					request.Contact.FullName = fullname;
					request.Contact.AddrLn1 = m_checks.m_AddressStreet;
					request.Contact.City = m_checks.m_AddressCity;
					// The state is upper-cased and cut to its first two letters: "tx" becomes "TX"
					// and "Ohio" becomes "OH".
					request.Contact.State = m_checks.m_AddressState.ToUpper();

					if (!string.IsNullOrWhiteSpace(request.Contact.State) && request.Contact.State.Length > 2)
					{
						request.Contact.State = request.Contact.State.Substring(0, 2);
					}

					// Only digits survive, so "12345-6789" becomes the number 123456789. With no
					// digits at all, ZipCode is left unset.
					var NumStrZip = string.Empty;

					foreach (char c in m_checks.m_AddressZip)
					{
						if (char.IsDigit(c))
						{
							NumStrZip += c.ToString();
						}
					}

					if (!string.IsNullOrWhiteSpace(NumStrZip))
					{
						request.Contact.ZipCode = Convert.ToInt64(NumStrZip);
					}

					if (!string.IsNullOrWhiteSpace(m_checks.m_PhoneNumber))
					{
						// The digits-only phone number is parsed to a long. The Phone is added to
						// the list before its type is set, which still takes effect because the
						// list holds the same object; a blank phone type leaves Type at its
						// default.
						var phone = new Phone();

						var NumString = string.Empty;
						foreach (char c in m_checks.m_PhoneNumber)
						{
							if (char.IsDigit(c))
							{
								NumString += c.ToString();
							}
						}

						if (!string.IsNullOrWhiteSpace(NumString))
						{
							phone.Nr = Convert.ToInt64(NumString);
							request.Contact.Phone.Add(phone);

							if (!string.IsNullOrWhiteSpace(m_checks.m_PhoneType))
							{
								// Matching is case-insensitive through ToUpper: CELL sends 2, FAX
								// 1, OTHER 4, WORK 3, and any other text 0.
								switch (m_checks.m_PhoneType.ToUpper())
								{
									case "CELL":
										phone.Type = 2;
										break;
									case "FAX":
										phone.Type = 1;
										break;
									case "OTHER":
										phone.Type = 4;
										break;
									case "WORK":
										phone.Type = 3;
										break;
									default: //Primary or Secondary
										phone.Type = 0;
										break;
								}
							}
						}
					}


					request.ReqAmt = Amount.ToString("f2").Replace(".", "");
					request.AuthReq.OrdNr = OrderId.ToString();
					request.AchEcheck.BankRtNr = m_checks.m_RoutingNumber;

					request.AchEcheck.AcctNr = m_checks.m_AccountNumber;

					// Checking sends 0; every other AccountType sends 1.
					if (m_checks.m_AccountType == AccountType.Checking)
					{
						request.AchEcheck.AcctType = 0;
					}
					else
					{
						request.AchEcheck.AcctType = 1;
					}

					request.AchEcheck.SeccCode = Convert.ToInt16(AchTransactionConditionCode);
					string json = Newtonsoft.Json.JsonConvert.SerializeObject(request);

					// These replaces remove fields whose serialized text matches exactly: an empty
					// phone list, empty strings and a quoted zero zip. Removing a field leaves
					// doubled commas or a comma before a closing brace, which the loops below
					// collapse. Example: {"a":1,"phone":[],"b":2} becomes {"a":1,,"b":2} and then
					// {"a":1,"b":2}.
					json = json.Replace("\"phone\":[]", string.Empty);
					json = json.Replace("\"fullName\":\"\"", string.Empty);
					json = json.Replace("\"addrLn1\":\"\"", string.Empty);
					json = json.Replace("\"city\":\"\"", string.Empty);
					json = json.Replace("\"state\":\"\"", string.Empty);
					json = json.Replace("\"zipCode\":\"0\"", string.Empty);

					// The replace repeats until none remain, because three removed fields in a row
					// leave ",,,,", and one Replace pass only halves such a run.
					while (json.Contains(",,"))
					{
						json = json.Replace(",,", ",");
					}

					while (json.Contains(",}"))
					{
						json = json.Replace(",}", "}");
					}

					Request_Xml = json;

					SendMessage(json);

					try
					{
						var response = AchDebitResponse.FromJson(Response_Xml);

						if (response.RspCode == "00")
						{
							this.m_Response = ResponseType.Approved;
							this.m_sApprovalCode = response.TranData.Stan;
							TransId = response.TranData.TranNr;

							// When a payer id is requested, the wallet lookup is tried up to 20
							// times with an 8-second pause before each try, blocking this thread
							// for up to 160 seconds. It stops as soon as PayerIdentifier is
							// filled, and PayerIdentifier starts blank here because this branch
							// only runs when it was blank.
							if (m_checks.m_RequestPayerId)
							{
								for (int i = 0, n = 20; string.IsNullOrWhiteSpace(PayerIdentifier) && i < n; i++)
								{
									Log("Attempt " + (i + 1));

									System.Threading.Thread.Sleep(8000);
									GenerateTokenWithTransactionNumber(true);
								}

								Log("PayerIdentifier: " + PayerIdentifier);
							}
						}
						else
						{
							this.m_Response = ResponseType.Declined;
							Log("ACH Debit was not successful");
						}

						this.m_sResponseText = "[" + response.RspCodeMsg + "] " + response.AchResponse.Message;
					}
					catch (Exception ex)
					{
						Log(ex.ToString());
						m_Response = ResponseType.Error;
						m_sResponseText = ex.Message;
					}
				}

				// Reached after either branch, including after the inner catches have already set
				// Error.
				UnsetSecurity();
			}
			catch (Exception ex)
			{
				UnsetSecurity();
				m_Response = ResponseType.Error;
				m_sResponseText = "Error: " + ex.Message;
				Log(ex.ToString());
			}			
		}


		public override void SendSaleRequest()
		{
			SendSaleRequestNow(false, false, false);
		}

		/// <summary>
		/// Card overload: it takes the XML recurring-profile branch below.
		/// </summary>
		void GenerateTokenWithTransactionNumber()
		{
			GenerateTokenWithTransactionNumber(false);
		}

		/// <summary>
		/// Asks a gateway to create a stored payment profile from the transaction in TransId and,
		/// on reply code 00, copies the returned payment id into PayerIdentifier. It does nothing
		/// when TransId is blank and only logs failures, so callers detect success by
		/// PayerIdentifier becoming non-blank, as the polling loop in AchRequest does.
		/// </summary>
		void GenerateTokenWithTransactionNumber(bool IsACH)
		{
			try
			{
				if (!string.IsNullOrWhiteSpace(TransId))
				{
					if (IsACH)
					{
						var request = new CreateWalletFromTranIdRequest();
						request.Merc.Id = Required_GatewayIdTransactionExpress;
						request.Merc.RegKey = Required_RegistrationKeyTransactionExpress;

						// This pads the TransId field itself to 12 digits with leading zeros, so
						// "12345" becomes "000000012345" and keeps that form after the call.
						while (TransId.Length < 12)
						{
							TransId = "0" + TransId;
						}

						request.TranNr = TransId;
						string json = Newtonsoft.Json.JsonConvert.SerializeObject(request);
						Request_Xml = json;

						// The true argument makes SendMessage post to the RecurrProfFromTran path
						// instead of SendTran.
						SendMessage(json, true);

						try
						{
							var response = CreateWalletFromTranIdResponse.FromJson(Response_Xml);

							if (response.Rspcode == "00")
							{
								// Only the first payment id is used. This ACH branch also stores
								// it on m_creditCard.PayerIdentifierToken, which the XML branch
								// below does not.
								if (response.PmtId.Count > 0)
								{
									PayerIdentifier = m_creditCard.PayerIdentifierToken = response.PmtId[0].ToString();
								}

								Log("PayerIdentifier: " + PayerIdentifier);
							}
						}
						catch (Exception ex)
						{
							Log(ex.ToString());
						}
					}
					else
					{
						string xml;

						// The ids, key and TransId are placed into the XML text as they stand.
						// IsACH is false on this branch, so SendXml posts to the XML gateway and
						// masks the key element in its log.
						xml = @"<?xml version=""1.0"" encoding=""UTF-8""?>";
						xml = xml + "<RecurrProfFromTran>";
						xml = xml + "<merc>";
						xml = xml + "<id>" + Required_GatewayIdTransactionExpress + "</id>";
						xml = xml + "<key>" + Required_RegistrationKeyTransactionExpress + "</key>";
						xml = xml + "<inType>1</inType>";
						xml = xml + "</merc>";
						xml = xml + "<type>1</type>";
						xml = xml + "<tranNbr>" + TransId.ToString() + "</tranNbr>";
						xml = xml + "</RecurrProfFromTran>";

						SendXml(xml, IsACH);
						DataView dv = ConvertXmlResponseToDataView();

						// rspcode and pmtId are read from the first row of the first table that
						// the DataSet infers from the reply.
						if (dv.Table.Columns.Contains("rspcode"))
						{
							if (dv[0]["rspcode"].ToString() == "00")
							{
								if (dv.Table.Columns.Contains("pmtId"))
								{
									PayerIdentifier = dv[0]["pmtId"].ToString();
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log(ex.ToString());
			}
		}


		/// <summary>
		/// Voids TransId on the XML gateway only. It checks credentials and TransId, fetches a key,
		/// posts a Void and maps the reply through ProcessResponseCode, so Approved needs a
		/// response code starting with A; every path that does not return inside the status block
		/// ends as Error.
		/// </summary>
		public override void VoidTransactionRequest()
		{
			try
			{
				if (IsDebug)
				{
					Log("Is Debug");
				}

				if (string.IsNullOrWhiteSpace(Required_MerchantIdTransIt) || string.IsNullOrWhiteSpace(Required_UserIdTransIt) || string.IsNullOrWhiteSpace(Required_PasswordTransIt) || string.IsNullOrWhiteSpace(Required_DeviceIDTransIt))
				{
					m_Response = ResponseType.Error;
					m_sResponseText = "Credentials are missing.  Please contact technical support.";
					return;
				}

				if (string.IsNullOrWhiteSpace(TransId))
				{
					m_Response = ResponseType.Error;
					m_sResponseText = "The transaction ID was not set before the void was initiated.";
					Log("Error: " + m_sResponseText);
					return;
				}

				if (!IsUsingDevice)
				{
					Log("Void started.");

					// GenerateKeyNow also sets m_Response and m_sResponseText from the key reply,
					// and this method overwrites them once the void reply arrives.
					string transKey = GenerateKeyNow();

					if (string.IsNullOrWhiteSpace(transKey))
					{
						m_Response = ResponseType.Error;
						m_sResponseText = "Transaction Key could not be generated.  Please check the log file.";
						Log("Error: " + m_sResponseText);
						return;
					}

					Void.Request.Required r = new Void.Request.Required();
					Void.Request.Optional o = new Void.Request.Optional();
					Void.Request.Xml x = new Void.Request.Xml();
					Void.Response response = new Void.Response();

					r.DeviceID = Required_DeviceIDTransIt;
					r.TransactionKey = transKey;
					r.TransactionID = TransId;

					if (IsDebug)
					{
						o.DeveloperId = "YOUR_DEVELOPER_ID";
					}

					if (x.GenerateRequestXml(r, o))
					{
						Request_Xml = x.XML.sXml;

						if (SendXml(x.XML.sXml))
						{
							DataView dv = ConvertXmlResponseToDataView();

							// The check uses "status" but the read uses "Status".
							// DataColumnCollection falls back to a case-insensitive match when no
							// exact name exists, so both find the same column.
							if (dv.Table.Columns.Contains("status"))
							{
								if (dv[0]["Status"].ToString() == "PASS")
								{
									response.Result.Status = Enum_PassFail.PASS;
								}
								else
								{
									response.Result.Status = Enum_PassFail.FAIL;
								}
							}

							if (dv.Table.Columns.Contains("responseCode"))
							{
								response.Result.ResponseCode = dv[0]["responseCode"].ToString();
							}

							if (dv.Table.Columns.Contains("responseMessage"))
							{
								response.Result.ResponseMessage = dv[0]["responseMessage"].ToString();
							}

							m_sResponseText = FormatResponseText(response.Result.ResponseCode, response.Result.ResponseMessage);

							// Both outcomes take m_Response from the first letter of the response
							// code; only the log line differs.
							if (response.Result.Status == Enum_PassFail.PASS)
							{
								m_Response = ProcessResponseCode(response.Result.ResponseCode);
								m_sApprovalCode = response.AuthCode;
								Log("Void was approved.");
								return;
							}
							else
							{
								m_Response = ProcessResponseCode(response.Result.ResponseCode);
								Log("Void was not approved.");
								return;
							}
						}
						else
						{
							Log("Error: Failed to send the request.");
						}
					}
					else
					{
						m_sResponseText = x.XML.sFailure;
						Log("Error: " + m_sResponseText);
					}

					m_Response = ResponseType.Error;
				}
				else
				{
					Log("Setup error: IsUsingDevice cannot be true.");
					m_Response = ResponseType.Error;
					m_sResponseText = "Setup error: IsUsingDevice cannot be true.";
				}
			}
			catch (Exception ex)
			{
				Log("Exception: " + ex.ToString());
				m_sResponseText = ex.Message;
				m_Response = ResponseType.Error;
				m_AvsResult = AvsResultType.Error;
				m_CvvResponse = CvvResultType.Error;
			}
		}

		/// <summary>
		/// The shorter overloads pass empty strings for the ids they lack, so a later terminal,
		/// hosted-page or ACH call on that instance fails its credential check.
		/// </summary>
		public void SetAuthenticationData(string sMerchantIdTransIt, string sUserIdTransIt, string sPasswordTransIt, string sDeviceIdTransIt)
		{
			SetAuthenticationData(sMerchantIdTransIt, sUserIdTransIt, sPasswordTransIt, sDeviceIdTransIt, string.Empty, string.Empty, string.Empty, string.Empty);
		}
		public void SetAuthenticationData(string sMerchantIdTransIt, string sUserIdTransIt, string sPasswordTransIt, string sDeviceIdTransIt, string sDeviceIdPax, string sDeviceIdTsep)
		{
			SetAuthenticationData(sMerchantIdTransIt, sUserIdTransIt, sPasswordTransIt, sDeviceIdTransIt, sDeviceIdPax, sDeviceIdTsep, string.Empty, string.Empty);
		}
		public void SetAuthenticationData(string sMerchantIdTransIt, string sUserIdTransIt, string sPasswordTransIt, string sDeviceIdTransIt, string sDeviceIdPax, string sDeviceIdTsep, string sGatewayId, string sRegKey)
		{
			Required_MerchantIdTransIt = sMerchantIdTransIt;
			Required_UserIdTransIt = sUserIdTransIt;
			Required_PasswordTransIt = sPasswordTransIt;
			Required_DeviceIDTransIt = sDeviceIdTransIt;
			Required_DeviceIdPax = sDeviceIdPax;
			Required_DeviceIdTsep = sDeviceIdTsep;
			Required_RegistrationKeyTransactionExpress = sRegKey;
			Required_GatewayIdTransactionExpress = sGatewayId;
		}

		/// <summary>
		/// Builds the hosted payment page address into UrlHostedPage and returns it. It returns an
		/// empty string when the amount or order id is not positive, or when the merchant id,
		/// password, Tsep device id or manifest is blank; on those early returns UrlHostedPage
		/// keeps the partly built address. The t flag checks vault, then auth, then sale, so
		/// IsVaultOnlyRequest wins when both flags are true.
		/// </summary>
		public string GetHostedUrl(bool IsAuthOnlyRequest, decimal Amount, int OrderId, string UrlAfterHostedPage,bool IsVaultOnlyRequest)
		{
			UrlHostedPage = "https://ehp.hostedpayments.example/?";
			UrlHostedPage = UrlHostedPage + "&mp=t";

			if (Amount > 0)
			{
				UrlHostedPage = UrlHostedPage + "&a=";
				// The amount goes in cents by keeping only digits: 12.50 gives "12.50" and then
				// "1250". This parameter hides the base class's Amount inside the method.
				string sAmount = Amount.ToString("f2");

				foreach (char c in sAmount)
				{
					if (char.IsDigit(c))
					{
						UrlHostedPage = UrlHostedPage + c;
					}
				}
			}
			else
			{
				//Amount has to be > 0
				return string.Empty;
			}

			if (!string.IsNullOrWhiteSpace(Required_MerchantIdTransIt))
			{
				UrlHostedPage = UrlHostedPage + "&c1=" + Required_MerchantIdTransIt;
			}
			else
			{
				return string.Empty;
			}

			if (!string.IsNullOrWhiteSpace(Required_PasswordTransIt))
			{
				UrlHostedPage = UrlHostedPage + "&c2=" + Required_PasswordTransIt;
			}
			else
			{
				return string.Empty;
			}

			if (!string.IsNullOrWhiteSpace(Required_DeviceIdTsep))
			{
				UrlHostedPage = UrlHostedPage + "&c3=" + Required_DeviceIdTsep;
			}
			else
			{
				return string.Empty;
			}

			const string key = "YOUR_HOSTED_PAGE_KEY";

			// GetManifest calls GenerateKeyNow, so building an address also posts a key request
			// and updates m_Response, m_sResponseText and Request_Xml.
			string manifest = GetManifest();

			if (!string.IsNullOrWhiteSpace(manifest))
			{
				UrlHostedPage = UrlHostedPage + "&m=" + manifest;
			}
			else
			{
				return string.Empty;
			}

			UrlHostedPage = UrlHostedPage + "&k=" + key;

			UrlHostedPage = UrlHostedPage + "&map=t";

			if (OrderId > 0)
			{
				UrlHostedPage = UrlHostedPage + "&o=" + OrderId.ToString();
			}
			else
			{
				return string.Empty;
			}

			if (!string.IsNullOrWhiteSpace(UrlAfterHostedPage))
			{
				// Only the return address is URL-encoded; the other values are appended as they
				// stand.
				UrlHostedPage = UrlHostedPage + "&r=" + HttpUtility.UrlEncode(UrlAfterHostedPage);
			}

			if (IsVaultOnlyRequest)
			{
				UrlHostedPage = UrlHostedPage + "&t=v";
			}
			else if (IsAuthOnlyRequest)
			{
				UrlHostedPage = UrlHostedPage + "&t=a";
			}
			else
			{
				UrlHostedPage = UrlHostedPage + "&t=s";
			}

			if (IsDebug)
			{
				UrlHostedPage = UrlHostedPage + "&d=" + "t";
			}


			return UrlHostedPage;
		}


		public void GenerateTokenAch()
		{

		}

		/// <summary>
		/// In terminal mode this runs a TOKENIZE through SendSaleRequestNow. Otherwise it posts a
		/// CardAuthentication with no amount and keeps the returned token in PayerIdentifier, along
		/// with TransId, the AVS result and the card type.
		/// </summary>
		public void GenerateToken()
		{
			try
			{
				if (IsDebug)
				{
					Log("Is Debug");
				}

				if (IsUsingDevice)
				{
					SendSaleRequestNow(true, false, true);
				}
				else
				{
					string transKey = GenerateKeyNow();

					if (string.IsNullOrWhiteSpace(transKey))
					{
						m_Response = ResponseType.Error;
						m_sResponseText = "Transaction Key could not be generated.  Please check the log file.";
						return;
					}

					Sale.Request.Required r = new Sale.Request.Required();

					Sale.Request.Optional o = new Sale.Request.Optional();

					Sale.Request.Xml x = new Sale.Request.Xml();

					Sale.Response response = new Sale.Response();

					bool bCardNumberUsed = false;

					// The card number is chosen as PayerIdentifier first, then the card's stored
					// token, then the raw account. Only the raw account sets bCardNumberUsed,
					// which adds tokenRequired so that a token comes back.
					if (!string.IsNullOrWhiteSpace(PayerIdentifier))
					{
						r.CardNumberTokenized = PayerIdentifier;
					}
					else if (!string.IsNullOrWhiteSpace(m_creditCard.PayerIdentifierToken))
					{
						r.CardNumberTokenized = m_creditCard.PayerIdentifierToken;
					}
					else
					{
						r.CardNumberTokenized = m_creditCard.Account;
						bCardNumberUsed = true;
					}

					r.DeviceID = Required_DeviceIDTransIt;

					r.ExpirationDate = m_creditCard.ExpDate;

					r.TransactionKey = transKey;

					o.CardHolderAddress = m_creditCard.Address;
					o.CardHolderName = m_creditCard.Name;
					o.CardHolderZip = m_creditCard.Zip;

					if (IsDebug)
					{
						o.DeveloperId = "YOUR_DEVELOPER_ID";
					}

					if (x.GenerateRequestXml(r, o, true, bCardNumberUsed))
					{
						Request_Xml = x.XML.sXml;

						if (SendXml(x.XML.sXml))
						{
							DataView dv = ConvertXmlResponseToDataView();

							if (dv.Table.Columns.Contains("status"))
							{
								if (dv[0]["Status"].ToString() == "PASS")
								{
									response.Result.Status = Enum_PassFail.PASS;
								}
								else
								{
									response.Result.Status = Enum_PassFail.FAIL;
								}
							}

							if (dv.Table.Columns.Contains("responseCode"))
							{
								response.Result.ResponseCode = dv[0]["responseCode"].ToString();
							}

							if (dv.Table.Columns.Contains("responseMessage"))
							{
								response.Result.ResponseMessage = dv[0]["responseMessage"].ToString();
							}

							if (dv.Table.Columns.Contains("authCode"))
							{
								response.AuthCode = dv[0]["authCode"].ToString();
							}

							if (dv.Table.Columns.Contains("transactionID"))
							{
								response.TransactionID = dv[0]["transactionID"].ToString();
							}

							if (dv.Table.Columns.Contains("token"))
							{
								response.Token = dv[0]["token"].ToString();
							}

							if (dv.Table.Columns.Contains("addressVerificationCode"))
							{
								response.AddressVerificationCode = dv[0]["addressVerificationCode"].ToString();
							}

							if (dv.Table.Columns.Contains("cardType"))
							{
								response.CardType = dv[0]["cardType"].ToString();
							}

							m_sResponseText = FormatResponseText(response.Result.ResponseCode, response.Result.ResponseMessage);

							if (response.Result.Status == Enum_PassFail.PASS)
							{
								m_Response = ProcessResponseCode(response.Result.ResponseCode);
								m_sApprovalCode = response.AuthCode;
								TransId = response.TransactionID;

								// PayerIdentifier takes the token element's text; a reply without
								// a token column leaves response.Token null, and PayerIdentifier
								// becomes null too.
								PayerIdentifier = response.Token;

								// AVS letters are grouped into the base class's result types. An
								// empty or unlisted code, and a reply with no AVS column, give
								// Error.
								switch (response.AddressVerificationCode)
								{
									case "0":
										m_AvsResult = AvsResultType.None;
										break;
									case "I":
									case "R":
									case "U":
										m_AvsResult = AvsResultType.Unavailable;
										break;
									case "C":
									case "G":
									case "S":
										m_AvsResult = AvsResultType.NotSupported;
										break;
									case "A":
									case "B":
										m_AvsResult = AvsResultType.MatchAddr;
										break;
									case "D":
									case "F":
									case "M":
									case "X":
									case "Y":
										m_AvsResult = AvsResultType.MatchBoth;
										break;
									case "N":
										m_AvsResult = AvsResultType.NoMatch;
										break;
									case "P":
									case "W":
									case "Z":
										m_AvsResult = AvsResultType.MatchZip;
										break;
									default:
										m_AvsResult = AvsResultType.Error;
										break;
								}

								switch (response.CardType)
								{
									case "V":
										m_creditCard.CardTypeFromDevice = CardType.Visa;
										break;
									case "M":
										m_creditCard.CardTypeFromDevice = CardType.MasterCard;
										break;
									case "R":
										m_creditCard.CardTypeFromDevice = CardType.Discover;
										break;
									case "X":
										m_creditCard.CardTypeFromDevice = CardType.AmericanExpress;
										break;
									case "J":
										m_creditCard.CardTypeFromDevice = CardType.JCB;
										break;
									case "I":
										m_creditCard.CardTypeFromDevice = CardType.DinersClub;
										break;
									case "A": //AmericanExpress
									case "B": //Reserved
									case "C": //MasterCard Corporate
									case "D": //DinersClub
									case "E": //EnRoute
									case "F": //JCB
									case "G": //GECC
									case "H": //Hipercard
									case "K": //MasterCard Corporate
									case "L": //PIN Debit
									case "S": //Swich/Solo
									case "T": //MasterCard PIN-Based Debit
									case "U": //Carte Blanche
									case "W": //Wright Express
									default:
										m_creditCard.CardTypeFromDevice = CardType.Visa;
										break;
								}

								return;
							}
						}
					}
					else
					{
						m_sResponseText = x.XML.sFailure;
					}

					// Reached when the XML failed validation, the post failed, or the status was
					// not PASS.
					m_Response = ResponseType.Error;
				}
			}
			catch (Exception ex)
			{
				Log(ex.ToString());
				m_sResponseText = ex.Message;
				m_Response = ResponseType.Error;
				m_AvsResult = AvsResultType.Error;
				m_CvvResponse = CvvResultType.Error;
			}
		}


		/// <summary>
		/// Encrypts the merchant id, the Tsep device id, a twelve-digit zero amount and a fresh
		/// transaction key into the manifest that the hosted page address carries. Any exception is
		/// logged and yields an empty string, which makes GetHostedUrl return empty.
		/// </summary>
		public string GetManifest()
		{
			try
			{
				const string amountToUse = "000000000000";
				TransITCrypt tc = new TransITCrypt();
				Log("About to create manifest...");
				Log("Details..."+Environment.NewLine+"Merchant ID: " + Required_MerchantIdTransIt +Environment.NewLine+"Device ID: "+ Required_DeviceIdTsep+Environment.NewLine+"Amount: " + amountToUse);

				string manifest = TransITCrypt.encryptManifest(Required_MerchantIdTransIt, Required_DeviceIdTsep, amountToUse, GenerateKeyNow());

				if (!string.IsNullOrWhiteSpace(manifest))
				{
					Log("Manifest: " + manifest);
				}

				return manifest;
			}
			catch(Exception ex)
			{
				Log(ex.ToString());
				return string.Empty;
			}

		}

		protected class GenerateKey
		{
			public class Request
			{
				public class Required
				{
					public string MerchantId { get; set; }
					public string UserId { get; set; }
					public string Password { get; set; }
				}

				public class Optional
				{
					public string TransactionKey { get; set; }
					public string DeveloperId { get; set; }
				}

				public class Xml
				{
					public CommonFields.XML XML = new CommonFields.XML();

					/// <summary>
					/// Builds GenerateKey XML and stops at the first rule that fails, leaving its
					/// text in XML.sFailure. The merchant id must be exactly 12 characters, the
					/// user id 3 to 20 and the password 8 to 40; a null o skips the optional
					/// elements.
					/// </summary>
					public bool GenerateRequestXml(Request.Required r, Request.Optional o)
					{
						try
						{
							XML.sXml = @"<?xml version=""1.0""?><GenerateKey>";

							if (!string.IsNullOrEmpty(r.MerchantId) && r.MerchantId.Length == 12)
							{
								XML.sXml = XML.sXml + "<mid>" + r.MerchantId + "</mid>";
							}
							else
							{
								XML.sFailure = "MerchantId length is not 12.";
								return false;
							}

							if (!string.IsNullOrEmpty(r.UserId) && r.UserId.Length >= 3 && r.UserId.Length <= 20)
							{
								XML.sXml = XML.sXml + "<userID>" + r.UserId + "</userID>";
							}
							else
							{
								XML.sFailure = "UserId length must be between 3 and 20.";
								return false;
							}

							if (!string.IsNullOrEmpty(r.Password) && r.Password.Length >= 8 && r.Password.Length <= 40)
							{
								XML.sXml = XML.sXml + "<password>" + r.Password + "</password>";
							}
							else
							{
								XML.sFailure = "Password length must be between 8 and 40.";
								return false;
							}

							if (o != null)
							{
								if (!string.IsNullOrWhiteSpace(o.TransactionKey))
								{
									XML.sXml = XML.sXml + "<transactionKey>" + o.TransactionKey + "</transactionKey>";
								}

								if (!string.IsNullOrWhiteSpace(o.DeveloperId))
								{
									XML.sXml = XML.sXml + "<developerID>" + o.DeveloperId + "</developerID>";
								}
							}

							XML.sXml = XML.sXml + "</GenerateKey>";

							return true;
						}
						catch (Exception ex)
						{
							XML.sFailure = ex.ToString();
							return false;
						}
					}
				}
			}

			public class Response
			{
				public CommonFields.XML XML = new CommonFields.XML();
				public CommonFields.Result Result = new CommonFields.Result();
				public string TransactionKey { get; set; }
			}
		}

		protected class Sale
		{
			public class Request
			{
				public class Required
				{
					public string DeviceID { get; set; }
					public string TransactionKey { get; set; }
					public string TransactionAmount { get; set; }
					public string CardNumberTokenized { get; set; }
					public string ExpirationDate { get; set; }
				}

				public class Optional
				{
					public string CardHolderName { get; set; }
					public string CardHolderAddress { get; set; }
					public string CardHolderZip { get; set; }
					public string CVV2 { get; set; }
					public CardDataSource CardDataSource { get; set; }
					public string DeveloperId { get; set; }
					public bool RecurringCharge { get; set; }
					public string CardOnFileTransactionIdentifier { get; set; }
				}

				public class Xml
				{
					public CommonFields.XML XML = new CommonFields.XML();

					/// <summary>
					/// The four-argument form never produces an Auth request; GetCardOnFileId uses
					/// the five-argument form for that.
					/// </summary>
					public bool GenerateRequestXml(Sale.Request.Required r, Sale.Request.Optional o, bool bCardAuthentication, bool IsUsingFullPAN)
					{
						return GenerateRequestXml(r, o, bCardAuthentication, IsUsingFullPAN, false);
					}

					/// <summary>
					/// The root element is Auth when bAuth is set, else CardAuthentication when
					/// bCardAuthentication is set, else Sale, and the same name closes the
					/// document. Checks run in element order, and the first failure leaves its
					/// message in XML.sFailure and returns false. o must not be null, because
					/// RecurringCharge and CVV2 are read before the later null checks.
					/// </summary>
					public bool GenerateRequestXml(Sale.Request.Required r, Sale.Request.Optional o, bool bCardAuthentication, bool IsUsingFullPAN,bool bAuth)
					{
						try
						{
							string sltrTransactionType = "";

							if (bAuth)
							{
								sltrTransactionType = "Auth";
							}
							else if (bCardAuthentication)
							{
								sltrTransactionType = "CardAuthentication";
							}
							else
							{
								sltrTransactionType = "Sale";
							}

							XML.sXml = @"<?xml version=""1.0"" encoding=""UTF-8""?><" + sltrTransactionType + ">";

							// DeviceID must be 14 or 15 characters, and the transaction key below
							// exactly 32.
							if (!string.IsNullOrEmpty(r.DeviceID) && r.DeviceID.Length >= 14 && r.DeviceID.Length <= 15)
							{
								XML.sXml = XML.sXml + "<deviceID>" + r.DeviceID + "</deviceID>";
							}
							else
							{
								XML.sFailure = "DeviceID length is not between 14 and 15.";
								return false;
							}

							if (!string.IsNullOrEmpty(r.TransactionKey) && r.TransactionKey.Length == 32)
							{
								XML.sXml = XML.sXml + "<transactionKey>" + r.TransactionKey + "</transactionKey>";
							}
							else
							{
								XML.sFailure = "TransactionKey length must be 32.";
								return false;
							}

							// Recurring charges always send MANUAL, whatever CardDataSource holds.
							if (o.RecurringCharge)
							{
								XML.sXml = XML.sXml + "<cardDataSource>MANUAL</cardDataSource>";
							}
							else
							{
								XML.sXml = XML.sXml + "<cardDataSource>" + o.CardDataSource.ToString() + "</cardDataSource>";
							}

							// A CardAuthentication carries no amount, so only the other request
							// types require one.
							if (!bCardAuthentication)
							{
								if (!string.IsNullOrEmpty(r.TransactionAmount))
								{
									XML.sXml = XML.sXml + "<transactionAmount>" + r.TransactionAmount + "</transactionAmount>";
								}
								else
								{
									XML.sFailure = "Transaction Amount is empty.";
									return false;
								}
							}

							if (!string.IsNullOrWhiteSpace(o.CVV2))
							{
								XML.sXml = XML.sXml + "<cvv2>" + o.CVV2 + "</cvv2>";
							}

							if (!string.IsNullOrEmpty(r.CardNumberTokenized))
							{

								XML.sXml = XML.sXml + "<cardNumber>" + r.CardNumberTokenized + "</cardNumber>";
							}
							else
							{
								XML.sFailure = "Card number is empty!";
								return false;
							}

							// The expiry must be 4 or 6 characters; its content is not checked.
							if (!string.IsNullOrEmpty(r.ExpirationDate) && (r.ExpirationDate.Length == 4 || r.ExpirationDate.Length == 6))
							{
								XML.sXml = XML.sXml + "<expirationDate>" + r.ExpirationDate + "</expirationDate>";
							}
							else
							{
								XML.sFailure = "ExpirationDate length must be either 4 or 6.";
								return false;
							}

							if (o != null)
							{
								if (!string.IsNullOrWhiteSpace(o.CardHolderName))
								{
									// Name, address and zip are XML-escaped with
									// SecurityElement.Escape; the card number, CVV2 and
									// card-on-file id are inserted unchanged.
									XML.sXml = XML.sXml + "<cardHolderName>" + System.Security.SecurityElement.Escape(o.CardHolderName) + "</cardHolderName>";
								}

								if (!string.IsNullOrWhiteSpace(o.CardOnFileTransactionIdentifier))
								{
									XML.sXml = XML.sXml + "<cardOnFileTransactionIdentifier>" + o.CardOnFileTransactionIdentifier + "</cardOnFileTransactionIdentifier>";
								}

								if (!string.IsNullOrWhiteSpace(o.CardHolderAddress))
								{
									XML.sXml = XML.sXml + "<addressLine1>" + System.Security.SecurityElement.Escape(o.CardHolderAddress) + "</addressLine1>";
								}

								if (!string.IsNullOrWhiteSpace(o.CardHolderZip))
								{
									XML.sXml = XML.sXml + "<zip>" + System.Security.SecurityElement.Escape(o.CardHolderZip) + "</zip>";
								}

								if (o.RecurringCharge)
								{
									XML.sXml = XML.sXml + "<cardOnFile>Y</cardOnFile>";
								}
							}

							if (IsUsingFullPAN)
							{
								XML.sXml = XML.sXml + "<tokenRequired>Y</tokenRequired>";
							}

							// developerID goes before the terminal block for CardAuthentication
							// and after it for Sale and Auth, so the element order differs by
							// request type.
							if (bCardAuthentication)
							{
								if (o != null)
								{
									if (!string.IsNullOrWhiteSpace(o.DeveloperId))
									{
										XML.sXml = XML.sXml + "<developerID>" + o.DeveloperId + "</developerID>";
									}
								}
							}

							// These terminal capability elements carry the same fixed values for
							// every request type.
							XML.sXml = XML.sXml + "<terminalCapability>KEYED_ENTRY_ONLY</terminalCapability>";
							XML.sXml = XML.sXml + "<terminalOperatingEnvironment>ON_MERCHANT_PREMISES_UNATTENDED</terminalOperatingEnvironment>";
							XML.sXml = XML.sXml + "<cardholderAuthenticationMethod>NOT_AUTHENTICATED</cardholderAuthenticationMethod>";
							XML.sXml = XML.sXml + "<terminalAuthenticationCapability>NO_CAPABILITY</terminalAuthenticationCapability>";
							XML.sXml = XML.sXml + "<terminalOutputCapability>DISPLAY_ONLY</terminalOutputCapability>";
							XML.sXml = XML.sXml + "<maxPinLength>NOT_SUPPORTED</maxPinLength>";

							if (!bCardAuthentication)
							{
								if (o != null)
								{
									if (!string.IsNullOrWhiteSpace(o.DeveloperId))
									{
										XML.sXml = XML.sXml + "<developerID>" + o.DeveloperId + "</developerID>";
									}
								}
							}

							// Only Sale gets an authorisation indicator: FINAL together with
							// isRecurring for recurring charges, and PREAUTH otherwise.
							if (o != null && !bAuth && !bCardAuthentication)
							{
								if (o.RecurringCharge)
								{
									XML.sXml = XML.sXml + "<isRecurring>Y</isRecurring>";
									XML.sXml = XML.sXml + "<authorizationIndicator>FINAL</authorizationIndicator>";
								}
								else
								{
									XML.sXml = XML.sXml + "<authorizationIndicator>PREAUTH</authorizationIndicator>";
								}						
							}

							XML.sXml = XML.sXml + "</" + sltrTransactionType + ">";

							return true;
						}
						catch (Exception ex)
						{
							XML.sFailure = ex.ToString();
							return false;
						}
					}
				}
			}

			public class Response
			{
				public CommonFields.XML XML = new CommonFields.XML();
				public CommonFields.Result Result = new CommonFields.Result();

				public string TransactionKey { get; set; }
				public string AuthCode { get; set; }
				public string TransactionID { get; set; }
				public string Token { get; set; }
				public string AddressVerificationCode { get; set; }
				public string CardType { get; set; }

				public string CardTransactionIdentifier { get; set; }
			}
		}



		protected class Void
		{
			public class Request
			{
				public class Required
				{
					public string DeviceID { get; set; }
					public string TransactionKey { get; set; }
					public string TransactionID { get; set; }
				}

				public class Optional
				{
					public string DeveloperId { get; set; }
				}

				public class Xml
				{
					public CommonFields.XML XML = new CommonFields.XML();

					/// <summary>
					/// Builds Void XML with the same device id and key length rules as Sale, a
					/// transaction id of at least 2 characters and a fixed void reason. o must not
					/// be null, because DeveloperId is read without a check.
					/// </summary>
					public bool GenerateRequestXml(Request.Required r, Request.Optional o)
					{
						try
						{
							XML.sXml = @"<?xml version=""1.0"" encoding=""UTF-8""?><Void>";

							if (!string.IsNullOrEmpty(r.DeviceID) && r.DeviceID.Length >= 14 && r.DeviceID.Length <= 15)
							{
								XML.sXml = XML.sXml + "<deviceID>" + r.DeviceID + "</deviceID>";
							}
							else
							{
								XML.sFailure = "DeviceID length is not between 14 and 15.";
								return false;
							}

							if (!string.IsNullOrEmpty(r.TransactionKey) && r.TransactionKey.Length == 32)
							{
								XML.sXml = XML.sXml + "<transactionKey>" + r.TransactionKey + "</transactionKey>";
							}
							else
							{
								XML.sFailure = "TransactionKey length must be 32.";
								return false;
							}

							if (!string.IsNullOrEmpty(r.TransactionID) && r.TransactionID.Length >= 2)
							{
								XML.sXml = XML.sXml + "<transactionID>" + r.TransactionID + "</transactionID>";
							}
							else
							{
								XML.sFailure = "transactionID length must be 2 or more.";
								return false;
							}

							if (!string.IsNullOrWhiteSpace(o.DeveloperId))
							{
								XML.sXml = XML.sXml + "<developerID>" + o.DeveloperId + "</developerID>";
							}

							XML.sXml = XML.sXml + "<voidReason>POST_AUTH_USER_DECLINE</voidReason>";

							XML.sXml = XML.sXml + "</Void>";

							return true;
						}
						catch (Exception ex)
						{
							XML.sFailure = ex.ToString();
							return false;
						}
					}
				}
			}

			public class Response
			{
				public CommonFields.XML XML = new CommonFields.XML();
				public CommonFields.Result Result = new CommonFields.Result();
				public string AuthCode { get; set; }
			}
		}

		/// <summary>
		/// XML pairs the request text a builder produced with the failure message it sets when it
		/// returns false; Result holds the parsed status, code and message.
		/// </summary>
		protected class CommonFields
		{
			public class Result
			{
				public Enum_PassFail Status { get; set; }
				public string ResponseCode { get; set; }
				public string ResponseMessage { get; set; }
			}

			public class AuthenticationData
			{	
				public string DeviceID { get; set; }
				public string TransactionKey { get; set; }
			}

			public class XML
			{
				public string sXml { get; set; }
				public string sFailure { get; set; }
			}
		}

		/// <summary>
		/// Sends one manage command to the terminal and reports success only when the terminal
		/// answers ResultCode "000000" with ResultTxt "OK". INIT rebuilds and saves the shared
		/// connection and log settings. SETVAR loads the user, password, merchant and
		/// Required_DeviceIdPax onto the terminal through the link INIT configured, so INIT has to
		/// run first; other commands send a request with no fields set.
		/// </summary>
		bool SendManageRequest(ManageCommand command)
		{
			try
			{
				int SpentTime = 0;
				// The wait budget is 5000 ms polled in 100 ms steps, so at most 50 checks.
				int NeedTime = 5000;
				POSLink.PosLink link = new POSLink.PosLink();
				POSLink.ManageRequest request = new POSLink.ManageRequest();

				switch (command)
				{
					case ManageCommand.INIT:
						c = new POSLink.CommSetting();
						c.CommType = ("TCP");
						c.DestIP = DeviceIpAddress;
						c.DestPort = ("10009");
						c.TimeOut = ("-1");
						c.saveFile();

						String commString = Environment.NewLine;
						commString += "CommSetting Details:"+Environment.NewLine;
						commString += "CommType: " + c.CommType    + Environment.NewLine;
						commString += "DestIP: " + c.DestIP        + Environment.NewLine;
						commString += "DestPort: " + c.DestPort    + Environment.NewLine;
						commString += "TimeOut: " + c.TimeOut;
						Log(commString);

						l.LogDays = (365);
						l.LogFileName = ("PaxDeviceLog.txt");
						l.LogSwitchMode = (true);
						l.LogLevel = (1);
						// Terminal log files go in an sc_cache folder under the common application
						// data folder and are kept for 365 days.
						l.LogFilePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData).Trim() + "\\sc_cache";
						l.saveFile();

						request.TransType = Convert.ToInt32(ManageCommand.INIT);
						request.EDCType = Convert.ToInt16(TenderType.CREDIT);
						break;
					case ManageCommand.SETVAR:
						request.VarName = ("UserName");
						request.VarValue = Required_UserIdTransIt;
						request.VarName1 = ("UserPassword");
						request.VarValue1 = Required_PasswordTransIt;
						request.VarName2 = ("MID");
						request.VarValue2 = Required_MerchantIdTransIt;
						request.VarName3 = ("DeviceID");
						request.VarValue3 = Required_DeviceIdPax;
						request.TransType = Convert.ToInt32(ManageCommand.SETVAR);
						request.EDCType = Convert.ToInt16(TenderType.CREDIT);
						break;
				}

				link.CommSetting = c;
				link.LogManageMent = l;
				link.ManageRequest = request;
				POSLink.ProcessTransResult mResult = new POSLink.ProcessTransResult();
				// ProcessTrans runs on its own thread so this thread can stop waiting once the
				// budget is spent; after a timeout the worker is left running.
				new System.Threading.Thread(delegate ()
				{
					mResult = link.ProcessTrans();
				}).Start();

				int Interval = 100;

				while (link.ManageResponse == null && SpentTime < NeedTime)
				{
					System.Threading.Thread.Sleep(Interval);
					SpentTime += Interval;
				}

				// No reply within 5 seconds returns false without setting m_Response or
				// m_sResponseText, so the caller, which returns at once, keeps whatever values
				// they held before.
				if (link.ManageResponse == null)
				{
					return false; //failed to get device connected
				}
				else
				{
					// Either a code other than "000000" or a text other than "OK" counts as
					// failure. The message names the step and then appends the terminal's code in
					// brackets and its text.
					if (!(link.ManageResponse.ResultCode == ("000000")) || !(link.ManageResponse.ResultTxt == ("OK")))
					{
						m_Response = ResponseType.Error;

						switch (command)
						{
							case ManageCommand.INIT:
								m_sResponseText = "Problem initiating the device.  Check device and try again.";
								break;
							case ManageCommand.SETVAR:
								m_sResponseText = "Problem setting credentials on device.  Check device and try again.";
								break;
						}

						if(!string.IsNullOrWhiteSpace(link.ManageResponse.ResultCode))
						{
							m_sResponseText = m_sResponseText + " [" + link.ManageResponse.ResultCode + "]";
						}

						if (!string.IsNullOrWhiteSpace(link.ManageResponse.ResultTxt))
						{
							m_sResponseText = m_sResponseText  + " " +link.ManageResponse.ResultTxt;
						}

						return false; //Device failed
					}
					else
					{
						return true; //All is good
					}
				}
			}
			catch (Exception ex)
			{
				Log(ex.ToString());
				return false;
			}
		}




		/// <summary>
		/// Runs a zero-amount Auth on PayerIdentifier with MANUAL entry. When the code maps to
		/// Approved, it stores the returned transaction id as both CardOnFileTransactionIdentifier
		/// and TransId. No message column is read, so m_sResponseText ends as "[code] ", and
		/// m_Response is left as GenerateKeyNow set it.
		/// </summary>
		public void GetCardOnFileId()
		{
			Elterel.Sale.Request.Required r = new Elterel.Sale.Request.Required();
			Elterel.Sale.Request.Optional o = new Elterel.Sale.Request.Optional();
			Elterel.Sale.Request.Xml x = new Elterel.Sale.Request.Xml();
			Elterel.Sale.Response response = new Elterel.Sale.Response();

			r.CardNumberTokenized = PayerIdentifier;
			r.DeviceID = Required_DeviceIDTransIt;
			r.ExpirationDate = m_creditCard.ExpDate;
			r.TransactionKey = GenerateKeyNow();
			r.TransactionAmount = "0.00";

			o.CardHolderAddress = m_creditCard.Address;
			o.CardHolderName = m_creditCard.Name;
			o.CardHolderZip = m_creditCard.Zip;
			o.CardDataSource = CardDataSource.MANUAL;
			o.RecurringCharge = false;

			if (IsDebug)
			{
				o.DeveloperId = "YOUR_DEVELOPER_ID";
			}

			if (x.GenerateRequestXml(r, o, false, false, true))
			{
				string xml = x.XML.sXml;

				if (SendXml(x.XML.sXml))
				{
					DataView dv = ConvertXmlResponseToDataView();

					if (dv.Table.Columns.Contains("status"))
					{
						if (dv[0]["Status"].ToString() == "PASS")
						{
							response.Result.Status = Enum_PassFail.PASS;
						}
						else
						{
							response.Result.Status = Enum_PassFail.FAIL;
						}
					}

					if (dv.Table.Columns.Contains("responseCode"))
					{
						response.Result.ResponseCode = dv[0]["responseCode"].ToString();
					}

					if (dv.Table.Columns.Contains("transactionID"))
					{
						response.TransactionID = dv[0]["transactionID"].ToString();
					}

					m_sResponseText = FormatResponseText(response.Result.ResponseCode, response.Result.ResponseMessage);

					if (response.Result.Status == Enum_PassFail.PASS)
					{
						ResponseType rt = ProcessResponseCode(response.Result.ResponseCode);

						if (rt == ResponseType.Approved)
						{
							CardOnFileTransactionIdentifier = TransId = response.TransactionID;
						}
					}
				}
			}
		}


		/// <summary>
		/// The central card path. With IsUsingDevice it drives the terminal through INIT, SETVAR
		/// and a payment request, then reads the result, card data and token from the terminal's
		/// reply; otherwise it checks credentials and billing data, fetches a key and posts Sale or
		/// CardAuthentication XML. On both paths an approved CardType.Visa sale is followed by a
		/// card-on-file CardAuthentication on the returned token, and IsTokenizeOnly is read only
		/// on the terminal path.
		/// </summary>
		void SendSaleRequestNow(bool bCardAuthentication, bool IsDebit, bool IsTokenizeOnly)
		{
			try
			{
				if (IsDebug)
				{
					Log("Is Debug");
				}

				if (bCardAuthentication)
				{
					Log("Auth request.");
				}
				else
				{
					Log("Sale request.");
				}


				if (IsUsingDevice)
				{
					Log("Using device.");

					// OrderId must be positive because it is sent as ECRRefNum; the amount must be
					// positive only for a sale that is not tokenize-only.
					if (OrderId <= 0)
					{
						m_Response = ResponseType.Error;
						m_sResponseText = "Invalid order id, id must be > 0";
						return;
					}

					if (!IsTokenizeOnly)
					{
						if (!bCardAuthentication)
						{
							if (Amount <= 0)
							{
								m_Response = ResponseType.Error;
								m_sResponseText = "Invalid amount, amount must be > 0";
								return;
							}
						}
					}

					if (string.IsNullOrWhiteSpace(Required_DeviceIdPax) || string.IsNullOrWhiteSpace(Required_MerchantIdTransIt) || string.IsNullOrWhiteSpace(Required_UserIdTransIt) || string.IsNullOrWhiteSpace(Required_PasswordTransIt))
					{
						m_Response = ResponseType.Error;
						m_sResponseText = "Credentials are missing.  Please contact technical support.";
						return;
					}

					// INIT must succeed before SETVAR and the payment, because both reuse the
					// connection settings INIT stores in c.
					if (!SendManageRequest(ManageCommand.INIT))
					{
						return;
					}

					if (!SendManageRequest(ManageCommand.SETVAR))
					{
						return;
					}

					POSLink.PosLink link = new POSLink.PosLink();
					link.CommSetting = c;
					link.LogManageMent = l;

					POSLink.PaymentRequest request = new POSLink.PaymentRequest();

					if (!IsTokenizeOnly)
					{
						// The terminal takes cents: 12.50 becomes the double 1250 and the text
						// "1250". Zero is sent as "0" and leaves m_transAmount unchanged.
						if (Amount == 0)
						{
							request.Amount = "0";
						}
						else
						{
							double dAmount = Convert.ToDouble(Amount);
							dAmount *= 100;
							m_transAmount = Convert.ToString(dAmount);
							request.Amount = m_transAmount;
						}
					}

					// Credit payments ask the terminal for a token through ExtData; debit and
					// tokenize requests do not.
					if (!IsTokenizeOnly && !IsDebit)
					{
						request.ExtData = "<TokenRequest>1</TokenRequest>";
					}

					if (IsDebit)
					{
						request.TenderType = Convert.ToInt16(TenderType.DEBIT);
					}
					else
					{
						request.TenderType = Convert.ToInt16(TenderType.CREDIT);
					}

					// TransType precedence: tokenize, then forced, then auth, then sale.
					if (IsTokenizeOnly)
					{
						request.TransType = Convert.ToInt16(PaymentTransType.TOKENIZE);
					}
					else
					{
						if (IsForced)
						{
							request.TransType = Convert.ToInt16(PaymentTransType.FORCEAUTH);
						}
						else if (bCardAuthentication)
						{
							request.TransType = Convert.ToInt16(PaymentTransType.AUTH);
						}
						else
						{
							request.TransType = Convert.ToInt16(PaymentTransType.SALE);
						}
					}

					request.ECRRefNum = OrderId.ToString();

					// Only non-blank request fields are logged; TenderType and TransType are
					// numbers and are always logged.
					var requestString = Environment.NewLine;
					requestString += "Payment Request:"+Environment.NewLine;
					if (!string.IsNullOrWhiteSpace(request.Amount)) { requestString += "Amount: " + request.Amount + Environment.NewLine; }
					if (!string.IsNullOrWhiteSpace(request.AuthCode)) { requestString += "AuthCode: " + request.AuthCode + Environment.NewLine; }
					if (!string.IsNullOrWhiteSpace(request.AutoSubmit)) { requestString += "AutoSubmit: " + request.AutoSubmit + Environment.NewLine; }
					if (!string.IsNullOrWhiteSpace(request.CashBackAmt)) { requestString += "CashBackAmt: " + request.CashBackAmt + Environment.NewLine; }
					if (!string.IsNullOrWhiteSpace(request.ClerkID)) { requestString += "ClerkID: " + request.ClerkID + Environment.NewLine; }
					if (!string.IsNullOrWhiteSpace(request.CssPath)) { requestString += "CssPath: " + request.CssPath + Environment.NewLine; }
					if (!string.IsNullOrWhiteSpace(request.CustomerName)) { requestString += "CustomerName: " + request.CustomerName + Environment.NewLine; }
					if (!string.IsNullOrWhiteSpace(request.CustomFields)) { requestString += "CustomFields: " + request.CustomFields + Environment.NewLine; }
					if (!string.IsNullOrWhiteSpace(request.DestinationZipCode)) { requestString += "DestinationZipCode: " + request.DestinationZipCode + Environment.NewLine; }
					if (!string.IsNullOrWhiteSpace(request.ECRRefNum)) { requestString += "ECRRefNum: " + request.ECRRefNum + Environment.NewLine; }
					if (!string.IsNullOrWhiteSpace(request.ECRTransID)) { requestString += "ECRTransID: " + request.ECRTransID + Environment.NewLine; }
					if (!string.IsNullOrWhiteSpace(request.ExtData)) { requestString += "ExtData: " + request.ExtData + Environment.NewLine; }
					if (!string.IsNullOrWhiteSpace(request.FuelAmt)) { requestString += "FuelAmt: " + request.FuelAmt + Environment.NewLine; }
					if (!string.IsNullOrWhiteSpace(request.InvNum)) { requestString += "InvNum: " + request.InvNum + Environment.NewLine; }
					if (!string.IsNullOrWhiteSpace(request.MerchantTaxID)) { requestString += "MerchantTaxID: " + request.MerchantTaxID + Environment.NewLine; }
					if (!string.IsNullOrWhiteSpace(request.Misc1Amt)) { requestString += "Misc1Amt: " + request.Misc1Amt + Environment.NewLine; }
					if (!string.IsNullOrWhiteSpace(request.Misc2Amt)) { requestString += "Misc2Amt: " + request.Misc2Amt + Environment.NewLine; }
					if (!string.IsNullOrWhiteSpace(request.Misc3Amt)) { requestString += "Misc3Amt: " + request.Misc3Amt + Environment.NewLine; }
					if (!string.IsNullOrWhiteSpace(request.OrigECRRefNum)) { requestString += "OrigECRRefNum: " + request.OrigECRRefNum + Environment.NewLine; }
					if (!string.IsNullOrWhiteSpace(request.OrigRefNum)) { requestString += "OrigRefNum: " + request.OrigRefNum + Environment.NewLine; }
					if (!string.IsNullOrWhiteSpace(request.PassWord)) { requestString += "PassWord: " + request.PassWord + Environment.NewLine; }
					if (!string.IsNullOrWhiteSpace(request.PONum)) { requestString += "PONum: " + request.PONum + Environment.NewLine; }
					if (!string.IsNullOrWhiteSpace(request.POSEchoData)) { requestString += "POSEchoData: " + request.POSEchoData + Environment.NewLine; }
					if (!string.IsNullOrWhiteSpace(request.ProductDescription)) { requestString += "ProductDescription: " + request.ProductDescription + Environment.NewLine; }
					if (!string.IsNullOrWhiteSpace(request.ServerID)) { requestString += "ServerID: " + request.ServerID + Environment.NewLine; }
					if (!string.IsNullOrWhiteSpace(request.SigSavePath)) { requestString += "SigSavePath: " + request.SigSavePath + Environment.NewLine; }
					if (!string.IsNullOrWhiteSpace(request.Street)) { requestString += "Street: " + request.Street + Environment.NewLine; }
					if (!string.IsNullOrWhiteSpace(request.Street2)) { requestString += "Street2: " + request.Street2 + Environment.NewLine; }
					if (!string.IsNullOrWhiteSpace(request.SurchargeAmt)) { requestString += "SurchargeAmt: " + request.SurchargeAmt + Environment.NewLine; }
					if (!string.IsNullOrWhiteSpace(request.TaxAmt)) { requestString += "TaxAmt: " + request.TaxAmt + Environment.NewLine; }
					requestString += "TenderType: " + request.TenderType + Environment.NewLine;
					if (!string.IsNullOrWhiteSpace(request.TipAmt)) { requestString += "TipAmt: " + request.TipAmt + Environment.NewLine; }
					requestString += "TransType: " + request.TransType.ToString() + Environment.NewLine;
					if (!string.IsNullOrWhiteSpace(request.UserID)) { requestString += "UserID: " + request.UserID + Environment.NewLine; }
					if (!string.IsNullOrWhiteSpace(request.Zip)) { requestString += "Zip: " + request.Zip; }
					Log(requestString);

					link.PaymentRequest = request;
					POSLink.ProcessTransResult mResult = new POSLink.ProcessTransResult();
					bool bProcessTransDone = false;
					// The worker sets bProcessTransDone when ProcessTrans returns, which ends the
					// wait below even if no PaymentResponse was produced; the wait itself has no
					// time limit.
					new System.Threading.Thread(delegate ()
					{
						mResult = link.ProcessTrans();
						bProcessTransDone = true;
					}).Start();

					string LastPromptStatus = string.Empty;

					while (link.PaymentResponse == null && !bProcessTransDone)
					{
						System.Threading.Thread.Sleep(100);
						var PromptStatus = string.Empty;
						// Status codes 0 to 6 are turned into text and logged only when the text
						// changes, so a terminal waiting at one prompt logs it once; unlisted
						// codes log nothing.
						int nPromptStatus = link.GetReportedStatus();

						switch (nPromptStatus)
						{
							case 0:
								PromptStatus = ("Ready for swipe card/input account.");
								break;
							case 1:
								PromptStatus = ("Ready for PIN entry.");
								break;
							case 2:
								PromptStatus = ("Ready for Signature.");
								break;
							case 3:
								PromptStatus = ("Ready for Online Processing.");
								break;
							case 4:
								PromptStatus = ("Ready for second card input.");
								break;
							case 5:
								PromptStatus = ("Signature retry.");
								break;
							case 6:
								PromptStatus = ("PIN retry.");
								break;
						}

						if (!PromptStatus.Equals(LastPromptStatus))
						{
							if (!string.IsNullOrWhiteSpace(PromptStatus))
							{
								Log(PromptStatus);
							}
						}

						LastPromptStatus = PromptStatus;
					}

					// The loop can end as soon as PaymentResponse appears, possibly before the
					// worker has stored mResult, which is read next; this pause gives the worker
					// time to finish.
					System.Threading.Thread.Sleep(1000);

					// Kept in the field so GetReceipt and findXMl can read it after this method's
					// link is gone.
					PaymentResponse = link.PaymentResponse;

					//Saving result code into logfile.
					Log(mResult.Code.ToString());
					Log(mResult.Msg);
					
					// Only a successful ProcessTrans reads the reply; a missing reply or result
					// code is reported as Error with a warning that the card may already be
					// charged.
					if (mResult.Code == POSLink.ProcessTransResultCode.PTRC_Success)
					{
						if (link.PaymentResponse == null)
						{
							m_Response = ResponseType.Error;
							m_sResponseText = "Error: Payment Response is null.  Card may have been charged; check ELTEREL reports!";
							return;
						}
						else if (link.PaymentResponse.ResultCode == null)
						{
							m_Response = ResponseType.Error;
							m_sResponseText = "Error: Result Code is null.  Card may have been charged; check ELTEREL reports!"; 
							return;
						}

						this.m_sResponseText = link.PaymentResponse.ResultTxt;
						Log("Response Text: " + this.m_sResponseText);
		

						// 000000 is Approved with the terminal's auth code, 000100 is Declined,
						// 100023 is Cancelled and anything else is Error; m_sResponseText already
						// holds ResultTxt.
						switch (link.PaymentResponse.ResultCode)
						{
							case "000000":
								this.m_Response = ResponseType.Approved;
								this.m_sApprovalCode = link.PaymentResponse.AuthCode;
								break;
							case "000100":
								this.m_Response = ResponseType.Declined;
								break;
							case "100023":
								this.m_Response = ResponseType.Cancelled;
								break;
							default:
								this.m_Response = ResponseType.Error;
								break;
						}

						Log("Response" + m_Response.ToString());

						// The masked account is first built from the last four digits as
						// "XXXXXX..." plus those digits, and rebuilt below as BIN "..." last four
						// when the terminal sends CARDBIN.
						m_creditCard.LastFour = link.PaymentResponse.BogusAccountNum;

						if (!string.IsNullOrWhiteSpace(m_creditCard.LastFour))
						{
							m_creditCard.Account = "XXXXXX..." + m_creditCard.LastFour;
						}
						else
						{
							m_creditCard.Account = "XXXXXX...XXXX";
						}

						Log("Card Type (from device): " + link.PaymentResponse.CardType);

						// CardType is upper-cased before matching; unlisted names fall back to
						// CardType.Visa, which also triggers the follow-up below when the sale was
						// approved.
						switch (link.PaymentResponse.CardType.ToUpper())
						{
							case "VISA":
								m_creditCard.CardTypeFromDevice = CardType.Visa;
								break;
							case "MASTERCARD":
								m_creditCard.CardTypeFromDevice = CardType.MasterCard;
								break;
							case "AMEX":
								m_creditCard.CardTypeFromDevice = CardType.AmericanExpress;
								break;
							case "DISCOVER":
								m_creditCard.CardTypeFromDevice = CardType.Discover;
								break;
							case "ENROUTE":
								m_creditCard.CardTypeFromDevice = CardType.enRoute;
								break;
							case "JCB":
								m_creditCard.CardTypeFromDevice = CardType.JCB;
								break;
							case "DINERSCLUB":
								m_creditCard.CardTypeFromDevice = CardType.DinersClub;
								break;
							case "REVOLUTIONCARD":
								m_creditCard.CardTypeFromDevice = CardType.RevolutionCard;
								break;
							default:
								m_creditCard.CardTypeFromDevice = CardType.Visa;
								break;
						}

						// ExtData is a run of sibling elements, so it is wrapped in a root element
						// before parsing; each lookup below parses the whole string again.
						string xmlExtData = "<root>" + link.PaymentResponse.ExtData + "</root>";

						if (ExtDataExists(xmlExtData, "HRef"))
						{
							// HRef becomes TransId, the id that VoidTransactionRequest later
							// sends.
							TransId = ExtDataValue(xmlExtData, "HRef");
						}

						if (ExtDataExists(xmlExtData, "PLCardPresent"))
						{
							// PLCardPresent "0" sets cardholderPresent true and any other value
							// sets it false; if the element is absent, cardholderPresent keeps its
							// previous value.
							if (ExtDataValue(xmlExtData, "PLCardPresent") == "0")
							{
								cardholderPresent = true;
							}
							else
							{
								cardholderPresent = false;
							}
						}

						if (ExtDataExists(xmlExtData, "Token"))
						{
							// The terminal's token is stored both on the card and in
							// PayerIdentifier, which the follow-up below and later gateway calls
							// send as the card number.
							m_creditCard.PayerIdentifierToken = PayerIdentifier = ExtDataValue(xmlExtData, "Token");
						}

						if (ExtDataExists(xmlExtData, "CARDBIN"))
						{
							m_creditCard.FirstFour = ExtDataValue(xmlExtData, "CARDBIN");

							if (!string.IsNullOrWhiteSpace(m_creditCard.LastFour))
							{
								m_creditCard.Account = m_creditCard.FirstFour + "..." + m_creditCard.LastFour;
							}
							else
							{
								m_creditCard.Account = m_creditCard.FirstFour + "...XXXX";
							}
						}

						// When the terminal approved a different amount, Amount is replaced by the
						// approved cents read back as dollars: "1250" gives 12.50, "75" gives 0.75
						// and "5" gives 0.05. An empty approved amount yields "0", which fails the
						// check below and leaves Amount as it was.
						if (link.PaymentResponse.RequestedAmount != link.PaymentResponse.ApprovedAmount)
						{
							string sApprovedAmount = "0";
							int amtLength = link.PaymentResponse.ApprovedAmount.Length;

							if (amtLength >= 3)
							{
								sApprovedAmount = link.PaymentResponse.ApprovedAmount.Substring(0, amtLength - 2) + "." + link.PaymentResponse.ApprovedAmount.Substring(amtLength - 2, 2);
							}
							else if (amtLength == 2)
							{
								sApprovedAmount = "0." + link.PaymentResponse.ApprovedAmount;
							}
							else if (amtLength == 1)
							{
								sApprovedAmount = "0.0" + link.PaymentResponse.ApprovedAmount;
							}

							if (sApprovedAmount.Contains(".") && sApprovedAmount.Length >= 4)
							{
								Amount = Convert.ToDecimal(sApprovedAmount);
							}
						}

						if (ExtDataExists(xmlExtData, "PLNameOnCard"))
						{
							m_creditCard.Name = ExtDataValue(xmlExtData, "PLNameOnCard");
						}

						if (ExtDataExists(xmlExtData, "ExpDate"))
						{
							m_creditCard.ExpDate = ExtDataValue(xmlExtData, "ExpDate");
						}

						// Receipts are built only for Approved or Declined results, and GetReceipt
						// itself then skips the declined code 000100.
						if (m_Response == ResponseType.Approved || m_Response == ResponseType.Declined)
						{
							GetReceipt();
						}

						var PaymentResponseString = Environment.NewLine;
						PaymentResponseString += "Payment Response:"+Environment.NewLine;
						if (!string.IsNullOrWhiteSpace(link.PaymentResponse.ApprovedAmount)) { PaymentResponseString += "ApprovedAmount: " + link.PaymentResponse.ApprovedAmount + Environment.NewLine; }
						if (!string.IsNullOrWhiteSpace(link.PaymentResponse.AuthCode)) { PaymentResponseString += "AuthCode: " + link.PaymentResponse.AuthCode + Environment.NewLine; }
						if (!string.IsNullOrWhiteSpace(link.PaymentResponse.AvsResponse)) { PaymentResponseString += "AvsResponse: " + link.PaymentResponse.AvsResponse + Environment.NewLine; }
						if (!string.IsNullOrWhiteSpace(link.PaymentResponse.BogusAccountNum)) { PaymentResponseString += "BogusAccountNum: " + link.PaymentResponse.BogusAccountNum + Environment.NewLine; }
						if (!string.IsNullOrWhiteSpace(link.PaymentResponse.CardType)) { PaymentResponseString += "CardType: " + link.PaymentResponse.CardType + Environment.NewLine; }
						if (!string.IsNullOrWhiteSpace(link.PaymentResponse.CvResponse)) { PaymentResponseString += "CvResponse: " + link.PaymentResponse.CvResponse + Environment.NewLine; }
						if (!string.IsNullOrWhiteSpace(link.PaymentResponse.ExtData)) { PaymentResponseString += "ExtData: " + Environment.NewLine + link.PaymentResponse.ExtData + Environment.NewLine; }
						if (!string.IsNullOrWhiteSpace(link.PaymentResponse.ExtraBalance)) { PaymentResponseString += "ExtraBalance: " + link.PaymentResponse.ExtraBalance + Environment.NewLine; }
						if (!string.IsNullOrWhiteSpace(link.PaymentResponse.HostCode)) { PaymentResponseString += "HostCode: " + link.PaymentResponse.HostCode + Environment.NewLine; }
						if (!string.IsNullOrWhiteSpace(link.PaymentResponse.HostResponse)) { PaymentResponseString += "HostResponse: " + link.PaymentResponse.HostResponse + Environment.NewLine; }
						if (!string.IsNullOrWhiteSpace(link.PaymentResponse.Message)) { PaymentResponseString += "Message: " + link.PaymentResponse.Message + Environment.NewLine; }
						if (!string.IsNullOrWhiteSpace(link.PaymentResponse.RawResponse)) { PaymentResponseString += "RawResponse: " + link.PaymentResponse.RawResponse + Environment.NewLine; }
						if (!string.IsNullOrWhiteSpace(link.PaymentResponse.RefNum)) { PaymentResponseString += "RefNum: " + link.PaymentResponse.RefNum + Environment.NewLine; }
						if (!string.IsNullOrWhiteSpace(link.PaymentResponse.RemainingBalance)) { PaymentResponseString += "RemainingBalance: " + link.PaymentResponse.RemainingBalance + Environment.NewLine; }
						if (!string.IsNullOrWhiteSpace(link.PaymentResponse.RequestedAmount)) { PaymentResponseString += "RequestedAmount: " + link.PaymentResponse.RequestedAmount + Environment.NewLine; }
						if (!string.IsNullOrWhiteSpace(link.PaymentResponse.ResultCode)) { PaymentResponseString += "ResultCode: " + link.PaymentResponse.ResultCode + Environment.NewLine; }
						if (!string.IsNullOrWhiteSpace(link.PaymentResponse.ResultTxt)) { PaymentResponseString += "ResultTxt: " + link.PaymentResponse.ResultTxt + Environment.NewLine; }
						if (!string.IsNullOrWhiteSpace(link.PaymentResponse.SigFileName)) { PaymentResponseString += "SigFileName: " + link.PaymentResponse.SigFileName + Environment.NewLine; }
						if (!string.IsNullOrWhiteSpace(link.PaymentResponse.Timestamp)) { PaymentResponseString += "Timestamp: " + link.PaymentResponse.Timestamp ; }
						Log(PaymentResponseString.Replace("><", ">" + Environment.NewLine + "<"));

						// After an approved CardType.Visa sale, a card-on-file CardAuthentication
						// is posted on the token. Because the third argument is true, no amount
						// element is written, so the 0.01 on r2 is not sent, and RecurringCharge
						// adds MANUAL and cardOnFile Y. GenerateKeyNow here resets m_Response and
						// m_sResponseText from the key reply, and the follow-up's result then
						// overwrites m_sResponseText.
						if (m_creditCard.CardTypeFromDevice == CardType.Visa && (m_Response == ResponseType.Approved) && !(bCardAuthentication))
						{
							Elterel.Sale.Request.Required r2 = new Elterel.Sale.Request.Required();
							Elterel.Sale.Request.Optional o2 = new Elterel.Sale.Request.Optional();
							Elterel.Sale.Request.Xml x2 = new Elterel.Sale.Request.Xml();
							Elterel.Sale.Response response2 = new Elterel.Sale.Response();

							r2.CardNumberTokenized = PayerIdentifier;
							r2.DeviceID = Required_DeviceIDTransIt;
							r2.ExpirationDate = m_creditCard.ExpDate;
							r2.TransactionKey = GenerateKeyNow();
							r2.TransactionAmount = "0.01";

							o2.CardDataSource = CardDataSource.MANUAL;
							o2.CardHolderAddress = m_creditCard.Address;
							o2.CardHolderName = m_creditCard.Name;
							o2.CardHolderZip = m_creditCard.Zip;
							o2.RecurringCharge = true;


							if (IsDebug)
							{
								o2.DeveloperId = "YOUR_DEVELOPER_ID";
							}

							if (x2.GenerateRequestXml(r2, o2, true, false))
							{
								string xml2 = x2.XML.sXml;

								if (SendXml(x2.XML.sXml))
								{
									DataView dv = ConvertXmlResponseToDataView();

									if (dv.Table.Columns.Contains("status"))
									{
										if (dv[0]["Status"].ToString() == "PASS")
										{
											response2.Result.Status = Enum_PassFail.PASS;
										}
										else
										{
											response2.Result.Status = Enum_PassFail.FAIL;
										}
									}

									if (dv.Table.Columns.Contains("responseCode"))
									{
										response2.Result.ResponseCode = dv[0]["responseCode"].ToString();
									}

									m_sResponseText = FormatResponseText(response2.Result.ResponseCode, response2.Result.ResponseMessage);

									if (response2.Result.Status == Enum_PassFail.PASS)
									{
										ResponseType rt = ProcessResponseCode(response2.Result.ResponseCode);

										if (rt == ResponseType.Approved)
										{
											// TransId stays the sale's id: a void of this sale needs it, not the card-on-file authorisation's.
										}
									}
								}
							}
						}

						return;
					}
					else
					{
						// A timeout is reported as Cancelled and other failures as Error, each
						// with the library message appended directly after the text.
						if (mResult.Code == POSLink.ProcessTransResultCode.PTRC_Timeout)
						{
							m_Response = ResponseType.Cancelled;
							m_sResponseText = ("Device timeout: the device not respond to the payment request.");

							if (!string.IsNullOrWhiteSpace(mResult.Msg))
							{
								m_sResponseText += mResult.Msg;
							}
						}
						else
						{
							m_Response = ResponseType.Error;
							m_sResponseText = "Device Transaction Error";

							if (!string.IsNullOrWhiteSpace(mResult.Msg))
							{
								m_sResponseText += mResult.Msg;
							}
						}
						return;
					}
				}
				else
				{
					Log("Not using device.");

					// The XML gateway needs Required_DeviceIDTransIt instead of the Pax device id
					// checked on the terminal path.
					if (string.IsNullOrWhiteSpace(Required_MerchantIdTransIt) || string.IsNullOrWhiteSpace(Required_UserIdTransIt) || string.IsNullOrWhiteSpace(Required_PasswordTransIt) || string.IsNullOrWhiteSpace(Required_DeviceIDTransIt))
					{
						m_Response = ResponseType.Error;
						m_sResponseText = "Credentials are missing.  Please contact technical support.";
						return;
					}

					string transKey = GenerateKeyNow();

					if (string.IsNullOrWhiteSpace(transKey))
					{
						m_Response = ResponseType.Error;
						m_sResponseText = "Transaction Key could not be generated.  Please check the log file.";
						return;
					}

					// Address and zip are required for keyed gateway sales; a blank name is
					// replaced with "Unknown" on the card object itself.
					if (string.IsNullOrWhiteSpace(m_creditCard.Address))
					{
						m_Response = ResponseType.Error;
						m_sResponseText = "Transaction not attempted. Address is missing.";
						return;
					}

					if (string.IsNullOrWhiteSpace(m_creditCard.Zip))
					{
						m_Response = ResponseType.Error;
						m_sResponseText = "Transaction not attempted. Zip Code is missing.";
						return;
					}

					if (string.IsNullOrWhiteSpace(m_creditCard.Name))
					{
						m_creditCard.Name = "Unknown";
					}


					Sale.Request.Required r = new Sale.Request.Required();

					Sale.Request.Optional o = new Sale.Request.Optional();

					Sale.Request.Xml x = new Sale.Request.Xml();

					Sale.Response response = new Sale.Response();

					if (!string.IsNullOrWhiteSpace(PayerIdentifier))
					{
						r.CardNumberTokenized = PayerIdentifier;
					}
					else if (!string.IsNullOrWhiteSpace(m_creditCard.PayerIdentifierToken))
					{
						r.CardNumberTokenized = m_creditCard.PayerIdentifierToken;
					}
					else
					{
						r.CardNumberTokenized = m_creditCard.Account;
					}

					// This runs before the sale is sent, so it tests m_Response and
					// CardTypeFromDevice as left by GenerateKeyNow and any earlier call on this
					// instance. When this follow-up is approved, its transaction id is stored in
					// CardOnFileTransactionIdentifier and TransId and goes into the sale below.
					if (m_creditCard.CardTypeFromDevice == CardType.Visa && (m_Response == ResponseType.Approved) && !(bCardAuthentication))
					{
						Elterel.Sale.Request.Required r2 = new Elterel.Sale.Request.Required();
						Elterel.Sale.Request.Optional o2 = new Elterel.Sale.Request.Optional();
						Elterel.Sale.Request.Xml x2 = new Elterel.Sale.Request.Xml();
						Elterel.Sale.Response response2 = new Elterel.Sale.Response();

						r2.CardNumberTokenized = PayerIdentifier;
						r2.DeviceID = Required_DeviceIDTransIt;
						r2.ExpirationDate = m_creditCard.ExpDate;
						r2.TransactionKey = GenerateKeyNow();
						r2.TransactionAmount = "0.01";

						o2.CardDataSource = CardDataSource.MANUAL;
						o2.CardHolderAddress = m_creditCard.Address;
						o2.CardHolderName = m_creditCard.Name;
						o2.CardHolderZip = m_creditCard.Zip;
						o2.RecurringCharge = true;

						if (IsDebug)
						{
							o2.DeveloperId = "YOUR_DEVELOPER_ID";
						}

						if (x2.GenerateRequestXml(r2, o2, true, false))
						{
							string xml2 = x2.XML.sXml;

							if (SendXml(x2.XML.sXml))
							{
								DataView dv = ConvertXmlResponseToDataView();

								if (dv.Table.Columns.Contains("status"))
								{
									if (dv[0]["Status"].ToString() == "PASS")
									{
										response2.Result.Status = Enum_PassFail.PASS;
									}
									else
									{
										response2.Result.Status = Enum_PassFail.FAIL;
									}
								}

								if (dv.Table.Columns.Contains("responseCode"))
								{
									response2.Result.ResponseCode = dv[0]["responseCode"].ToString();
								}

								if (dv.Table.Columns.Contains("transactionID"))
								{
									response2.TransactionID = dv[0]["transactionID"].ToString();
								}

								m_sResponseText = FormatResponseText(response2.Result.ResponseCode, response2.Result.ResponseMessage);

								if (response2.Result.Status == Enum_PassFail.PASS)
								{
									ResponseType rt = ProcessResponseCode(response2.Result.ResponseCode);

									if (rt == ResponseType.Approved)
									{
										CardOnFileTransactionIdentifier = TransId = response2.TransactionID;
									}
								}
							}
						}
					}
	
					r.DeviceID = Required_DeviceIDTransIt;
					r.ExpirationDate = m_creditCard.ExpDate;
					r.TransactionKey = transKey;
					// Gateway amounts are dollars with two decimals, so 12.5 becomes "12.50",
					// unlike the cents used by the terminal and ACH paths.
					r.TransactionAmount = Amount.ToString("f2");

					o.CardHolderAddress = m_creditCard.Address;
					o.CardHolderName = m_creditCard.Name;
					o.CardHolderZip = m_creditCard.Zip;
					o.CardDataSource = cardDataSource;
					o.RecurringCharge = bRecurringCharge;
					o.CardOnFileTransactionIdentifier = CardOnFileTransactionIdentifier;

					if (IsDebug)
					{
						o.DeveloperId = "YOUR_DEVELOPER_ID";
					}

					// tokenRequired is requested whenever the card holds an account number and
					// PayerIdentifier is blank, even when the stored card token was the number
					// actually sent.
					bool bFullPAN = false;

					if(!string.IsNullOrWhiteSpace(m_creditCard.Account) && string.IsNullOrWhiteSpace(PayerIdentifier))
					{
						bFullPAN = true;
					}

					if (x.GenerateRequestXml(r, o, bCardAuthentication, bFullPAN))
					{
						Request_Xml = x.XML.sXml;

						if (SendXml(x.XML.sXml))
						{
							DataView dv = ConvertXmlResponseToDataView();

							if (dv.Table.Columns.Contains("status"))
							{
								if (dv[0]["Status"].ToString() == "PASS")
								{
									response.Result.Status = Enum_PassFail.PASS;
								}
								else
								{
									response.Result.Status = Enum_PassFail.FAIL;
								}
							}

							if (dv.Table.Columns.Contains("responseCode"))
							{
								response.Result.ResponseCode = dv[0]["responseCode"].ToString();
							}

							if (dv.Table.Columns.Contains("responseMessage"))
							{
								response.Result.ResponseMessage = dv[0]["responseMessage"].ToString();
							}

							if (dv.Table.Columns.Contains("authCode"))
							{
								response.AuthCode = dv[0]["authCode"].ToString();
							}

							if (dv.Table.Columns.Contains("transactionID"))
							{
								response.TransactionID = dv[0]["transactionID"].ToString();
							}

							if (dv.Table.Columns.Contains("token"))
							{
								response.Token = dv[0]["token"].ToString();
							}

							if (dv.Table.Columns.Contains("addressVerificationCode"))
							{
								response.AddressVerificationCode = dv[0]["addressVerificationCode"].ToString();
							}

							if (dv.Table.Columns.Contains("cardType"))
							{
								response.CardType = dv[0]["cardType"].ToString();
							}

							m_sResponseText = FormatResponseText(response.Result.ResponseCode, response.Result.ResponseMessage);

							if (response.Result.Status == Enum_PassFail.PASS)
							{
								m_Response = ProcessResponseCode(response.Result.ResponseCode);
								Log("Response: " + m_Response.ToString());

								m_sApprovalCode = response.AuthCode;
								TransId = response.TransactionID;

								// PayerIdentifier takes the token element; with no token column it
								// becomes null.
								PayerIdentifier = response.Token;

								switch (response.AddressVerificationCode)
								{
									case "0": m_AvsResult = AvsResultType.None; break;
									case "I":
									case "R":
									case "U": m_AvsResult = AvsResultType.Unavailable; break;
									case "C":
									case "G":
									case "S": m_AvsResult = AvsResultType.NotSupported; break;
									case "A":
									case "B": m_AvsResult = AvsResultType.MatchAddr; break;
									case "D":
									case "F":
									case "M":
									case "X":
									case "Y": m_AvsResult = AvsResultType.MatchBoth; break;
									case "N": m_AvsResult = AvsResultType.NoMatch; break;
									case "P":
									case "W":
									case "Z": m_AvsResult = AvsResultType.MatchZip; break;
									default: m_AvsResult = AvsResultType.Error; break;
								}

								switch (response.CardType)
								{
									case "V":
										m_creditCard.CardTypeFromDevice = CardType.Visa;
										break;
									case "M":
										m_creditCard.CardTypeFromDevice = CardType.MasterCard;
										break;
									case "R":
										m_creditCard.CardTypeFromDevice = CardType.Discover;
										break;
									case "X":
										m_creditCard.CardTypeFromDevice = CardType.AmericanExpress;
										break;
									case "J":
										m_creditCard.CardTypeFromDevice = CardType.JCB;
										break;
									case "I":
										m_creditCard.CardTypeFromDevice = CardType.DinersClub;
										break;
									case "A": //AmericanExpress
									case "B": //Reserved
									case "C": //MasterCard Corporate
									case "D": //DinersClub
									case "E": //EnRoute
									case "F": //JCB
									case "G": //GECC
									case "H": //Hipercard
									case "K": //MasterCard Corporate
									case "L": //PIN Debit
									case "S": //Swich/Solo
									case "T": //MasterCard PIN-Based Debit
									case "U": //Carte Blanche
									case "W": //Wright Express
									default:
										m_creditCard.CardTypeFromDevice = CardType.Visa;
										break;
								}

								// The same follow-up as on the terminal path, now run after the
								// gateway approved a CardType.Visa sale; TransId keeps the sale's
								// id.
								if (m_creditCard.CardTypeFromDevice == CardType.Visa && (m_Response == ResponseType.Approved) && !(bCardAuthentication))
								{
									Elterel.Sale.Request.Required r2 = new Elterel.Sale.Request.Required();
									Elterel.Sale.Request.Optional o2 = new Elterel.Sale.Request.Optional();
									Elterel.Sale.Request.Xml x2 = new Elterel.Sale.Request.Xml();
									Elterel.Sale.Response response2 = new Elterel.Sale.Response();

									r2.CardNumberTokenized = PayerIdentifier;
									r2.DeviceID = Required_DeviceIDTransIt;
									r2.ExpirationDate = m_creditCard.ExpDate;
									r2.TransactionKey = GenerateKeyNow();
									r2.TransactionAmount = "0.01";
									
									o2.CardDataSource = CardDataSource.MANUAL;
									o2.CardHolderAddress = m_creditCard.Address;
									o2.CardHolderName = m_creditCard.Name;
									o2.CardHolderZip = m_creditCard.Zip;
									o2.RecurringCharge = true;

									if (IsDebug)
									{
										o2.DeveloperId = "YOUR_DEVELOPER_ID";
									}

									if (x2.GenerateRequestXml(r2, o2, true,false))
									{
										string xml2 = x2.XML.sXml;

										if (SendXml(x2.XML.sXml))
										{
											dv = ConvertXmlResponseToDataView();

											if (dv.Table.Columns.Contains("status"))
											{
												if (dv[0]["Status"].ToString() == "PASS")
												{
													response2.Result.Status = Enum_PassFail.PASS;
												}
												else
												{
													response2.Result.Status = Enum_PassFail.FAIL;
												}
											}

											if (dv.Table.Columns.Contains("responseCode"))
											{
												response2.Result.ResponseCode = dv[0]["responseCode"].ToString();
											}

											m_sResponseText = FormatResponseText(response2.Result.ResponseCode,response2.Result.ResponseMessage);

											if (response2.Result.Status == Enum_PassFail.PASS)
											{
												ResponseType rt = ProcessResponseCode(response2.Result.ResponseCode);

												if (rt == ResponseType.Approved)
												{
													// TransId stays the sale's id: a void of this sale needs it, not the card-on-file authorisation's.
												}
											}
										}
									}
								}
								
								// Only a PASS status returns here; a FAIL status and the earlier
								// failures fall through to Error below.
								return;
							}
						}
					}
					else
					{
						m_sResponseText = x.XML.sFailure;
					}

					m_Response = ResponseType.Error;
				}
			}
			catch (Exception ex)
			{
				Log(ex.ToString());
				m_sResponseText = ex.Message;
				m_Response = ResponseType.Error;
				m_AvsResult = AvsResultType.Error;
				m_CvvResponse = CvvResultType.Error;
			}


		}


		/// <summary>
		/// Parses the wrapped ExtData into a DataSet and reports whether the first inferred table
		/// has a column with that name. ExtDataValue throws on a missing column, so callers test
		/// here first.
		/// </summary>
		bool ExtDataExists(string sXml, string sValue)
		{
			XmlReader xmlReader = XmlReader.Create(new StringReader(sXml));
			DataSet dataSet = new DataSet();
			dataSet.ReadXml(xmlReader);

			if(dataSet != null)
			{
				if (dataSet.Tables.Count > 0)
				{
					DataView dataView = new DataView(dataSet.Tables[0]);

					if (dataView.Table.Columns.Contains(sValue))
					{
						return true;
					}
					else
					{
						return false;
					}
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Returns the first row's value for the column as text. A missing column throws from the
		/// indexer, and a DBNull value gives an empty string through ToString.
		/// </summary>
		string ExtDataValue(string sXml, string sValue)
		{
			XmlReader xmlReader = XmlReader.Create(new StringReader(sXml));
			DataSet dataSet = new DataSet();
			dataSet.ReadXml(xmlReader);

			if (dataSet != null)
			{
				if (dataSet.Tables.Count > 0)
				{
					DataView dataView = new DataView(dataSet.Tables[0]);

					if (dataView[0][sValue] != null)
					{
						return dataView[0][sValue].ToString();
					}
					else
					{
						return string.Empty;
					}
				}
				else
				{
					return string.Empty;
				}
			}
			else
			{
				return string.Empty;
			}
		}



		/// <summary>
		/// Posts a GenerateKey request with the stored merchant, user and password and returns the
		/// transactionKey when the status is PASS, or an empty string otherwise. It also sets
		/// m_Response from the reply's code and m_sResponseText from its message, or Error on any
		/// failure, so callers see the key call's outcome until they overwrite it.
		/// </summary>
		string GenerateKeyNow()
		{
			try
			{
				Log("About to generate the transaction key.");
				GenerateKey.Request.Required r = new GenerateKey.Request.Required();

				GenerateKey.Request.Optional o = new GenerateKey.Request.Optional();

				GenerateKey.Request.Xml x = new GenerateKey.Request.Xml();

				GenerateKey.Response response = new GenerateKey.Response();

				r.MerchantId = Required_MerchantIdTransIt;
				r.UserId = Required_UserIdTransIt;
				r.Password = Required_PasswordTransIt;

				if (x.GenerateRequestXml(r, o))
				{
					Request_Xml = x.XML.sXml;

					if (SendXml(x.XML.sXml))
					{
						DataView dv = ConvertXmlResponseToDataView();

						if (dv.Table.Columns.Contains("status"))
						{
							if (dv[0]["Status"].ToString() == "PASS")
							{
								response.Result.Status = Enum_PassFail.PASS;
							}
							else
							{
								response.Result.Status = Enum_PassFail.FAIL;
								Log("Status: " + response.Result.Status.ToString());
								Log("Response Code: " + response.Result.ResponseCode);
								Log("Response Message: " + response.Result.ResponseMessage);
								Log("Transaction Key: " + response.TransactionKey);
							}
						}

						if (dv.Table.Columns.Contains("responseCode"))
						{
							response.Result.ResponseCode = dv[0]["responseCode"].ToString();
						}

						if (dv.Table.Columns.Contains("responseMessage"))
						{
							response.Result.ResponseMessage = dv[0]["responseMessage"].ToString();
						}

						if (dv.Table.Columns.Contains("transactionKey"))
						{
							response.TransactionKey = dv[0]["transactionKey"].ToString();
						}

						m_Response = ProcessResponseCode(response.Result.ResponseCode);
						m_sResponseText = response.Result.ResponseMessage;

						if (response.Result.Status == Enum_PassFail.PASS)
						{
							return response.TransactionKey;
						}
					}
				}
				else
				{
					m_sResponseText = x.XML.sFailure;
					Log("Failed to generate the transaction key. [" + response.Result.ResponseCode + "] " + response.Result.ResponseMessage);
				}

				m_Response = ResponseType.Error;

				return string.Empty;
			}
			catch (Exception ex)
			{
				m_Response = ResponseType.Error;
				m_sResponseText = "Encountered an unknown error.  Check log file.";
				Log(ex.ToString());
				return string.Empty;
			}
		}

		/// <summary>
		/// Overload for the XML gateway.
		/// </summary>
		bool SendXml(string sXml)
		{
			return SendXml(sXml, false);
		}

		/// <summary>
		/// Posts the request with a 30-second timeout and, on status 200, keeps the trimmed reply
		/// in Response_Xml. Before sending, it logs a copy with the card number cut to its first
		/// six and last four digits and with the password and key elements masked. It returns true
		/// whenever no exception is thrown and leaves the reply text or the exception message in
		/// m_sResponseText.
		/// </summary>
		bool SendXml(string sXml, bool IsACH)
		{
			try
			{
				SetSecurity();

				string sXmlToLog = sXml;
				string sCardNumberTruncated = string.Empty;

				string sCardNumber = GetCardNumber(sXml);

				// Only a card number of 10 to 19 digits is truncated, so "1234567890123456" is
				// logged as "123456...3456"; a value containing letters is logged as it is.
				if (!string.IsNullOrWhiteSpace(sCardNumber) && IsCardNumber(sCardNumber))
				{
					string sCardNumberXmlString = "<cardNumber>" + sCardNumber + "</cardNumber>";
					sCardNumberTruncated = GetCardNumberTruncated(sCardNumber);
					string sCardNumberTruncatedXmlString = "<cardNumber>" + sCardNumberTruncated + "</cardNumber>";
					sXmlToLog = sXmlToLog.Replace(sCardNumberXmlString, sCardNumberTruncatedXmlString);
				}

				if (!string.IsNullOrEmpty(Required_PasswordTransIt))
				{
					sXmlToLog = sXmlToLog.Replace("<password>" + Required_PasswordTransIt + "</password>", "<password>********</password>");
				}

				if (!string.IsNullOrEmpty(Required_RegistrationKeyTransactionExpress))
				{
					sXmlToLog = sXmlToLog.Replace("<key>" + Required_RegistrationKeyTransactionExpress + "</key>", "<key>********</key>");
				}

				Log(sXmlToLog.Replace("><", ">"+Environment.NewLine+"<"));

				HttpWebRequest Request;

				string URI = string.Empty;

				// GatewayUrl is given a setting name and a default address; IsDebug switches the
				// default between two hosts for each gateway.
				if (IsACH)
				{
					if (IsDebug)
					{
						URI = GatewayUrl("Elterel.TransactionExpressUrl", "https://cert.web.transaction.transactionexpress.com/TransFirst.Transaction.Web/api/SendTran");
					}
					else
					{
						URI = GatewayUrl("Elterel.TransactionExpressUrl", "https://transaction.web.transactionexpress.com/TransFirst.Transaction.Web/api/SendTran");
					}
				}
				else
				{
					if (IsDebug)
					{
						URI = GatewayUrl("Elterel.TransITUrl", "https://stagegw.transnox.com/servlets/TransNox_API_Server");
					}
					else
					{
						URI = GatewayUrl("Elterel.TransITUrl", "https://gateway.transit-pass.com/servlets/TransNox_API_Server");
					}
				}

				Log(URI);

				Request = (HttpWebRequest)WebRequest.Create(URI);

				if (IsACH)
				{
					Request.ContentType = "application/json";
					Request.Accept = "application/json";
					sXml = JsonConvert.DeserializeObject(sXml, System.Type.GetType("String")).ToString();
					Log(sXml);
				}
				else
				{
					Request.ContentType = "text/xml";
				}
				
				Request.Method = "POST";
				Request.Timeout = 30000;

				// ContentLength uses the character count, which equals the byte count because
				// ASCIIEncoding writes one byte per character.
				Request.ContentLength = sXml.Length;

				Stream requestStream = Request.GetRequestStream();
				ASCIIEncoding encoding = new ASCIIEncoding();

				if (IsACH)
				{
					XmlDocument XML = new XmlDocument();
					XML.LoadXml(sXml);
					sXml = JsonConvert.SerializeXmlNode(XML);
				}

				requestStream.Write(encoding.GetBytes(sXml), 0, sXml.Length);
				requestStream.Close();

				HttpWebResponse Response;
				Response = (HttpWebResponse)Request.GetResponse();

				if (Response.StatusCode == HttpStatusCode.OK)
				{
					Stream responseStream = Response.GetResponseStream();
					StreamReader reader = new StreamReader(responseStream, Encoding.ASCII);
					sXml = reader.ReadToEnd();
					reader.Close();
					responseStream.Close();
					Response_Xml = sXml.Trim();
					Log(Response_Xml.Replace("><", ">" + Environment.NewLine + "<"));
				} 
				
				Response.Close();
				m_sResponseText = sXml.ToString();
				UnsetSecurity();
				return true;
			}
			catch (Exception ex)
			{
				UnsetSecurity();
				m_sResponseText = ex.Message;
				Log(ex.ToString());
				return false;
			}
		}

		/// <summary>
		/// Reads the reply from Response_Xml; text starting with { is treated as JSON and turned
		/// into XML under a root element first. Only the first table the DataSet infers is
		/// returned, and an empty reply or a parse error gives null.
		/// </summary>
		DataView ConvertXmlResponseToDataView()
		{
			try
			{
				XmlReader xmlReader = null;
				if (!string.IsNullOrWhiteSpace(Response_Xml))
				{
					if (Response_Xml.StartsWith("{"))
					{
						xmlReader = new XmlNodeReader(JsonConvert.DeserializeXmlNode(Response_Xml, "root"));
					}
					else
					{
						xmlReader = XmlReader.Create(new StringReader(Response_Xml));
					}
				}

				if (xmlReader != null)
				{
					DataSet dataSet = new DataSet();
					dataSet.ReadXml(xmlReader);
					return new DataView(dataSet.Tables[0]);
				} 
				else
				{
					return null;
				}
			}
			catch (Exception ex)
			{
				Log(ex.ToString());
				return null;
			}
		}

		/// <summary>
		/// Maps by the first letter only, ignoring case: "A01" is Approved, "d05" is Declined, and
		/// a blank code or any other letter is Error.
		/// </summary>
		ResponseType ProcessResponseCode(string sResponseCode)
		{
			if (!string.IsNullOrWhiteSpace(sResponseCode))
			{
				switch (sResponseCode.Substring(0, 1).ToUpper())
				{
					case "A": //Approved
						return ResponseType.Approved;
					case "D": //Declined
						return ResponseType.Declined;
					case "E":
					case "F":
						return ResponseType.Error;
					default:
						return ResponseType.Error;
				}
			}
			else
			{
				return ResponseType.Error;
			}
		}

		/// <summary>
		/// Produces "[code] message"; a null part prints as empty, so a missing message gives
		/// "[A01] ".
		/// </summary>
		string FormatResponseText(string sResponseCode, string sResponseText)
		{
			return "[" + sResponseCode + "] " + sResponseText;
		}

		/// <summary>
		/// True for 10 to 19 digits after trimming and also true for blank input; any non-digit
		/// character makes it false.
		/// </summary>
		bool IsCardNumber(string CardOrToken)
		{
			if (!string.IsNullOrWhiteSpace(CardOrToken))
			{
				bool bValidNumeric = true;

				string sCardOrToken = CardOrToken.Trim();

				foreach (char c in sCardOrToken)
				{
					if (!char.IsDigit(c))
					{
						bValidNumeric = false;
					}
				}

				if (CardOrToken.Trim().Length < 10 || CardOrToken.Trim().Length > 19)
				{
					bValidNumeric = false;
				}

				if (bValidNumeric)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// Keeps the first six and last four digits around "..." when there are at least 13 (6 + 4
		/// + 3), so at least three digits are hidden; shorter numbers give an empty string.
		/// </summary>
		string GetCardNumberTruncated(string CardNumber)
		{
			if (CardNumber.Length >= (6 + 4 + 3))
			{
				string start;
				string end;
				start = CardNumber.Substring(0, 6);
				end = CardNumber.Substring(CardNumber.Length - 4, 4);
				return start + "..." + end;
			}
			else
			{
				return string.Empty;
			}
		}


		/// <summary>
		/// Returns the text between the first &lt;cardNumber&gt; and &lt;/cardNumber&gt;; an
		/// opening tag at position 0 is treated as missing.
		/// </summary>
		string GetCardNumber(string Xml)
		{
			if (Xml.Contains("<cardNumber>"))
			{
				int startIndex = 0;
				int endIndex = 0;
				startIndex = Xml.IndexOf("<cardNumber>");

				if (startIndex > 0)
				{
					startIndex = startIndex + 12;
				}

				endIndex = Xml.IndexOf("</cardNumber>");

				if (startIndex > 0 && endIndex > 0)
				{
					return Xml.Substring(startIndex, endIndex - startIndex);
				}
				else
				{
					return string.Empty;
				}
			}
			else
			{
				return string.Empty;
			}
		}


		/// <summary>
		/// Turns each pair of hex digits into one byte, so "0A1B" gives the bytes 0x0A and 0x1B; an
		/// odd-length string is padded with a space before splitting.
		/// </summary>
		byte[] dsp2hex(string buf)
		{
			if (buf.Length % 2 != 0)
			{
				buf += " ";
			}

			byte[] hex = new byte[buf.Length / 2];

			for (int i = 0; i < hex.Length; i++)
			{
				hex[i] = Convert.ToByte(buf.Substring(i * 2, 2), (16));
			}

			return hex;
		}



		/// <summary>
		/// Looks up a tag in the last terminal reply's ExtData. The text is cut at
		/// &lt;ADDLRSPDATA&gt; when that tag appears after the start, wrapped in a root element and
		/// searched among its direct children, returning the first match's text or an empty string.
		/// </summary>
		string findXMl(string node)
		{
			XmlDocument doc = new XmlDocument();

			string extData = "";
			extData = PaymentResponse.ExtData;

			int startpos = extData.IndexOf("<ADDLRSPDATA>");

			if (startpos > 0)
			{
				extData = extData.Substring(0, startpos);
			}

			string xmlstr = "<root>";

			xmlstr += extData;

			xmlstr += "</root>";

			doc.LoadXml(xmlstr);


			foreach (XmlElement element in doc.DocumentElement.ChildNodes)
			{
				if (element.Name == node)
				{
					return element.InnerText;
				}
			}

			return "";
		}

		/// <summary>
		/// Formats cents text for the receipt: "1250" gives "USD $12.50", "75" gives "USD $0.75",
		/// "5" gives "USD $0.05", and an empty string gives "USD $0".
		/// </summary>
		string commaAmount(string amount)
		{
			int length;
			string amountUSD = "0";

			length = amount.Length;
			if (length >= 3)
			{
				amountUSD = amount.Substring(0, length - 2) + "." + amount.Substring(length - 2, 2);
			}
			else if (length == 2)
			{
				amountUSD = "0." + amount;
			}
			else if (length == 1)
			{
				amountUSD = "0.0" + amount;
			}

			return ("USD $" + amountUSD);
		}

		/// <summary>
		/// Centres text on a 32-column line, so a 20-character message gets (32 - 20) / 2 = 6
		/// leading spaces. A message of 33 to 64 characters prints as a full first line and then
		/// the rest, but PadLeft pads to a total width and the string already holds 33 characters,
		/// so the second part gets no indent. Longer messages print only their first two
		/// 32-character slices.
		/// </summary>
		string paddingCenter(string msg)
		{
			string tmplStr = "";
			int tmpStrLen;

			if (msg.Length <= 32)
			{
				tmpStrLen = 32 - msg.Length;
				tmplStr = tmplStr.PadLeft(tmpStrLen / 2);
				tmplStr += msg;
				tmplStr += "\n";
			}
			else if (msg.Length > 32 && msg.Length <= 64)
			{
				tmpStrLen = 0;
				tmplStr = tmplStr.PadLeft(tmpStrLen / 2);
				tmplStr += msg.Substring(0, 32);
				msg = msg.Substring(32, msg.Length - 32);
				tmplStr += "\n";

				tmpStrLen = 32 - msg.Length;
				tmplStr = tmplStr.PadLeft(tmpStrLen / 2);
				tmplStr += msg;
				tmplStr += "\n";
			}
			else
			{
				tmpStrLen = 0;
				tmplStr = tmplStr.PadLeft(tmpStrLen / 2);
				tmplStr += msg.Substring(0, 32);
				msg = msg.Substring(32, msg.Length - 32);
				tmplStr += "\n";

				tmpStrLen = 0;
				tmplStr = tmplStr.PadLeft(tmpStrLen / 2);
				tmplStr += msg.Substring(0, 32);
				msg = msg.Substring(32, msg.Length - 32);
				tmplStr += "\n";
			}

			return tmplStr;
		}

		/// <summary>
		/// Right-aligns right against left in 32 columns: "MID:" and "123456" pad "MID:" to 26
		/// characters and then append "123456". When the pair is longer than 32, left goes on its
		/// own line and right follows, split at 32 if it is that long.
		/// </summary>
		string paddingline(string left, string right)
		{
			string tmplStr = "";
			int tmpStrLen;

			if ((left.Length + right.Length) > 32)
			{
				tmplStr += left;
				tmplStr += "\n";
				if (right.Length >= 32)
				{
					tmplStr += right.Substring(0, 32);
					tmplStr += "\n";
					tmplStr += right.Substring(32);
				}
				else
				{
					tmpStrLen = 32 - right.Length;
					tmplStr = tmplStr.PadRight(tmpStrLen);
					tmplStr += right;
				}
				tmplStr += "\n";
			}
			else
			{
				tmpStrLen = 32 - right.Length;
				tmplStr += left;
				tmplStr = tmplStr.PadRight(tmpStrLen);
				tmplStr += right;
				tmplStr += "\n";
			}
			return tmplStr;
		}

		/// <summary>
		/// Builds text receipts from PaymentResponse into m_creditCard.ReceiptInfo and logs them.
		/// It continues only for approval 000000, or for 100003 when the account number is not an
		/// empty string. The Global Style setting prints a merchant copy and then a customer copy;
		/// any other style prints the merchant copy only.
		/// </summary>
		void GetReceipt()
		{
			POSLink.PaymentResponse response = PaymentResponse;

			if (null == response)
			{
				return;
			}
			else if ((response.ResultCode != "000000") && (response.ResultCode != "000100") && (response.ResultCode != "100003"))
			{
				return;
			}
			else if (response.ResultCode == "100003" && response.BogusAccountNum == "")
			{
				return;
			}
			else if (response.ResultCode == "000100")
			{
				return;
			}

			string amount;
			string tmplStr;
			string posApprovedAmount = string.Empty;
			int nLength;

			// Style is read once and controls the copy count, the total label, the description
			// line and the retention note.
			string Style = m_setting.ReceiptStyle();

			int run;
			int pinRequired = 0;

			if (Style == "Global Style")
			{
				run = 2;
			}
			else
			{
				run = 1;
			}

			var receiptInfo = "";
			for (int j = 0; j < run; j++)
			{
				receiptInfo += paddingCenter("*******************************");

				tmplStr = m_setting.ReceiptHeader1();
				if (tmplStr != ("")) 
				{ 
					receiptInfo += paddingCenter(tmplStr); 
				}

				tmplStr = m_setting.ReceiptHeader2();
				if (tmplStr != ("")) 
				{ 
					receiptInfo += paddingCenter(tmplStr); 
				}

				tmplStr = m_setting.ReceiptHeader3();
				if (tmplStr != ("")) 
				{ 
					receiptInfo += paddingCenter(tmplStr); 
				}

				tmplStr = m_setting.ReceiptHeader4();
				if (tmplStr != ("")) 
				{ 
					receiptInfo += paddingCenter(tmplStr); 
				}

				tmplStr = m_setting.ReceiptHeader5();
				if (tmplStr != ("")) 
				{ 
					receiptInfo += paddingCenter(tmplStr); 
				}

				tmplStr = m_setting.MID();
				if (tmplStr != "")
				{
					string strLeft = m_setting.MIDName();
					if (strLeft == ("")) { strLeft = ("MID:"); }
					receiptInfo += paddingline(strLeft, tmplStr);
				}

				tmplStr = m_setting.TID();
				if (tmplStr != "")
				{
					string strLeft = m_setting.TIDName();
					if (strLeft == ("")) { strLeft = ("TID:"); }
					receiptInfo += paddingline(strLeft, tmplStr);
				}

				tmplStr = response.Timestamp;
				if (tmplStr != "")
				{
					// Timestamp is read as yyyyMMddHHmmss: characters 4-5, 6-7 and 0-3 form the
					// date, and 8-13 the time. A blank timestamp uses the local clock in the same
					// layout.
					string strLeft = tmplStr.Substring(4, 2) + "/" + tmplStr.Substring(6, 2) + "/" + tmplStr.Substring(0, 4);
					string strRight = tmplStr.Substring(8, 2) + ":" + tmplStr.Substring(10, 2) + ":" + tmplStr.Substring(12, 2);
					receiptInfo += paddingline(strLeft, strRight);
				}
				else
				{
					String DT = DateTime.Now.ToString("yyyyMMddHHmmss");
					string strLeft = (DT.Substring(4, 2) + ("/") + DT.Substring(6, 2) + ("/") + DT.Substring(0, 4));
					string strRight = (DT.Substring(8, 2) + (":") + DT.Substring(10, 2) + (":") + DT.Substring(12, 2));
					receiptInfo += paddingline(strLeft, strRight);
				}

				receiptInfo += "\n";

				string strLeft1 = tenderType.ToString() + " " + paymentTransType.ToString() + (":");
				receiptInfo += paddingline(strLeft1, "");

				// The EBTType letter picks the benefit label; an unlisted letter prints an empty
				// line.
				if (tenderType.ToString() == ("EBT"))
				{
					string strleft2 = string.Empty;
					string strright = findXMl("EBTType");
					if (strright.Equals(("C"))) { strleft2 = ("Cash Benefits"); }
					else if (strright.Equals(("F"))) { strleft2 = ("Food Stamp"); }
					else if (strright.Equals(("V"))) { strleft2 = ("Food Stamp Voucher"); }
					else if (strright.Equals(("E"))) { strleft2 = ("eWIC"); }
					else if (strright.Equals(("W"))) { strleft2 = ("eWIC Voucher"); }
					receiptInfo += paddingline(strleft2, "");
				}

				receiptInfo += "\n";

				tmplStr = response.RefNum;
				if (tmplStr != "")
				{
					string strLeft = ("Transaction #:");
					receiptInfo += paddingline(strLeft, tmplStr);
				}

				tmplStr = findXMl("ECRRefNum");
				if (tmplStr != "")
				{
					string strLeft = ("ECR Ref. #:");
					receiptInfo += paddingline(strLeft, tmplStr);
				}

				if (response.CardType != "")
				{
					string strLeft = ("Card Type:");
					string strRight = response.CardType;
					receiptInfo += paddingline(strLeft, strRight);
				}

				string strLeft2 = ("Account:");
				string strRight2 = response.BogusAccountNum;
				receiptInfo += paddingline(strLeft2, strRight2);

				strLeft2 = ("Entry:");
				tmplStr = findXMl("PLEntryMode");

				// PLEntryMode picks the entry label; keyed entries are split by PLCardPresent and
				// contactless ones by whether a TC is present. An unlisted mode leaves strRight2
				// holding the account number from the line above.
				if (tmplStr == ("0"))
				{
					if (findXMl("PLCardPresent") == "1") { strRight2 = ("Keyed CNP"); } else { strRight2 = ("Keyed CP"); }
				}
				else if (tmplStr == ("1")) { strRight2 = ("Swiped MSD"); }
				else if (tmplStr == ("2"))
				{
					if (findXMl("TC") != "") { strRight2 = ("Contactless Chip"); } else { strRight2 = ("Contactless MSD"); }
				}
				else if (tmplStr == ("3")) { strRight2 = ("Scanner"); }
				else if (tmplStr == ("4")) { strRight2 = ("Contact Chip"); }
				else if (tmplStr == ("5")) { strRight2 = ("FALLBACK-Swiped"); }

				receiptInfo += paddingline(strLeft2, strRight2);

				// Tip, cash back and merchant fee are subtracted from the approved cents, and the
				// breakdown prints only when the result is below the approved amount. Example:
				// approved 1500 with a tip of 200 prints Amount USD $13.00 and Tip Amt USD $2.00.
				if (response.ResultCode == ("000000"))
				{
					tmplStr = findXMl("TipAmount");
					int TipAmount = 0;
					if (tmplStr != "" && tmplStr != ("0")) { TipAmount = Convert.ToInt32(tmplStr); }

					tmplStr = findXMl("CashBackAmout");
					int CashBack = 0;
					if (tmplStr != "" && tmplStr != ("0")) { CashBack = Convert.ToInt32(tmplStr); }

					tmplStr = findXMl("MerchantFee");
					int MerchantFee = 0;
					if (tmplStr != "" && tmplStr != ("0")) { MerchantFee = Convert.ToInt32(tmplStr); }

					int ApprovedAmount = Convert.ToInt32(response.ApprovedAmount);
					int ActualAmount = ApprovedAmount - TipAmount - CashBack - MerchantFee;

					if (ActualAmount < ApprovedAmount)
					{
						string strLeft = ("Amount:");
						amount = commaAmount(Convert.ToString(ActualAmount));
						receiptInfo += paddingline(strLeft, amount);
						if (TipAmount > 0)
						{
							strLeft = ("Tip Amt:");
							amount = commaAmount(Convert.ToString(TipAmount));
							receiptInfo += paddingline(strLeft, amount);
						}
						if (CashBack > 0)
						{
							strLeft = ("CashBack:");
							amount = commaAmount(Convert.ToString(CashBack));
							receiptInfo += paddingline(strLeft, amount);
						}
						if (MerchantFee > 0)
						{
							if (tenderType.ToString() == ("CREDIT"))
							{
								strLeft = ("Surcharge Fee:");
							}
							else
							{
								strLeft = ("Merchant Fee:");
							}
							amount = commaAmount(Convert.ToString(MerchantFee));
							receiptInfo += paddingline(strLeft, amount);
						}
					}

					tmplStr = findXMl("TaxAmount");
					if (tmplStr != "" && tmplStr != "0")
					{
						string strLeft = ("Tax Amt:");
						string strRight = commaAmount(tmplStr);
						receiptInfo += paddingline(strLeft, strRight);
					}

					// The total line says Amount: for Global Style or when nothing remains after
					// the deductions, and Total: otherwise; its value is the approved cents shown
					// as dollars, as commaAmount does.
					tmplStr = response.ApprovedAmount;
					if (tmplStr != "")
					{
						if (ActualAmount > 0)
						{
							if (Style == "Global Style")
							{
								strLeft2 = ("Amount:");
							}
							else
							{
								strLeft2 = ("Total:");
							}
						}
						else
						{
							strLeft2 = ("Amount:");
						}

						nLength = tmplStr.Length;
						if (nLength >= 3)
						{
							strRight2 = "USD $" + tmplStr.Substring(0, nLength - 2) + "." + tmplStr.Substring(nLength - 2, 2);
						}
						else if (nLength == 2)
						{
							strRight2 = "USD $0." + tmplStr;
						}
						else if (nLength == 1)
						{
							strRight2 = "USD $0.0" + tmplStr;
						}

						receiptInfo += paddingline(strLeft2, strRight2);

						receiptInfo += "\n";
					}

					tmplStr = response.RemainingBalance;
					if (tmplStr != "" && tmplStr != ("0"))
					{
						if (tenderType.ToString() == ("EBT"))
						{
							strLeft2 = ("Cash Benefit Balance:");
							string strRight = commaAmount(tmplStr);
							receiptInfo += paddingline(strLeft2, strRight);
						}
						else
						{
							strLeft2 = ("Balance:");
							string strRight = commaAmount(tmplStr);
							receiptInfo += paddingline(strLeft2, strRight);
						}
					}

					tmplStr = response.ExtraBalance;
					if (tmplStr != "" && tmplStr != ("0"))
					{
						if (tenderType.ToString() == ("EBT"))
						{
							strLeft2 = ("Food Stamp Balance:");
							string strRight = commaAmount(tmplStr);
							receiptInfo += paddingline(strLeft2, strRight);
						}
						else
						{
							strLeft2 = ("Balance:");
							string strRight = commaAmount(tmplStr);
							receiptInfo += paddingline(strLeft2, strRight);
						}
					}

					tmplStr = findXMl("MOTOECommerceOrderNum");
					if (tmplStr != "")
					{
						string strLeft = ("Order Number");
						receiptInfo += paddingline(strLeft, tmplStr);
					}

					tmplStr = response.HostCode;
					if (tmplStr != "")
					{
						string strLeft = ("Ref. Number:");
						receiptInfo += paddingline(strLeft, tmplStr);
					}

					tmplStr = findXMl("ValCode");
					if (tmplStr != "")
					{
						string strLeft = ("ValCode:");
						receiptInfo += paddingline(strLeft, tmplStr);
					}

					tmplStr = findXMl("BatchNum");
					if (tmplStr != "")
					{
						string strLeft = ("Batch No:");
						receiptInfo += paddingline(strLeft, tmplStr);
					}

					tmplStr = response.AuthCode;
					if (tmplStr != "")
					{
						string strLeft = ("Auth Code:");
						receiptInfo += paddingline(strLeft, tmplStr);
					}

					tmplStr = findXMl("VoucherNum");
					if (tmplStr != "")
					{
						string strLeft = ("Voucher Num:");
						receiptInfo += paddingline(strLeft, tmplStr);
					}

					tmplStr = response.Message;
					if (tmplStr != "")
					{
						string strLeft = ("Response:");
						receiptInfo += paddingline(strLeft, tmplStr);
						receiptInfo += "\n";
					}

					tmplStr = findXMl("HRef");
					if (tmplStr != "")
					{
						string strLeft = ("Transaction ID:");
						receiptInfo += paddingline(strLeft, tmplStr);
						receiptInfo += "\n";
					}

					if (Style == "Global Style")
					{
						string strLeft = ("Description:");
						string strRight = "________________";
						receiptInfo += paddingline(strLeft, strRight);
						receiptInfo += "\n";
					}

					// Mode is Issuer whenever an auth code exists; without one, the ARC values Y1,
					// Y3, Z1 and Z3 print Card and all others print Issuer.
					tmplStr = findXMl("ARC");
					if (tmplStr != "")
					{
						string strLeft = ("Mode:");
						if (response.AuthCode != "")
						{
							tmplStr = ("Issuer");
						}

						else if (tmplStr == ("Y1") || tmplStr == ("Y3") || tmplStr == ("Z1") || tmplStr == ("Z3"))
						{
							tmplStr = ("Card");
						}
						else
						{
							tmplStr = ("Issuer");
						}
						receiptInfo += paddingline(strLeft, tmplStr);
					}

					tmplStr = findXMl("TC");
					if (tmplStr != "")
					{
						string strLeft = ("TC:");
						receiptInfo += paddingline(strLeft, tmplStr);
					}

					tmplStr = findXMl("TVR");
					if (tmplStr != "")
					{
						string strLeft = ("TVR:");
						receiptInfo += paddingline(strLeft, tmplStr);

						// Bit 3 of the third TVR byte sets pinRequired, which later chooses the
						// PIN ByPassed line and the signature block; for "0000080000" the third
						// byte is 0x08, so the bit is set.
						if (0 != (dsp2hex(tmplStr)[2] & (1 << 3)))
						{
							pinRequired = 1;
						}
					}

					tmplStr = findXMl("AID");
					if (tmplStr != "")
					{
						string strLeft = ("AID:");
						receiptInfo += paddingline(strLeft, tmplStr);
					}

					tmplStr = findXMl("TSI");
					if (tmplStr != "")
					{
						string strLeft = ("TSI:");
						receiptInfo += paddingline(strLeft, tmplStr);
					}

					tmplStr = findXMl("ATC");
					if (tmplStr != "")
					{
						string strLeft = ("ATC:");
						receiptInfo += paddingline(strLeft, tmplStr);
					}

					tmplStr = findXMl("APPLAB");
					if (tmplStr != "")
					{
						string strLeft = ("APPLAB:");
						receiptInfo += paddingline(strLeft, tmplStr);
					}

					tmplStr = findXMl("APPPN");
					if (tmplStr != "")
					{
						string strLeft = ("APPPN:");
						receiptInfo += paddingline(strLeft, tmplStr);
					}

					tmplStr = findXMl("ARC");
					if (tmplStr != "")
					{
						string strLeft = ("ARC:");
						receiptInfo += paddingline(strLeft, tmplStr);
					}

					tmplStr = findXMl("IAD");
					if (tmplStr != "")
					{
						string strLeft = ("IAD:");
						receiptInfo += paddingline(strLeft, tmplStr);
					}

					tmplStr = findXMl("CID");
					if (tmplStr != "")
					{
						string strLeft = ("CID:");
						receiptInfo += paddingline(strLeft, tmplStr);
					}

					tmplStr = findXMl("SN");
					if (tmplStr != "")
					{
						string strLeft = ("SN:");
						receiptInfo += paddingline(strLeft, tmplStr);
					}

					receiptInfo += "\n";

					// Signature and PIN lines print only on the first copy. CVM 1 to 5 prints PIN
					// Verified, and otherwise a required PIN prints PIN ByPassed; CVM 3, 5 or 6
					// adds the agreement text and signature line, and a required PIN alone adds
					// just the signature line. Without a CVM tag, every first copy gets a
					// signature line, with the agreement text for CREDIT.
					tmplStr = findXMl("CVM");
					if (j == 0)
					{
						if (tmplStr != "")
						{
							if (tmplStr == ("1") || tmplStr == ("2") || tmplStr == ("3") || tmplStr == ("4") || tmplStr == ("5"))
							{
								receiptInfo += paddingCenter("PIN Verified");
								receiptInfo += "\n";
							}
							else if (pinRequired == 1)
							{
								receiptInfo += paddingCenter("PIN ByPassed");
								receiptInfo += "\n";
							}

							if (tmplStr == ("3") || tmplStr == ("5") || tmplStr == ("6"))
							{
								receiptInfo += "   I AGREE TO PAY ABOVE TOTAL \n";
								receiptInfo += "AMOUNT ACCORDING TO CARD ISSUER\n";
								receiptInfo += " AGREEMENT (MERCHANT AGREEMENT\n";
								receiptInfo += "     IF CREDIT VOUCHER)\n";
								receiptInfo += "\n";
								receiptInfo += "X..............................\n";
								receiptInfo += "            SIGNATURE          \n";
								receiptInfo += "\n";
							}
							else if (pinRequired == 1)
							{
								receiptInfo += "\n";
								receiptInfo += "X..............................\n";
								receiptInfo += "            SIGNATURE          \n";
								receiptInfo += "\n";
							}
						}
						else
						{
							if (tenderType.ToString() == ("CREDIT"))
							{
								receiptInfo += "   I AGREE TO PAY ABOVE TOTAL \n";
								receiptInfo += "AMOUNT ACCORDING TO CARD ISSUER\n";
								receiptInfo += " AGREEMENT (MERCHANT AGREEMENT\n";
								receiptInfo += "     IF CREDIT VOUCHER)\n";
							}
							receiptInfo += "\n";
							receiptInfo += "X..............................\n";
							receiptInfo += "            SIGNATURE          \n";
							receiptInfo += "\n";
						}
					}
					else if (Style == "Global Style")
					{
						// On the second Global Style copy, the retention note replaces the
						// signature lines.
						receiptInfo += paddingCenter("Retain this copy  for statement");
						receiptInfo += paddingCenter("validatation");
					}
				}
				else if (response.ResultCode != ("000000"))
				{
					if (m_transAmount != "")
					{
						string strLeft;
						if (Style == "Global Style")
						{
							strLeft = ("Amount:");
						}
						else
						{
							strLeft = ("Total:");
						}
						nLength = m_transAmount.Length;
						if (nLength >= 3)
						{
							posApprovedAmount = ("USD $") + m_transAmount.Substring(0, nLength - 2) + ("." + m_transAmount.Substring(nLength - 2, 2));
						}
						else if (nLength == 2)
						{
							posApprovedAmount = ("USD $0.") + m_transAmount;
						}
						else if (nLength == 1)
						{
							posApprovedAmount = ("USD $0.0") + m_transAmount;
						}
						receiptInfo += paddingline(strLeft, posApprovedAmount);
						receiptInfo += ("\n");
					}
					tmplStr = findXMl("ARC");
					if (tmplStr != "")
					{
						string strLeft = ("Mode:");
						if (tmplStr == ("Y1") || tmplStr == ("Y3") || tmplStr == ("Z1") || tmplStr == ("Z3"))
						{
							tmplStr = ("Card");
						}
						else
						{
							tmplStr = ("Issuer");
						}
						receiptInfo += paddingline(strLeft, tmplStr);
					}
					tmplStr = findXMl("TC");
					if (tmplStr != "")
					{
						string strLeft = ("TC:");
						receiptInfo += paddingline(strLeft, tmplStr);
					}
					tmplStr = findXMl("TVR");
					if (tmplStr != "")
					{
						string strLeft = ("TVR:");
						receiptInfo += paddingline(strLeft, tmplStr);

						// 1 << 3 : is 'PIN required'
						if (0 != (dsp2hex(tmplStr)[2] & (1 << 3)))
						{
							pinRequired = 1;
						}
					}
					tmplStr = findXMl("AID");
					if (tmplStr != "")
					{
						string strLeft = ("AID:");
						receiptInfo += paddingline(strLeft, tmplStr);
					}
					tmplStr = findXMl("TSI");
					if (tmplStr != "")
					{
						string strLeft = ("TSI:");
						receiptInfo += paddingline(strLeft, tmplStr);
					}
					tmplStr = findXMl("ATC");
					if (tmplStr != "")
					{
						string strLeft = ("ATC:");
						receiptInfo += paddingline(strLeft, tmplStr);
					}
					tmplStr = findXMl("APPLAB");
					if (tmplStr != "")
					{
						string strLeft = ("APPLAB:");
						receiptInfo += paddingline(strLeft, tmplStr);
					}
					tmplStr = findXMl("APPPN");
					if (tmplStr != "")
					{
						string strLeft = ("APPPN:");
						receiptInfo += paddingline(strLeft, tmplStr);
					}
					tmplStr = findXMl("ARC");
					if (tmplStr != "")
					{
						string strLeft = ("ARC:");
						receiptInfo += paddingline(strLeft, tmplStr);
					}
					tmplStr = findXMl("IAD");
					if (tmplStr != "")
					{
						string strLeft = ("IAD:");
						receiptInfo += paddingline(strLeft, tmplStr);
					}
					tmplStr = findXMl("CID");
					if (tmplStr != "")
					{
						string strLeft = ("CID:");
						receiptInfo += paddingline(strLeft, tmplStr);
					}
					tmplStr = findXMl("AC");
					if (tmplStr != "")
					{
						string strLeft = ("AC");
						receiptInfo += paddingline(strLeft, tmplStr);
					}
					tmplStr = findXMl("AIP");
					if (tmplStr != "")
					{
						string strLeft = ("AIP");
						receiptInfo += paddingline(strLeft, tmplStr);
					}
					tmplStr = findXMl("AVN");
					if (tmplStr != "")
					{
						string strLeft = ("AVN");
						receiptInfo += paddingline(strLeft, tmplStr);
					}
					tmplStr = findXMl("IAUTHD");
					if (tmplStr != "")
					{
						string strLeft = ("IAUTHD");
						receiptInfo += paddingline(strLeft, tmplStr);
					}
					tmplStr = findXMl("CDOL2");
					if (tmplStr != "")
					{
						string strLeft = ("CDOL2");
						receiptInfo += paddingline(strLeft, tmplStr);
					}
					tmplStr = findXMl("HRED");
					if (tmplStr != "")
					{
						string strLeft = ("HRED");
						receiptInfo += paddingline(strLeft, tmplStr);
					}
					receiptInfo += "\n";
					receiptInfo += "///////////////////////////////\n";
					// The terminal's Message is printed when present, and ResultTxt otherwise.
					tmplStr = response.Message;
					if (tmplStr != "")
					{
						receiptInfo += paddingCenter(tmplStr);
					}
					else
					{
						tmplStr = response.ResultTxt;
						receiptInfo += paddingCenter(tmplStr);
					}
					receiptInfo += "///////////////////////////////\n";
				}

				tmplStr = m_setting.ReceiptTrailer1();
				if (tmplStr != "") { receiptInfo += paddingCenter(tmplStr); }

				tmplStr = m_setting.ReceiptTrailer2();
				if (tmplStr != "") { receiptInfo += paddingCenter(tmplStr); }

				tmplStr = m_setting.ReceiptTrailer3();
				if (tmplStr != "") { receiptInfo += paddingCenter(tmplStr); }

				tmplStr = m_setting.ReceiptTrailer4();
				if (tmplStr != "") { receiptInfo += paddingCenter(tmplStr); }

				tmplStr = m_setting.ReceiptTrailer5();
				if (tmplStr != "") { receiptInfo += paddingCenter(tmplStr); }

				// The first pass is labelled MERCHANT COPY and the second CUSTOMER COPY.
				if (j == 0)
				{
					receiptInfo += "\n";
					receiptInfo += paddingCenter("MERCHANT COPY");
					receiptInfo += "\n\n";
				}
				else
				{
					receiptInfo += "\n";
					receiptInfo += paddingCenter("CUSTOMER COPY");
					receiptInfo += "\n\n";
				}
			}

			// The new receipt text replaces any earlier ReceiptInfo on the card.
			m_creditCard.ReceiptInfo = receiptInfo;

			Log(Environment.NewLine + m_creditCard.ReceiptInfo);

			return;
		}


		void SendMessage(string json)
		{
			SendMessage(json, false);
		}

		/// <summary>
		/// Posts JSON to the ACH gateway and leaves the reply body in Response_Xml, logging a copy
		/// with the registration key masked. JSON that ValidateJSON rejects sets Error and returns
		/// without sending; any exception empties Response_Xml, so the caller's parse fails into
		/// its own catch. IsCreateWallet swaps the SendTran path segment for RecurrProfFromTran.
		/// </summary>
		void SendMessage(string json, bool IsCreateWallet)
		{
			string jsonToLog = json;

			if (json != null && !string.IsNullOrEmpty(Required_RegistrationKeyTransactionExpress))
			{
				jsonToLog = json.Replace(Required_RegistrationKeyTransactionExpress, "********");
			}

			Log(Environment.NewLine + jsonToLog);

			try
			{
				SetSecurity();

				if (!ValidateJSON(json))
				{
					m_Response = ResponseType.Error;
					m_sResponseText = "Error: The JSON is not formatted correctly.";
					UnsetSecurity();
					return;
				}

				string Url = string.Empty;

				if (IsDebug)
				{
					Url = GatewayUrl("Elterel.TransactionExpressUrl", "https://cert.web.transaction.transactionexpress.com/TransFirst.Transaction.Web/api/SendTran");
				}
				else
				{
					Url = GatewayUrl("Elterel.TransactionExpressUrl", "https://transaction.web.transactionexpress.com/TransFirst.Transaction.Web/api/SendTran");
				}

				if (IsCreateWallet)
				{
					Url = Url.Replace("SendTran", "RecurrProfFromTran");
				}
			
				Log(Url);

				var httpWebRequest = (HttpWebRequest)WebRequest.Create(Url);
				httpWebRequest.ContentType = "application/json";
				httpWebRequest.Method = "POST";
				httpWebRequest.Accept = "application/json";

				using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
				{
					streamWriter.Write(json);
					streamWriter.Flush();
					streamWriter.Close();
				}

				var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();

				using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
				{
					var result = streamReader.ReadToEnd();
					Response_Xml = result.ToString();
                    Log(result.ToString());
                }

				UnsetSecurity();
			}
			catch (Exception ex)
			{
				Log(ex.ToString());
				Response_Xml = string.Empty;
				UnsetSecurity();
			}
		}

		/// <summary>
		/// Creates the generated service client and a transport-secured WSHttpBinding with maximum
		/// message sizes and unlimited timeouts, all as locals. Where a setting is assigned twice,
		/// such as UseDefaultWebProxy and ProxyCredentialType, the later value is the one kept;
		/// exceptions are only logged.
		/// </summary>
		void GetClient()
		{
			try
			{
				MerchantWebServicesPortTypeClient MerchantWebServicesPortTypeClient = new MerchantWebServicesPortTypeClient();
				WSHttpBinding newWSHttpBinding = new WSHttpBinding(System.ServiceModel.SecurityMode.Transport);
				newWSHttpBinding.Security.Mode = System.ServiceModel.SecurityMode.Transport;
				newWSHttpBinding.Security.Transport.ProxyCredentialType = System.ServiceModel.HttpProxyCredentialType.Basic;
				newWSHttpBinding.UseDefaultWebProxy = false;
				newWSHttpBinding.Name = ("WSHttpBinding_RestGW");
				newWSHttpBinding.MaxBufferPoolSize = 2147483647;
				newWSHttpBinding.MaxReceivedMessageSize = 2147483647;
				newWSHttpBinding.MessageEncoding = WSMessageEncoding.Text;
				newWSHttpBinding.TextEncoding = Encoding.Unicode;
				newWSHttpBinding.UseDefaultWebProxy = true;
				newWSHttpBinding.Security.Mode = SecurityMode.Transport;
				newWSHttpBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
				newWSHttpBinding.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None;
				newWSHttpBinding.Security.Transport.Realm = "";
				newWSHttpBinding.Security.Message.ClientCredentialType = MessageCredentialType.UserName;
				newWSHttpBinding.ReaderQuotas.MaxArrayLength = 2147483647;
				newWSHttpBinding.ReaderQuotas.MaxBytesPerRead = 4096;
				newWSHttpBinding.ReaderQuotas.MaxDepth = 32;
				newWSHttpBinding.ReaderQuotas.MaxNameTableCharCount = 2147483647;
				newWSHttpBinding.ReaderQuotas.MaxStringContentLength = 2147483647;
				newWSHttpBinding.OpenTimeout = TimeSpan.MaxValue;
				newWSHttpBinding.CloseTimeout = TimeSpan.MaxValue;
				newWSHttpBinding.ReceiveTimeout = TimeSpan.MaxValue;
				newWSHttpBinding.SendTimeout = TimeSpan.MaxValue;
				EndpointAddress endpointAddress = new EndpointAddress("");
			}
			catch(Exception ex)
			{
				Log(ex.ToString());
			}
		}
	}




}
