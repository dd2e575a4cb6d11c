using System;
using OposDevices;
using Velsatro.Ingenico;

namespace Examples
{
    // 004: opens the Ingenico PIN pad (the stand-in of stubs/OposDevices; model i6780 unless a second
    // argument names iSC250), swipes the card given as its stripe (track 1 then track 2) and prints
    // the card fields the pad read.
    static class Example004
    {
        public static int Run(string[] args)
        {
            var ing = IngenicoFactory.GetIngenico(args.Length > 1 ? args[1] : "i6780", "");
            if (!ing.OpenAllDevices())
            {
                Console.Error.WriteLine("The PIN pad does not open.");
                return 1;
            }

            ing.MSRDataEvent += (o, e) =>
                Console.WriteLine("Account: {0}\nType: {1}\nValid: {2}\nFirst: {3}\nMiddle: {4}\nLast: {5}\nExpiration: {6}\nTrack 1: {7}\nTrack 2: {8}",
                    ing.AccountNumber, Ingenico.CardType(ing.AccountNumber), Ingenico.CardValid(ing.AccountNumber),
                    ing.FirstName, ing.MiddleInitial, ing.LastName, ing.ExpirationDate, ing.Track1Data, ing.Track2Data);
            ing.EnableMSR(true);
            ing.EnableMSRDataEvents(true);

            int split = args[0].IndexOf(';');
            PinPad.Named(ing.DeviceName()).Swipe(split < 0 ? args[0] : args[0].Substring(0, split), split < 0 ? "" : args[0].Substring(split));

            ing.CloseAllDevices();
            return 0;
        }
    }
}
