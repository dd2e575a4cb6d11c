/*
 * Drives the Ingenico class through the PinPad class for the i6780 and iSC250 models. Each test
 * opens the devices, enables the reader or form events, then acts on the pad: swipe, PIN entry,
 * checkboxes, keys or a signature. It then checks the events received and the values read back.
 * The events list collects the key value of each event, so one list checks both the count and the
 * value.
 */
using System;
using System.Collections.Generic;
using OposDevices;
using Velsatro.Ingenico;
using Xunit;

namespace StorageCommander.Tests
{
    // Runs Velsatro.Ingenico on the PIN pad stand-in (stubs/OposDevices), for both models.
    public class IngenicoTests : IDisposable
    {
        const string Track1 = "%B4012345678909^DOE/JOHN Q^25121010000000000000?";
        const string Track2 = ";4012345678909=25121010000000000000?";

        /// <summary>
        /// xUnit builds a new instance for each test, so these fields hold one test's devices and
        /// Dispose closes them.
        /// </summary>
        Ingenico ing;
        PinPad pad;
        readonly List<int> events = new List<int>();

        Ingenico Open(string model)
        {
            // The factory chooses the implementation by model name; the PinPad for the same model
            // is how the test makes the device produce input.
            ing = IngenicoFactory.GetIngenico(model, "forms");
            pad = PinPad.Named(model);
            Assert.True(ing.OpenAllDevices());
            // Opening must succeed before handlers are attached, and returning ing lets a test
            // subscribe in the same expression.
            return ing;
        }

        public void Dispose()
        {
            ing?.CloseAllDevices();
        }

        [Theory]
        [InlineData("i6780")]
        [InlineData("iSC250")]
        public void ReadsASwipedCard(string model)
        {
            Open(model).MSRDataEvent += (o, e) => events.Add(e.nKeyValue);
            // Both the reader and its data events are enabled before the swipe; only then is the
            // single MSRDataEvent raised.
            ing.EnableMSR(true);
            ing.EnableMSRDataEvents(true);
            pad.Swipe(Track1, Track2);

            Assert.Single(events);
            Assert.Equal("4012345678909", ing.AccountNumber);
            // The track 1 name field is split into first name, middle initial and last name.
            Assert.Equal(new[] { "JOHN", "Q", "DOE" }, new[] { ing.FirstName, ing.MiddleInitial, ing.LastName });
            Assert.Equal("1225", ing.ExpirationDate);
            // The raw tracks are kept exactly as swiped, sentinels included.
            Assert.Equal(new[] { Track1, Track2 }, new[] { ing.Track1Data, ing.Track2Data });
        }

        [Theory]
        [InlineData("i6780")]
        [InlineData("iSC250")]
        public void TakesAPinForADebitSale(string model)
        {
            Open(model).PinpadDataEvent += (o, e) => events.Add(e.nKeyValue);
            // The key serial number is set before the swipe so the PIN is encrypted under it.
            pad.KeySerialNumber = "FFFF9876543210E00000";
            pad.Swipe(Track1, Track2);
            // SetupMSRData runs after the swipe and before EnterPin; it sets up the sale amount
            // for the PIN step.
            ing.SetupMSRData(12.50m, true, true);
            pad.EnterPin("1234");

            Assert.Equal(new[] { (int)Ingenico.KEYNUMBER.ENTER }, events);
            // PIN 1234 for 4012345678909 under the ANSI X9.24 test key, first key of the serial number.
            Assert.Equal("1B9C1845EB993A7A", ing.GetEncryptedPin());
            // Entering the PIN advances the key serial number's counter by one, so the reported
            // value ends in 00001.
            Assert.Equal("FFFF9876543210E00001", ing.GetKeySerialNumber());
        }

        [Theory]
        [InlineData("i6780", "Receipt.icg")]
        [InlineData("iSC250", "Receipt.K3Z")]
        public void ShowsAFormAndReadsItsInput(string model, string form)
        {
            Open(model).FormDataEvent += (o, e) => events.Add(e.nKeyValue);
            // GetFormName adds the model's form extension, ".icg" or ".K3Z", and form slot 31 is
            // used for both download and display.
            Assert.True(ing.DownloadForm(31, ing.GetFormName("Receipt")));
            Assert.True(ing.DisplayForm(31, ing.GetFormName("Receipt")));
            ing.EnableFormDataEvents(true);
            // Centering: with C columns the text starts at (C - 5) / 2. The screen assertion below
            // uses pad.Columns, so FormColumns must match the pad's width.
            ing.DisplayTextAt(0, (ing.FormColumns - 5) / 2, "Total");
            pad.Check(2, true);
            pad.PressKey((int)Ingenico.KEYNUMBER.ENTER);

            Assert.Equal(form, pad.Form);
            Assert.Equal(new string(' ', (pad.Columns - 5) / 2) + "Total", pad.Screen[0].TrimEnd());
            Assert.Equal(new[] { (int)Ingenico.KEYNUMBER.ENTER }, events);
            int state;
            // Checkbox 2 was checked on the pad, so the query reports 1.
            ing.QueryFormCheckbox(2, out state);
            Assert.Equal(1, state);
        }

        [Theory]
        [InlineData("i6780", "Receipt.icg")]
        [InlineData("iSC250", "Receipt.K3Z")]
        public void TakesAFormKeyWithNoFormHandler(string model, string form)
        {
            Assert.True(Open(model).DownloadForm(31, ing.GetFormName("Receipt")));
            Assert.True(ing.DisplayForm(31, ing.GetFormName("Receipt")));
            ing.EnableFormDataEvents(true);
            // No FormDataEvent handler is attached, so this checks that a key press with form
            // events enabled still succeeds.
            pad.PressKey((int)Ingenico.KEYNUMBER.ENTER);

            Assert.Equal(form, pad.Form);
        }

        [Theory]
        [InlineData("i6780", 58)]
        [InlineData("iSC250", 1)]
        public void CapturesASignature(string model, int key)
        {
            Open(model).FormDataEvent += (o, e) => events.Add(e.nKeyValue);
            // Both handlers add to one list, so the single expected entry shows that only one
            // event fires in all. Its key value is 58 on the i6780 and 1 on the iSC250.
            ing.SigcapDataEvent += (o, e) => events.Add(e.nKeyValue);
            ing.EnableSigcapDataEvents(true);
            Assert.True(ing.DisplaySignatureForm(38, ing.GetFormName("Sign")));
            ing.EnableFormDataEvents(true);
            pad.Sign(new[] { 1, 2, 3, 4 });
            pad.PressKey((int)Ingenico.KEYNUMBER.FCT1);

            // Pressing FCT1 after signing ends the capture, and the signature points are then
            // available from QuerySignatureBoxData.
            Assert.Equal(new[] { key }, events);
            ing.QuerySignatureBoxData();
            // Points (1,2) (3,4) and the end of the stroke, 16-bit little-endian, as nibbles.
            Assert.Equal("0100020003000400????????", ing.FormRawData);
        }

        [Theory]
        [InlineData("4111111111111111", true, "Visa")]
        [InlineData("4111111111111112", false, "Visa")]
        [InlineData("378282246310005", true, "American Express")]
        [InlineData("5555555555554444", true, "MasterCard")]
        [InlineData("6011111111111117", true, "Discover")]
        [InlineData("30569309025904", true, "Diners/Carte Blanche")]
        [InlineData("3088000000000009", true, "JCB")]
        [InlineData("4111111111111111110", false, "Visa")]
        [InlineData("1234", false, "Unknown")]
        public void ChecksCardNumbers(string account, bool valid, string type)
        {
            // Changing only the last digit makes the number invalid, and a 19-digit number is
            // rejected. Unlike CreditCard, an unmatched number such as "1234" is typed "Unknown".
            Assert.Equal(valid, Ingenico.CardValid(account));
            Assert.Equal(type, Ingenico.CardType(account));
        }
    }
}
