/*
 * Checks IDParser on a licence stripe split into three "?"-terminated tracks. Track 1 gives state,
 * city, name and address, track 2 the number and dates, track 3 the zip. A second case checks the
 * expiry on a leap-day birthday.
 */
using System;
using Velsatro;
using Xunit;

namespace StorageCommander.Tests
{
    public class IDParserTests
    {
        [Fact]
        public void ParsesADriverLicenceStripe()
        {
            // Track 1 holds the two-letter state straight after "%", the city up to "^", the name
            // split on "$" in the order last, first, middle, and then the address.
            var p = new IDParser { RawData = "%CAMOUNTAIN VIEW^DOE$JOHN$Q^123 MAIN ST^?;6360140512345=250519800714?%!!95043-123456?" };
            p.SplitRawIntoTracks();
            p.ParseAll();
            Assert.Equal("CA", p.State);
            Assert.Equal("MOUNTAIN VIEW", p.City);
            Assert.Equal(new[] { "DOE", "JOHN", "Q" }, new[] { p.Last, p.First, p.Middle });
            Assert.Equal("123 MAIN ST", p.Address);
            Assert.Equal("E12345", p.Number);
            Assert.Equal(new DateTime(1980, 7, 14), p.Birthday);
            // The expiry takes its year from the first two digits after "=" (25 gives 2025) and
            // its month and day from the birthday, so 1980-07-14 gives 2025-07-14.
            Assert.Equal(new DateTime(2025, 7, 14), p.Expiration);
            // The zip keeps its first eleven characters, so "95043-123456" becomes "95043-12345".
            Assert.Equal("95043-12345", p.Zip);
        }

        [Fact]
        public void ALeapDayBirthdayExpiresOnTheTwentyEighthInACommonYear()
        {
            var p = new IDParser();
            // ParseTrack2 takes a single track directly, with its sentinels, without
            // SplitRawIntoTracks.
            p.ParseTrack2(";6360140512345=250519800229?");
            Assert.Equal(new DateTime(1980, 2, 29), p.Birthday);
            // February 29 does not exist in 2025, so the expiry moves back to the 28th.
            Assert.Equal(new DateTime(2025, 2, 28), p.Expiration);
        }
    }
}
