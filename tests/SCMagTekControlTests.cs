/*
 * Tests the card-reader control against a driver that reads its device state from a file named by
 * an environment variable. Each test writes key=value lines to its own temp file. The variable is
 * process-wide, so the xUnit collection attribute stops classes in that collection from running in
 * parallel.
 */
using System;
using System.IO;
using System.Linq;
using SCMagTekControl;
using Xunit;

namespace StorageCommander.Tests
{
    // Runs 009 on the driver stand-in (stubs/mtxmlmcr), whose device state is the file MTXMLMCR_STATE names.
    [Collection("MagTek driver")]
    public class SCMagTekControlTests : IDisposable
    {
        readonly string stateFile = Path.GetTempFileName();

        /// <summary>
        /// The variable is set before any control is created, so the driver finds this test's file.
        /// </summary>
        public SCMagTekControlTests() { Environment.SetEnvironmentVariable("MTXMLMCR_STATE", stateFile); }

        public void Dispose() { File.Delete(stateFile); }

        /// <summary>
        /// Every state starts with a device line. Calling Device with no arguments means a
        /// connected device that has no data.
        /// </summary>
        void Device(params string[] lines) { File.WriteAllLines(stateFile, new[] { "device=STX.STX001" }.Concat(lines)); }

        [Fact]
        public void GetDeviceInfoGivesStatusCapabilitiesAndUsage()
        {
            // The info list is ordered status, capabilities, usage. Capability values are
            // translated, so T becomes True and BOTH becomes Both Sides.
            Device("DeviceCapabilities=<MSR>T</MSR><ImageSide>BOTH</ImageSide>", "DeviceStatus=<State>Online</State>", "DeviceUsage=<DocCount>42</DocCount>");
            var info = new SCMagTekControl.SCMagTekControl().GetDeviceInfo();
            Assert.Equal(3, info.Count);
            Assert.Contains("=== Device Status ===", info[0]);
            Assert.Contains("State: Online", info[0]);
            Assert.Contains("MSR: True", info[1]);
            Assert.Contains("ImageSide: Both Sides", info[1]);
            Assert.Contains("DocCount: 42", info[2]);
        }

        [Fact]
        public void ScanMsrReadsTheSwipedTracks()
        {
            Device("MSRInfo.TrackData1=%B4111111111111111^DOE/JOHN^2512101?", "MSRInfo.TrackData2=;4111111111111111=2512101?", "MSRInfo.CardType=1");
            var card = (SCMagTekControl.SCMagTekControl.MagneticStripeData)new SCMagTekControl.SCMagTekControl().GetScan(SCMagTekControl.SCMagTekControl.DocType.MSR);
            Assert.Equal("%B4111111111111111^DOE/JOHN^2512101?", card.Track1Data);
            Assert.Equal(";4111111111111111=2512101?", card.Track2Data);
            // No third track line was written, so Track3Data is null.
            Assert.Null(card.Track3Data);
            Assert.Equal("1", card.CardType);
        }

        [Fact]
        public void WithNoDeviceConnectedNothingIsRead()
        {
            // With no state file no device is present, so the info list is empty and a scan
            // returns null.
            File.Delete(stateFile);
            var reader = new SCMagTekControl.SCMagTekControl();
            Assert.Empty(reader.GetDeviceInfo());
            Assert.Null(reader.GetScan(SCMagTekControl.SCMagTekControl.DocType.MSR));
            Device();
            // A connected device with no swipe data still yields no card.
            Assert.Null(reader.GetScan(SCMagTekControl.SCMagTekControl.DocType.MSR));
        }
    }
}
