using System;
using GatewayStandIn;
using Velsatro.Financial.Processing;

namespace Examples
{
    // 008: a keyed card sale and its void through PayMoverII, against the gateway stand-in
    // (stubs/GatewayStandIn) that app.config points the gateway at. The first argument is the card
    // number to key (the stand-in declines 4000300011112220); the billing street, ZIP and CVV keyed
    // are the card's on file, so AVS and CVV match.
    static class Example008
    {
        public static int Run(string[] args)
        {
            string card = args.Length > 0 ? args[0] : "5454545454545454";
            using (var host = new GatewayHost(48008, "127.0.0.8"))
            {
                host.Start();
                host.CardStreet = "1 Main St";
                host.CardZip = "12345";
                host.CardCvv = "123";
                var sale = New(25.00M);
                sale.Manual = true;
                sale.m_creditCard.Account = card;
                sale.m_creditCard.ExpDate = "1230";
                sale.m_creditCard.Name = "Pat Doe";
                sale.m_creditCard.Address = "1 Main St";
                sale.m_creditCard.Zip = "12345";
                sale.m_creditCard.CVV2 = "123";
                sale.SendSaleRequest();
                Print("sale", sale);
                var cancel = New(sale.Amount);
                cancel.OrderId = sale.OrderId;
                cancel.VoidTransactionRequest();
                Print("void", cancel);
                return sale.m_Response == ResponseType.Approved && cancel.m_Response == ResponseType.Approved ? 0 : 1;
            }
        }

        static PayMoverII New(decimal amount)
        {
            var p = (PayMoverII)ProcessorBase.ProcessorByType(ChargeEngine.PaymentsPlus);
            p.OrderId = (int)(DateTime.Now.Ticks % 100000) + 1;
            p.Amount = amount;
            p.Merchant = "ACCOUNT-TOKEN";
            return p;
        }

        static void Print(string what, ProcessorBase p)
        {
            Console.WriteLine("{0,-5} {1}: {2} [{3}] approval {4}, AVS {5}, CVV {6}, amount {7:0.00}, transaction {8}",
                what, p.GetType().Name, p.m_Response, p.m_sResponseText, p.m_sApprovalCode, p.m_AvsResult, p.m_CvvResponse, p.Amount, p.TransId);
        }
    }
}
