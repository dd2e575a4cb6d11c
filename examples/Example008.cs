using System;
using GatewayStandIn;
using Velsatro.Financial.Processing;

namespace Examples
{
    // 008: a card sale and its void on the processor named by the first argument (cayan, td,
    // openedge, elterel or paymover), against the gateway stand-in (stubs/GatewayStandIn) that
    // app.config points the gateways at. A second argument is the card number to key (a stand-in
    // declines 4000300011112220).
    static class Example008
    {
        const string Device = "127.0.0.8";

        public static int Run(string[] args)
        {
            string name = args.Length > 0 ? args[0].ToLowerInvariant() : "td";
            string card = args.Length > 1 ? args[1] : "5454545454545454";
            using (var host = new GatewayHost(48008, Device))
            {
                host.Start();
                host.TerminalCard = card;
                ProcessorBase sale, cancel;
                switch (name)
                {
                    case "cayan":
                        var cayan = (Cayan)New(ChargeEngine.Cayan, 25.00M, card);
                        cayan.SetAuthenticationData("Acme", "SITE1", "KEY1");
                        cayan.ClerkId = "7";
                        cayan.FacilityNameDisplayedToCustomer = "Acme Storage";
                        cayan.DeviceIpAddress = Device;
                        cayan.SendSaleRequest();
                        var cayanVoid = (Cayan)New(ChargeEngine.Cayan, 0M, card);
                        cayanVoid.SetAuthenticationData("Acme", "SITE1", "KEY1");
                        cayanVoid.OrderId = cayan.OrderId;
                        cayanVoid.PayerIdentifier = cayan.PayerIdentifier;
                        Print("sale", sale = cayan);
                        cayanVoid.VoidTransactionRequest();
                        cancel = cayanVoid;
                        break;
                    case "td":
                        var tdToken = (TD)New(ChargeEngine.TDBank, 0M, card);
                        tdToken.SetCredentials(300200578, "PAYKEY", "PROFKEY", "BATCHKEY", "REPKEY", 0);
                        tdToken.GenerateToken();
                        Print("token", tdToken);
                        var td = (TD)New(ChargeEngine.TDBank, 25.00M, card);
                        td.SetCredentials(300200578, "PAYKEY", "PROFKEY", "BATCHKEY", "REPKEY", 0);
                        td.PayerIdentifier = tdToken.PayerIdentifier;
                        td.SendSaleRequest();
                        Print("sale", sale = td);
                        var tdVoid = (TD)New(ChargeEngine.TDBank, td.Amount, card);
                        tdVoid.SetCredentials(300200578, "PAYKEY", "PROFKEY", "BATCHKEY", "REPKEY", 0);
                        tdVoid.TransId = td.TransId;
                        tdVoid.VoidTransactionRequest();
                        cancel = tdVoid;
                        break;
                    case "openedge":
                        var alias = (OpenEdge)New(ChargeEngine.OpenEdge, 0M, card);
                        alias.GenerateToken("XWEB1", "TERM1", "AUTHKEY");
                        Print("token", alias);
                        var oe = (OpenEdge)New(ChargeEngine.OpenEdge, 25.00M, card);
                        oe.Merchant = "ACCOUNT-TOKEN";
                        oe.PayerIdentifier = alias.PayerIdentifier;
                        oe.SendSaleRequest();
                        Print("sale", sale = oe);
                        var oeVoid = (OpenEdge)New(ChargeEngine.OpenEdge, 0M, card);
                        oeVoid.Merchant = "ACCOUNT-TOKEN";
                        oeVoid.OrderId = oe.OrderId;
                        oeVoid.VoidTransactionRequest();
                        cancel = oeVoid;
                        break;
                    case "elterel":
                        var el = (Elterel)New(ChargeEngine.ElterelPayments, 25.00M, card);
                        el.SetAuthenticationData("887000003193", "TA5622118", "Pass1234", "88700000319301", "88700000319302", "88700000319303", "9000", "REGKEY1");
                        el.SendSaleRequest();
                        Print("sale", sale = el);
                        var elVoid = (Elterel)New(ChargeEngine.ElterelPayments, 0M, card);
                        elVoid.SetAuthenticationData("887000003193", "TA5622118", "Pass1234", "88700000319301", "88700000319302", "88700000319303", "9000", "REGKEY1");
                        elVoid.TransId = el.TransId;
                        elVoid.VoidTransactionRequest();
                        cancel = elVoid;
                        break;
                    case "paymover":
                        var pm = (PayMoverII)New(ChargeEngine.PaymentsPlus, 25.00M, card);
                        pm.Merchant = "ACCOUNT-TOKEN";
                        pm.Manual = true;
                        pm.SendSaleRequest();
                        Print("sale", sale = pm);
                        var pmVoid = (PayMoverII)New(ChargeEngine.PaymentsPlus, 0M, card);
                        pmVoid.Merchant = "ACCOUNT-TOKEN";
                        pmVoid.OrderId = pm.OrderId;
                        pmVoid.VoidTransactionRequest();
                        cancel = pmVoid;
                        break;
                    default:
                        Console.Error.WriteLine("usage: Examples.exe 008 cayan|td|openedge|elterel|paymover [card number]");
                        return 2;
                }
                Print("void", cancel);
                return sale.m_Response == ResponseType.Approved && cancel.m_Response == ResponseType.Approved ? 0 : 1;
            }
        }

        static int order = (int)(DateTime.Now.Ticks % 100000) + 1;

        static ProcessorBase New(ChargeEngine engine, decimal amount, string card)
        {
            var p = (ProcessorBase)ProcessorBase.ProcessorByType(engine);
            p.OrderId = order++;
            p.Amount = amount;
            p.m_creditCard.Account = card;
            p.m_creditCard.ExpDate = "1230";
            p.m_creditCard.Name = "Pat Doe";
            p.m_creditCard.Address = "1 Main St";
            p.m_creditCard.Zip = "12345";
            p.m_creditCard.CVV2 = "123";
            return p;
        }

        static void Print(string what, ProcessorBase p)
        {
            Console.WriteLine("{0,-5} {1}: {2} [{3}] approval {4}, AVS {5}, CVV {6}, amount {7:0.00}, transaction {8}",
                what, p.GetType().Name, p.m_Response, p.m_sResponseText, p.m_sApprovalCode, p.m_AvsResult, p.m_CvvResponse, p.Amount, p.TransId);
        }
    }
}
