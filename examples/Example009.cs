using System;
using System.IO;

namespace Examples
{
    // 009: presents a reader with a card swipe on the driver stand-in (stubs/mtxmlmcr), then prints
    // the device information and the card read. Arguments: track 1 and track 2 of the swipe.
    static class Example009
    {
        public static int Run(string[] args)
        {
            string state = Path.GetTempFileName();
            File.WriteAllLines(state, new[] { "device=STX.STX001", "DeviceCapabilities=<MSR>T</MSR><Check>T</Check>",
                "DeviceStatus=<State>Online</State>", "DeviceUsage=<DocCount>1</DocCount>",
                "MSRInfo.TrackData1=" + args[0], "MSRInfo.TrackData2=" + args[1] });
            Environment.SetEnvironmentVariable("MTXMLMCR_STATE", state);
            var reader = new SCMagTekControl.SCMagTekControl();
            foreach (string section in reader.GetDeviceInfo())
                Console.Write(section);
            var card = reader.GetScan(SCMagTekControl.SCMagTekControl.DocType.MSR) as SCMagTekControl.SCMagTekControl.MagneticStripeData;
            Console.WriteLine(card == null ? "No card read." : "Track 1: " + card.Track1Data + "\nTrack 2: " + card.Track2Data);
            File.Delete(state);
            return 0;
        }
    }
}
