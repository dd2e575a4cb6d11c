/*
 * Integration tests that drive each payment processor class against one GatewayHost, which
 * GatewayFixture starts once for the whole test class and which answers both the gateway requests
 * and the card terminal at Device. Each test gets its processors from Processor, which takes the
 * engine's object from ProcessorBase.ProcessorByType and gives it a fresh order id from a shared
 * counter. Results are read back from fields such as m_Response, m_sResponseText and m_creditCard.
 * The host is shared, so the constructor resets its terminal card data before every test.
 * FailNextWith is used up by one request, and the tests put TerminalStatus and TdReplyAtOnce back
 * after the call that needs them.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using GatewayStandIn;
using Velsatro.Financial.Processing;
using Xunit;

namespace StorageCommander.Tests
{
    // Starts the gateway stand-in where the test configuration points 008's gateways (app.config)
    // and the terminals at Device, as the front desk sets DeviceIpAddress.
    public class GatewayFixture : IDisposable
    {
        /// <summary>
        /// This is the terminal address the processors get through DeviceIpAddress, and the host
        /// answers there as the terminal.
        /// </summary>
        public const string Device = "127.0.0.8";
        public readonly GatewayHost Host;

        /// <summary>
        /// Starts the host on port 48008 and the Device address, retrying through Ports.WhenFree
        /// while another run holds the ports. If Start throws, the partly started host is disposed
        /// before the exception goes on, so nothing is left open when the next try builds a new
        /// one.
        /// </summary>
        public GatewayFixture()
        {
            Host = Ports.WhenFree(() =>
            {
                var host = new GatewayHost(48008, Device);
                try { host.Start(); } catch (Exception) { host.Dispose(); throw; }
                return host;
            });
        }

        public void Dispose() => Host.Dispose();
    }

    // The stand-ins listen at fixed ports (the test configuration's and the terminals'); another test run
    // on this machine may hold them, so a fixture waits for it to end.
    internal static class Ports
    {
        /// <summary>
        /// Calls start until it succeeds, sleeping one second after each Win32Exception. After 300
        /// failed tries the filter no longer matches, so the next failure reaches the caller,
        /// roughly five minutes in. Any other exception type is never caught and ends the wait at
        /// once.
        /// </summary>
        public static T WhenFree<T>(Func<T> start)
        {
            for (int waited = 0; ; waited++)
            {
                try { return start(); }
                catch (Win32Exception) when (waited < 300) { Thread.Sleep(1000); }
            }
        }
    }

    public class PaymentJobsTests : IClassFixture<GatewayFixture>
    {
        private const string Mastercard = "5454545454545454";
        /// <summary>
        /// This counter is static and raised with Interlocked, so every processor made in the run
        /// gets its own order id even if calls come from several threads.
        /// </summary>
        private static int order = 7000;
        private readonly GatewayHost host;

        /// <summary>
        /// xUnit builds a new instance for each test, so these terminal values are reset before
        /// every test, even after a test changed TerminalCard. The fixture's host itself is shared
        /// by all tests in the class.
        /// </summary>
        public PaymentJobsTests(GatewayFixture fixture)
        {
            host = fixture.Host;
            host.TerminalCard = "4111111111111111";
            host.TerminalName = "DOE/PAT";
            host.TerminalExpiry = "1230";
            host.CardStreet = "1 Main St";
            host.CardZip = "12345";
            host.CardCvv = "123";
        }

        /// <summary>
        /// The cast throws InvalidCastException if the engine maps to a class other than T. Each
        /// call takes the next order id.
        /// </summary>
        private static T Processor<T>(ChargeEngine engine, decimal amount) where T : ProcessorBase
        {
            var p = (T)ProcessorBase.ProcessorByType(engine);
            p.OrderId = Interlocked.Increment(ref order);
            p.Amount = amount;
            return p;
        }

        /// <summary>
        /// Fills in the card as if typed by hand. The street, zip, CVV and expiry equal the host's
        /// CardStreet, CardZip, CardCvv and TerminalExpiry, so address and CVV checks can match.
        /// Passing an empty number leaves only a token to charge.
        /// </summary>
        private static void Keyed(CreditCard card, string number)
        {
            card.Account = number;
            card.ExpDate = "1230";
            card.Name = "Pat Doe";
            card.Address = "1 Main St";
            card.Zip = "12345";
            card.CVV2 = "123";
        }

        /// <summary>
        /// Runs action under the named culture and puts the old culture back even if action throws.
        /// This lets tests check that amounts never go out with a decimal comma.
        /// </summary>
        private static void WithCulture(string name, Action action)
        {
            CultureInfo saved = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo(name);
            try { action(); }
            finally { Thread.CurrentThread.CurrentCulture = saved; }
        }

        // ---- Cayan ----

        private static Cayan NewCayan(decimal amount, bool device)
        {
            // When device is false, DeviceIpAddress stays null; the keyed and vault tests use that
            // because they have no terminal step.
            Cayan cayan = Processor<Cayan>(ChargeEngine.Cayan, amount);
            cayan.SetAuthenticationData("Acme", "SITE1", "KEY1");
            cayan.ClerkId = "7";
            cayan.FacilityNameDisplayedToCustomer = "Acme Storage";
            cayan.DeviceIpAddress = device ? GatewayFixture.Device : null;
            return cayan;
        }

        [Fact]
        public void CayanSaleOnTheTerminalGoesThroughATransportKey()
        {
            Cayan cayan = NewCayan(25.00M, true);
            // The card comes from the terminal, which is the host's TerminalCard from the
            // constructor, so the last four are 1111 without any card data set here.
            cayan.SendSaleRequest();

            Assert.Equal(ResponseType.Approved, cayan.m_Response);
            Assert.StartsWith("AU", cayan.m_sApprovalCode);
            Assert.Equal("1111", cayan.m_creditCard.LastFour);
            Assert.Contains("Approval Code: " + cayan.m_sApprovalCode, cayan.m_creditCard.ReceiptInfo);
        }

        [Fact]
        public void CayanKeyedAuthThenVaultSaleThenVoidWithoutADevice()
        {
            // A zero-amount auth of a keyed card gives a PayerIdentifier that the next sale
            // charges instead of card data. The card type is taken from the reply.
            Cayan auth = NewCayan(0M, false);
            Keyed(auth.m_creditCard, Mastercard);
            auth.AuthOnlyRequest();
            Assert.Equal(ResponseType.Approved, auth.m_Response);
            Assert.Equal(CardType.MasterCard, auth.m_creditCard.CardTypeFromDevice);

            Cayan sale = NewCayan(40.00M, false);
            sale.PayerIdentifier = auth.PayerIdentifier;
            // Only the street matches the host's CardStreet and the zip does not, so the AVS
            // result is MatchAddr rather than a full match.
            sale.m_creditCard.Address = "1 Main St";
            sale.m_creditCard.Zip = "99999";
            sale.SendSaleRequest();
            Assert.Equal(ResponseType.Approved, sale.m_Response);
            Assert.Equal(40.00M, sale.Amount);
            Assert.Equal(AvsResultType.MatchAddr, sale.m_AvsResult);

            // The void is a separate object given only the sale's OrderId and PayerIdentifier. A
            // second void of the same order must come back as Error, so the host has to remember
            // orders it already voided.
            Cayan cancel = NewCayan(0M, false);
            cancel.OrderId = sale.OrderId;
            cancel.PayerIdentifier = sale.PayerIdentifier;
            cancel.VoidTransactionRequest();
            Assert.Equal(ResponseType.Approved, cancel.m_Response);
            cancel.VoidTransactionRequest();
            Assert.Equal(ResponseType.Error, cancel.m_Response);
        }

        [Fact]
        public void CayanStatusCheckReadsOnlyAnOnlineTerminalAsOnline()
        {
            Cayan cayan = NewCayan(0M, true);
            cayan.SendStatusCheck();
            Assert.Equal(Cayan.Enum_ResponseStatusCheck.Online, cayan.ResponseStatusCheck);

            // Any status other than online reads as NotReady. The finally block restores ONLINE
            // because the host is shared by the class and the constructor does not reset
            // TerminalStatus.
            host.TerminalStatus = "OFFLINE";
            try { cayan.SendStatusCheck(); }
            finally { host.TerminalStatus = "ONLINE"; }
            Assert.Equal(Cayan.Enum_ResponseStatusCheck.NotReady, cayan.ResponseStatusCheck);
        }

        [Fact]
        public void CayanLineItemReachesTheDisplayWhole()
        {
            Cayan cayan = NewCayan(0M, true);
            // The order is started on the display before any item is added.
            cayan.SendLineItemStartOrderRequest();
            Assert.Equal(Cayan.LineItem.Enum_Response.Success, cayan.ResponseLineItem);

            // Under fr-CA, 12.50 would be written as 12,50. The host's reply text repeats the item
            // it received, so the assert below shows both that the amount went out with a point
            // and that the ampersand in the description did not split the request.
            WithCulture("fr-CA", () => cayan.SendLineItemAddItem(
                new Cayan.LineItem.Add.Request.Required { Description = "Lock & Key", Quantity = 1, Amount = 12.50M, TaxAmount = 1.25M, OrderTotal = 13.75M, OrderTax = 1.25M },
                new Cayan.LineItem.Add.Request.Optional()));

            Assert.Equal(Cayan.LineItem.Enum_Response.Success, cayan.ResponseLineItem);
            Assert.Equal("Added Lock & Key x1 @ 12.50", cayan.m_sResponseText);
        }

        // ---- TD (Bambora) ----

        private static TD NewTd(decimal amount)
        {
            TD td = Processor<TD>(ChargeEngine.TDBank, amount);
            // SetCredentials takes a merchant number and four passcodes. The ACH test below leaves
            // the fourth one blank.
            td.SetCredentials(300200578, "PAYKEY", "PROFKEY", "BATCHKEY", "REPKEY", 0);
            return td;
        }

        /// <summary>
        /// Makes a profile from a keyed card and returns the id that later sales use as
        /// PayerIdentifier. It asserts approval so that a failed profile stops the test here, not
        /// at the sale.
        /// </summary>
        private static string TdProfile(string card)
        {
            TD td = NewTd(0M);
            Keyed(td.m_creditCard, card);
            td.GenerateToken();
            Assert.Equal(ResponseType.Approved, td.m_Response);
            return td.PayerIdentifier;
        }

        [Fact]
        public void TdSaleWithAProfileThenVoid()
        {
            TD sale = NewTd(30.00M);
            sale.PayerIdentifier = TdProfile(Mastercard);
            TD info = NewTd(0M);
            // A separate object reads the profile back, and the stored number is masked to its
            // last four digits.
            info.GetTokenInfo(sale.PayerIdentifier);
            Assert.Contains("XXXXXXXXXXXX5454", info.Response_Json);
            sale.m_creditCard.Name = "Pat Doe";
            sale.SendSaleRequest();
            Assert.Equal(ResponseType.Approved, sale.m_Response);
            Assert.Equal("5454", sale.m_creditCard.LastFour);

            // The void needs only the sale's TransId.
            TD cancel = NewTd(30.00M);
            cancel.TransId = sale.TransId;
            cancel.VoidTransactionRequest();
            Assert.Equal(ResponseType.Approved, cancel.m_Response);
            Assert.Equal("Voided", cancel.m_sResponseText);
        }

        [Fact]
        public void TdSaleDeclinedOrFailedAtTheGateway()
        {
            TD declined = NewTd(30.00M);
            // The host declines DeclinedCard. Making its profile still succeeds, and the decline
            // shows up only on the sale, with the text DECLINE.
            declined.PayerIdentifier = TdProfile(host.DeclinedCard);
            declined.m_creditCard.Name = "Pat Doe";
            declined.SendSaleRequest();
            Assert.Equal(ResponseType.Declined, declined.m_Response);
            Assert.Equal("DECLINE", declined.m_sResponseText);

            TD failed = NewTd(30.00M);
            failed.PayerIdentifier = TdProfile(Mastercard);
            failed.m_creditCard.Name = "Pat Doe";
            // The failure is set after the profile is already made, so only the sale request gets
            // the 500. The processor reports it as Error with a message instead of throwing.
            host.FailNextWith = 500;
            failed.SendSaleRequest();
            Assert.Equal(ResponseType.Error, failed.m_Response);
            Assert.StartsWith("Error while connecting to Bambora", failed.m_sResponseText);

            TD badExpiry = NewTd(0M);
            Keyed(badExpiry.m_creditCard, Mastercard);
            // A letter in the expiry makes it invalid, and token creation reports Error.
            badExpiry.m_creditCard.ExpDate = "123O";
            badExpiry.GenerateToken();
            Assert.Equal(ResponseType.Error, badExpiry.m_Response);
        }

        [Fact]
        public void TdAchIsRefusedWithoutTheBatchFilePasscode()
        {
            TD ach = Processor<TD>(ChargeEngine.TDBank, 10.00M);
            // The fourth credential is blank, and AchRequest answers with the fixed
            // missing-credentials text.
            ach.SetCredentials(300200578, "PAYKEY", "PROFKEY", "", "REPKEY", 0);
            ach.m_checks.m_RoutingNumber = "011000015";
            ach.m_checks.m_AccountNumber = "123456789";
            ach.AchRequest();
            Assert.Equal("Credentials are missing.  Please contact technical support.", ach.m_sResponseText);
        }

        [Fact]
        public void TdSaleOnTheTerminal()
        {
            TD td = NewTd(25.00M);
            td.DeviceIpAddress = GatewayFixture.Device;
            // The terminal now presents the MasterCard number, so the card type and last four must
            // come from the terminal's reply.
            host.TerminalCard = Mastercard;
            td.SendSaleRequest();

            Assert.Equal(ResponseType.Approved, td.m_Response);
            Assert.Equal(CardType.MasterCard, td.m_creditCard.CardTypeFromDevice);
            Assert.Equal("5454", td.m_creditCard.LastFour);
            Assert.Equal(25.00M, td.Amount);
            Assert.False(string.IsNullOrEmpty(td.m_sApprovalCode));

            // A terminal that sends its acknowledgement and reply in one packet is read alike.
            host.TdReplyAtOnce = true;
            // TdReplyAtOnce is cleared right after the call, before the assert, so a failed
            // approval does not leave the shared host sending one-packet replies.
            TD once = NewTd(12.00M);
            once.DeviceIpAddress = GatewayFixture.Device;
            once.SendSaleRequest();
            host.TdReplyAtOnce = false;
            Assert.Equal(ResponseType.Approved, once.m_Response);
        }

        // ---- OpenEdge ----

        private static OpenEdge NewOpenEdge(decimal amount, string token)
        {
            // Merchant carries the account token. token is the alias to charge, or null for calls
            // that create an alias or only void.
            OpenEdge oe = Processor<OpenEdge>(ChargeEngine.OpenEdge, amount);
            oe.Merchant = "ACCOUNT-TOKEN";
            oe.PayerIdentifier = token;
            return oe;
        }

        private static string XWebAlias(string card)
        {
            OpenEdge oe = NewOpenEdge(0M, null);
            Keyed(oe.m_creditCard, card);
            // This GenerateToken takes three values where the other processors take none, and it
            // leaves the alias in PayerIdentifier.
            oe.GenerateToken("XWEB1", "TERM1", "AUTHKEY");
            Assert.Equal(ResponseType.Approved, oe.m_Response);
            return oe.PayerIdentifier;
        }

        [Fact]
        public void OpenEdgeXWebAliasThenCreditSaleThenVoid()
        {
            OpenEdge sale = NewOpenEdge(45.00M, XWebAlias(Mastercard));
            sale.SendSaleRequest();
            Assert.Equal(ResponseType.Approved, sale.m_Response);
            Assert.Equal(CardType.MasterCard, sale.m_creditCard.CardTypeFromDevice);
            // Charging the alias gives a CVV result of NotProcessed, even though the keyed card
            // that made the alias had a CVV.
            Assert.Equal(CvvResultType.NotProcessed, sale.m_CvvResponse);
            Assert.Contains("Approval Code: " + sale.m_sApprovalCode, sale.m_creditCard.ReceiptInfo);

            // This void goes by OrderId alone.
            OpenEdge cancel = NewOpenEdge(0M, null);
            cancel.OrderId = sale.OrderId;
            cancel.VoidTransactionRequest();
            Assert.Equal(ResponseType.Approved, cancel.m_Response);
        }

        [Fact]
        public void OpenEdgeAuthOnlyAndDebitSale()
        {
            string alias = XWebAlias(Mastercard);
            OpenEdge auth = NewOpenEdge(15.00M, alias);
            auth.AuthOnlyRequest();
            Assert.Equal(ResponseType.Approved, auth.m_Response);
            Assert.Contains("Trans Type: Authorization", auth.m_creditCard.ReceiptInfo);

            OpenEdge debit = NewOpenEdge(20.00M, alias);
            debit.SendDebitRequest(false);
            Assert.Equal(ResponseType.Approved, debit.m_Response);
            // Amount is still 20.00 after the reply has been read.
            Assert.Equal(20.00M, debit.Amount);
        }

        [Fact]
        public void OpenEdgeFailedPostIsAnErrorWithItsMessage()
        {
            OpenEdge alias = NewOpenEdge(0M, null);
            Keyed(alias.m_creditCard, Mastercard);
            // Each failure is used up by one request. The alias made between the two failures is
            // approved normally, so the 503 lands on the sale.
            host.FailNextWith = 500;
            alias.GenerateToken("XWEB1", "TERM1", "AUTHKEY");
            Assert.Equal(ResponseType.Error, alias.m_Response);
            Assert.Contains("500", alias.m_sResponseText);

            OpenEdge sale = NewOpenEdge(10.00M, XWebAlias(Mastercard));
            host.FailNextWith = 503;
            sale.SendSaleRequest();
            Assert.Equal(ResponseType.Error, sale.m_Response);
            Assert.Contains("503", sale.m_sResponseText);
        }

        [Fact]
        public void OpenEdgeSaleAmountSurvivesACanadianCulture()
        {
            OpenEdge sale = NewOpenEdge(12.50M, XWebAlias(Mastercard));
            // Under fr-CA the amount would be written with a comma. Approval together with an
            // unchanged Amount shows 12.50 went out and came back intact.
            WithCulture("fr-CA", () => sale.SendSaleRequest());

            Assert.Equal(ResponseType.Approved, sale.m_Response);
            Assert.Equal(12.50M, sale.Amount);
        }

        [Fact]
        public void OpenEdgeXWebAliasForACardBilledToACornerAddress()
        {
            OpenEdge oe = NewOpenEdge(0M, null);
            Keyed(oe.m_creditCard, Mastercard);
            // The ampersand in the street must not break the request; an approval with a non-empty
            // alias shows it arrived whole.
            oe.m_creditCard.Address = "Main St & 5th Ave";
            oe.GenerateToken("XWEB1", "TERM1", "AUTHKEY");
            Assert.Equal(ResponseType.Approved, oe.m_Response);
            Assert.False(string.IsNullOrEmpty(oe.PayerIdentifier));
        }

        /// <summary>
        /// Looks for name=value in a string split at each ampersand and percent-decodes the value,
        /// returning null if the name is missing. A raw &amp; inside a value would cut it short
        /// here, so the test below passes only if GetParameters encodes it.
        /// </summary>
        private static string FormValue(string form, string name)
        {
            foreach (string pair in form.Split('&'))
                if (pair.StartsWith(name + "="))
                    return Uri.UnescapeDataString(pair.Substring(name.Length + 1));
            return null;
        }

        [Fact]
        public void OpenEdgeFormKeepsAnAccountNameAndReturnUrlWhole()
        {
            OpenEdge ach = NewOpenEdge(10.00M, null);
            ach.ChargeType = OpenEdge.EnumChargeType.ACH_DEBIT;
            ach.m_checks.m_CompanyName = "Smith & Sons";
            // For ACH_DEBIT, m_CompanyName is sent as name_on_account.
            Assert.Equal("Smith & Sons", FormValue(ach.GetParameters(), "name_on_account"));

            OpenEdge sale = NewOpenEdge(10.00M, null);
            sale.ChargeType = OpenEdge.EnumChargeType.CREDIT_CARD_SALE;
            // The URL holds its own ? and & characters, which must be encoded so the whole URL
            // comes back as return_url.
            sale.UrlAfterHostedPage = "https://pay.example.com/done?site=3&unit=12";
            Assert.Equal("https://pay.example.com/done?site=3&unit=12", FormValue(sale.GetParameters(), "return_url"));
        }

        // ---- Elterel (TransIT, PAX terminal, Transaction Express) ----

        private static Elterel NewElterel(decimal amount)
        {
            Elterel el = Processor<Elterel>(ChargeEngine.ElterelPayments, amount);
            // This SetAuthenticationData takes eight values.
            el.SetAuthenticationData("887000003193", "TA5622118", "Pass1234", "88700000319301", "88700000319302", "88700000319303", "9000", "REGKEY1");
            return el;
        }

        [Fact]
        public void ElterelSaleOnThePaxTerminalThenVoid()
        {
            Elterel el = NewElterel(22.00M);
            // IsUsingDevice with a DeviceIpAddress sends the sale to the terminal at Device. The
            // account comes back masked to its first six and last four digits.
            el.IsUsingDevice = true;
            el.DeviceIpAddress = GatewayFixture.Device;
            el.SendSaleRequest();

            Assert.Equal(ResponseType.Approved, el.m_Response);
            Assert.StartsWith("AU", el.m_sApprovalCode);
            Assert.Equal("411111...1111", el.m_creditCard.Account);
            Assert.False(string.IsNullOrEmpty(el.PayerIdentifier));

            // A void asked of the terminal's object is refused, not left at the sale's approval.
            el.VoidTransactionRequest();
            // The terminal's object still holds the sale's approval, so this Error shows the void
            // result replaced it.
            Assert.Equal(ResponseType.Error, el.m_Response);

            // A fresh object carrying only the TransId performs the accepted void.
            Elterel cancel = NewElterel(0M);
            cancel.TransId = el.TransId;
            cancel.VoidTransactionRequest();
            Assert.Equal(ResponseType.Approved, cancel.m_Response);
        }

        [Fact]
        public void ElterelKeyedTokenThenSaleThenVoidOnTransIt()
        {
            Elterel token = NewElterel(0M);
            Keyed(token.m_creditCard, "4111111111111111");
            token.GenerateToken();
            Assert.Equal(ResponseType.Approved, token.m_Response);

            Elterel sale = NewElterel(33.00M);
            // The account is blank but the other keyed fields stay, so the sale is charged through
            // the token while the street and zip still match the host's, giving MatchBoth.
            Keyed(sale.m_creditCard, "");
            sale.PayerIdentifier = token.PayerIdentifier;
            sale.SendSaleRequest();
            Assert.Equal(ResponseType.Approved, sale.m_Response);
            Assert.Equal(AvsResultType.MatchBoth, sale.m_AvsResult);

            Elterel cancel = NewElterel(0M);
            cancel.TransId = sale.TransId;
            cancel.VoidTransactionRequest();
            Assert.Equal(ResponseType.Approved, cancel.m_Response);
        }

        [Fact]
        public void ElterelAchDebitThroughTransactionExpressMakesAWallet()
        {
            Elterel el = NewElterel(60.00M);
            el.m_checks.m_RoutingNumber = "011000015";
            el.m_checks.m_AccountNumber = "123456789";
            el.m_checks.m_FirstName = "Pat";
            el.m_checks.m_LastName = "Doe";
            el.m_checks.m_AddressState = "ma";
            el.m_checks.m_AddressZip = "02110";
            // The state is given in lower case and the zip starts with a zero. The reply text
            // below shows the amount written with two decimals, and a non-empty PayerIdentifier
            // shows a wallet was made.
            el.AchRequest();

            Assert.Equal(ResponseType.Approved, el.m_Response);
            Assert.Equal("[Approved] Debit of 60.00 accepted", el.m_sResponseText);
            Assert.False(string.IsNullOrEmpty(el.PayerIdentifier));
        }

        // ---- PayMoverII (PayGateway SDK) ----

        private static PayMoverII NewPayMover(decimal amount)
        {
            // ChargeEngine.PaymentsPlus must map to PayMoverII, or the cast in Processor throws.
            PayMoverII pm = Processor<PayMoverII>(ChargeEngine.PaymentsPlus, amount);
            pm.Merchant = "ACCOUNT-TOKEN";
            return pm;
        }

        [Fact]
        public void PayMoverKeyedCreditSaleThenVoid()
        {
            PayMoverII sale = NewPayMover(18.00M);
            // Manual marks the card data as typed in; with the CVV that Keyed sets, the result is
            // Match.
            sale.Manual = true;
            Keyed(sale.m_creditCard, Mastercard);
            sale.SendSaleRequest();
            Assert.Equal(ResponseType.Approved, sale.m_Response);
            Assert.Equal(CvvResultType.Match, sale.m_CvvResponse);

            PayMoverII cancel = NewPayMover(18.00M);
            cancel.OrderId = sale.OrderId;
            cancel.VoidTransactionRequest();
            Assert.Equal(ResponseType.Approved, cancel.m_Response);
        }

        [Fact]
        public void PayMoverDebitAndAch()
        {
            PayMoverII debit = NewPayMover(50.00M);
            // Track text built around the card number, plus an encrypted PIN block and a key
            // serial number. They are sent as given, and the test expects only approval.
            debit.m_debitCard.TrackII = ";" + Mastercard + "=30121010000000000000?";
            debit.m_debitCard.EncryptedPin = "1234ABCD1234ABCD";
            debit.m_debitCard.KeySerialNumber = "FFFF9876543210E00001";
            debit.SendDebitRequest(false);
            Assert.Equal(ResponseType.Approved, debit.m_Response);

            PayMoverII ach = NewPayMover(75.00M);
            ach.m_checks.m_RoutingNumber = "011000015";
            ach.m_checks.m_AccountNumber = "123456789";
            ach.m_checks.m_FirstName = "Pat";
            ach.m_checks.m_LastName = "Doe";
            ach.AchRequest();
            Assert.Equal(ResponseType.Approved, ach.m_Response);
        }

        // ---- StorageCommanderPay (SC Pay) ----

        private static StorageCommanderPay NewScPay(decimal amount)
        {
            StorageCommanderPay pay = Processor<StorageCommanderPay>(ChargeEngine.StorageCommanderPay, amount);
            // The one helper serves both terminal token requests and token sales, and a test turns
            // IsUsingDevice off when it charges a token.
            pay.LanguagePreferenceMerchant = "en-US";
            pay.IsUsingDevice = true;
            pay.IsManualEntryRequired = true;
            pay.SetAuthenticationData("MERCHANT-1", 42);
            pay.m_creditCard.Address = "1 Main St";
            pay.m_creditCard.Zip = "12345";
            pay.m_creditCard.Name = "Pat Doe";
            return pay;
        }

        [Fact]
        public void ScPayTokenFromTheTerminalThenTokenSale()
        {
            StorageCommanderPay token = NewScPay(0M);
            host.TerminalCard = Mastercard;
            // The token request reads the card from the terminal, which now presents the
            // MasterCard number. The later sale, with IsUsingDevice off, gets that card's last
            // four and type from the token alone.
            token.GenerateToken();
            Assert.Equal(ResponseType.Approved, token.m_Response);

            StorageCommanderPay sale = NewScPay(19.00M);
            sale.IsUsingDevice = false;
            sale.PayerIdentifier = token.PayerIdentifier;
            sale.SendSaleRequest();
            Assert.Equal(ResponseType.Approved, sale.m_Response);
            Assert.Equal("5454", sale.m_creditCard.LastFour);
            Assert.Equal(CardType.MasterCard, sale.m_creditCard.CardTypeFromDevice);
        }

        [Fact]
        public void ScPaySaleThenVoidAsTheReversalSendsIt()
        {
            StorageCommanderPay sale = NewScPay(33.00M);
            // No card is set here, so the terminal's card from the constructor is charged, which
            // gives last four 1111.
            sale.SendSaleRequest();
            Assert.Equal(ResponseType.Approved, sale.m_Response);
            Assert.Equal("1111", sale.m_creditCard.LastFour);

            // As App.VoidCreditCardTransaction sets it up: merchant only, order, processor id, amount.
            StorageCommanderPay cancel = (StorageCommanderPay)ProcessorBase.ProcessorByType(ChargeEngine.StorageCommanderPay);
            // Only the merchant is passed, and cardholderPresent is false. Amount must stay 33.00
            // after the void, and a second void of the same sale is an Error.
            cancel.SetAuthenticationData("MERCHANT-1");
            cancel.OrderId = sale.OrderId;
            cancel.TransId = sale.TransId;
            cancel.Amount = 33.00M;
            cancel.cardholderPresent = false;
            cancel.VoidTransactionRequest();
            Assert.Equal(ResponseType.Approved, cancel.m_Response);
            Assert.Equal(33.00M, cancel.Amount);
            cancel.VoidTransactionRequest();
            Assert.Equal(ResponseType.Error, cancel.m_Response);
        }

        [Fact]
        public void ScPayAchDebitsAScannedCheckThroughABankAccountToken()
        {
            // The facility's SC Pay processor as the check control sets it up for a scanned check.
            StorageCommanderPay ach = Processor<StorageCommanderPay>(ChargeEngine.StorageCommanderPay, 64.00M);
            ach.SetAuthenticationData("MERCHANT-1");
            ach.cardholderPresent = true;
            // The whole Check is replaced with the scanned values. An approval must leave both a
            // bank-account token in PayerIdentifier and a TransId.
            ach.m_checks = new Check { m_RoutingNumber = "011000015", m_AccountNumber = "123456789", m_CheckNumber = "1042", m_FirstName = "Pat", m_LastName = "Doe" };
            ach.AchRequest();

            Assert.Equal(ResponseType.Approved, ach.m_Response);
            Assert.False(string.IsNullOrEmpty(ach.PayerIdentifier));
            Assert.False(string.IsNullOrEmpty(ach.TransId));
            Assert.Equal(64.00M, ach.Amount);
        }

        // ---- First American ----

        [Fact]
        public void FirstAmericanKeyedSaleOnTheDeviceLeavesAVaultTokenThenVoid()
        {
            // The front desk's connection (MainWindow) and its keyed charge (CreditcardControl's ChargeFirstAmerican).
            Guid gateway = Guid.NewGuid();
            // This object is built with its constructor instead of ProcessorByType. Reset is
            // called after SetAuthenticationData and before the sale's fields are set, and OrderId
            // comes from the same shared counter.
            var fa = new FirstAmerican(9999);
            fa.SetAuthenticationData(gateway, "MID1", "PROC1", "TC1", "TID1", "BANK1", "ACH1");
            fa.Reset();
            fa.Amount = 31.00M;
            fa.OrderId = Interlocked.Increment(ref order);
            fa.IsUsingDevice = true;
            // IsKeyed on a device sale makes the receipt report manual card entry.
            fa.IsKeyed = true;
            fa.SendSaleRequest();
            Assert.Equal(ResponseType.Approved, fa.m_Response);
            Assert.Equal(31.00M, fa.Amount);
            Assert.Contains("Card Entry Method: Manual", fa.m_creditCard.ReceiptInfo);

            // The vault token the device's one-time token became, as a card on file is charged later.
            var onFile = Processor<FirstAmerican>(ChargeEngine.FirstAmericanBank, 0M);
            onFile.SetAuthenticationData(gateway, "MID1", "PROC1", "TC1", "TID1", "BANK1", "ACH1");
            // QueryVaultKey fills m_creditCard from the token, so the card's last four and the
            // expiry typed at the sale come back.
            onFile.QueryVaultKey(fa.PayerIdentifier);
            Assert.Equal(ResponseType.Approved, onFile.m_Response);
            Assert.Equal("1111", onFile.m_creditCard.LastFour);
            Assert.Equal("1230", onFile.m_creditCard.ExpDate);

            // The void (App.VoidCreditCardTransaction) by the processor's transaction id.
            var cancel = Processor<FirstAmerican>(ChargeEngine.FirstAmericanBank, 31.00M);
            // Every object is given the same gateway Guid. The void goes by TransId, and voiding
            // the same TransId again must give Error.
            cancel.SetAuthenticationData(gateway, "MID1", "PROC1", "TC1", "TID1", "BANK1", "ACH1");
            cancel.TransId = fa.TransId;
            cancel.VoidTransactionRequest();
            Assert.Equal(ResponseType.Approved, cancel.m_Response);
            cancel.VoidTransactionRequest();
            Assert.Equal(ResponseType.Error, cancel.m_Response);
        }
    }
}
