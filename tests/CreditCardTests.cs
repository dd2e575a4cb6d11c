/*
 * Exercises CreditCard's stripe parsing. SplitRawIntoTracks must run first so the track parsers
 * have input. The parsers then fill the account, name, expiry and, from an encrypting reader's
 * third segment, the encrypted fields. Further cases cover malformed stripes, validity checks and
 * card type by leading digits.
 */
using System;
using Velsatro.Financial.Processing;
using Xunit;

namespace StorageCommander.Tests
{
    public class CreditCardTests
    {
        const string Track1 = "%B5454545454545454^DOE/JOHN          ^2512101000000745000";
        const string Track2 = ";5454545454545454=25121010000074500";

        [Fact]
        public void SwipeFillsTheCardFromBothTracks()
        {
            // Each track ends in "?", which SplitRawIntoTracks uses to cut the raw swipe into
            // TrackI and TrackII.
            var card = new CreditCard { RawData = Track1 + "?" + Track2 + "?" };
            card.SplitRawIntoTracks();
            card.ParseTrackI();
            Assert.Equal("5454545454545454", card.Account);
            Assert.Equal("JOHN DOE", card.Name);
            // The track's "2512" (year then month) comes out as "1225", month first.
            Assert.Equal("1225", card.ExpDate);

            // Clearing Account shows that ParseTrackII refills it from track 2 alone and does not
            // just keep the track 1 value.
            card.Account = string.Empty;
            card.ParseTrackII();
            Assert.Equal("5454545454545454", card.Account);
            Assert.Equal(new[] { "5454", "5454", "1225" }, new[] { card.FirstFour, card.LastFour, card.ExpDate });
            Assert.Equal("MasterCard", card.CardType());
            Assert.True(card.CardValid());
        }

        [Fact]
        public void EncryptedReaderTrackThreeIsSplitIntoItsFields()
        {
            // Everything after the second "?" becomes track 3, a "|"-separated list; splitting it
            // leaves an empty first field, so E1 is field 2, E2 field 3, MP field 6, SER1 field 7
            // and KSN field 9.
            var card = new CreditCard { RawData = Track1 + "?" + Track2 + "?|0000|E1|E2|E3|00|MP|SER1|SID|KSN|CRC" };
            card.SplitRawIntoTracks();
            card.ParseTrackIII();
            Assert.True(card.IsEncrypted);
            Assert.Equal(new[] { "E1", "E2", "MP", "SER1", "KSN" }, new[] { card.ETrackI, card.ETrackII, card.EMagnaPrintData, card.EDeviceSerialNumber, card.EDUKPTKeySerialNumber });
        }

        [Fact]
        public void BadStripesAreRejected()
        {
            // Only four "|" fields, too few for the layout above, so nothing is filled and
            // IsEncrypted stays false.
            var shortTrack3 = new CreditCard { TrackIII = "|0000|E1|E2" };
            shortTrack3.ParseTrackIII();
            Assert.False(shortTrack3.IsEncrypted);
            Assert.Equal(string.Empty, shortTrack3.ETrackI);

            // With no "=" in track 2 the split yields one part, and reading the part after it
            // throws.
            Assert.Throws<IndexOutOfRangeException>(() => new CreditCard { TrackII = ";5454545454545454" }.ParseTrackII());
            // Changing only the last digit of a valid number fails the check, and so does a
            // 12-digit number.
            Assert.False(new CreditCard { Account = "5454545454545455" }.CardValid());
            Assert.False(new CreditCard { Account = "545454545454" }.CardValid());
        }

        [Theory]
        [InlineData("371449635398431", "American Express")]
        [InlineData("30569309025904", "Diners/Carte Blanche")]
        [InlineData("3112000000000000", "JCB")]
        [InlineData("6011111111111117", "Discover")]
        [InlineData("4111111111111111", "Visa")]
        [InlineData("9999", "Visa")]
        public void CardTypeComesFromTheLeadingDigits(string account, string expected)
        {
            // The static overload is tested directly; "9999" matches no listed prefix and still
            // yields "Visa", so unmatched numbers fall back to it.
            Assert.Equal(expected, CreditCard.CardType(account));
        }
    }
}
