/*
 * Checks the TD class's fixed-width EFT text formats in both directions. One direction builds an
 * output file of header, detail and trailer records from transactions. The other parses returned
 * and rejected files back into objects. The expected strings pin exact column positions, so a
 * change to any field width or order in TD fails here. Validation outcomes are read from TD's
 * m_Response and m_sResponseText fields after each call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Velsatro.Financial.Processing;
using Xunit;

namespace StorageCommander.Tests
{
    public class TDEftTests
    {
        [Fact]
        public void EftOutputFileHoldsHeaderDetailAndTrailer()
        {
            var td = new TD();
            var efts = new List<TD.EftTransaction>
            {
                td.CreateEftTransaction("1234567", 12.50M, "12345678", "JOHN DOE", "ORDER-1001"),
                td.CreateEftTransaction("7654321", 0M, "12345678", "JANE ROE", "ORDER-1002"),
                new TD.EftTransaction { Amount = 5M, AccountNumber = "1234567", RoutingNumber = "123456789", NameOnCheck = "LONG ROUTING", ReferenceNumber = "ORDER-1003" },
                new TD.EftTransaction { Amount = 5M, AccountNumber = "1234567890123", RoutingNumber = "12345678", NameOnCheck = "LONG ACCOUNT", ReferenceNumber = "ORDER-1004" }
            };
            // m_Response holds the outcome of the latest CreateEftTransaction call, which here is
            // the one given a zero amount.
            Assert.Equal(ResponseType.Error, td.m_Response);

            string[] lines = td.CreateEftOutputFile(efts, "ORIG123", "Acme Storage", "000312345", "99887766", "1")
                .Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

            // Only ORDER-1001 yields a detail record. The zero amount, the nine-digit routing
            // number and the thirteen-digit account number are all left out, leaving header, one
            // detail and trailer.
            Assert.Equal(3, lines.Length);
            Assert.All(lines, l => Assert.Equal(80, l.Length));
            // The header carries the run date at offset 15, so the test reads it from the output
            // instead of fixing it; the detail record repeats that date.
            string date = lines[0].Substring(15, 6);
            Assert.Equal("H   ORIG123D430" + date + "Acme Storage   00031234599887766       1", lines[0].TrimEnd());
            // Compared untrimmed, so the detail must fill all 80 columns. The routing number
            // 12345678 is written as 067812345, and 12.50 is written as 0000001250 in cents.
            Assert.Equal("DJOHN DOE               " + date + "         ORDER-1001067812345" + "1234567     " + "0000001250", lines[1]);
            // The trailer holds the record count 00000001, then the amount total of 1250 cents in
            // fourteen digits.
            Assert.Equal("T00000001" + "00000000001250", lines[2].TrimEnd());
        }

        [Fact]
        public void ReturnedFileIsReadBack()
        {
            // Reason code 90 is the 9 plus the following 0, and V is the verified indicator.
            // 050324 is read day first, as 5 March 2024.
            string line = "D" + "JOHN DOE".PadRight(20) + "9" + "0V" + "050324" + "ORDER-1001".PadLeft(19) + "067812345" + "1234567".PadRight(12) + "0000001250";
            // The leading H line is skipped; only the D record becomes a return.
            List<TD.EftTransactionReturn> returns = new TD().ReadEftReturnedFile(new MemoryStream(Encoding.UTF8.GetBytes("H header" + Environment.NewLine + line + Environment.NewLine)));

            TD.EftTransactionReturn r = Assert.Single(returns);
            Assert.Equal(new[] { "JOHN DOE", "90", "V", "ORDER-1001", "12345678", "1234567" },
                new[] { r.NameOnCheck, r.ReasonCode, r.VerifiedIndicator, r.ReferenceNumber, r.RoutingNumber, r.AccountNumber });
            Assert.Equal(new DateTime(2024, 3, 5), r.OriginalDepositDate);
            Assert.Equal(12.50M, r.Amount);
        }

        [Fact]
        public void RejectedFileIsReadBack()
        {
            // The rejected record is 264 columns wide; put overwrites characters at a fixed offset
            // without shifting the rest.
            var s = new StringBuilder(new string(' ', 264));
            Action<int, string> put = (at, v) => { s.Remove(at, v.Length); s.Insert(at, v); };
            put(0, "D000000042");
            put(10, "ORIG1230000001");
            put(24, "450");
            put(27, "0000001250");
            put(43, "067812345");
            put(52, "1234567");
            put(89, "ACME STORAGE");
            put(104, "PAT DOE");
            put(164, "ORIG123");
            put(174, "ORDER-1001".PadLeft(19));
            put(193, "000312345");
            put(202, "99887766");

            List<TD.EftTransactionRejected> rejects = new TD().ReadEftRejectedFile(s + Environment.NewLine);

            TD.EftTransactionRejected r = Assert.Single(rejects);
            // The corporate routing field 000312345 is read back as 12345003. The corporate
            // account keeps the trailing spaces of its twelve-column field.
            Assert.Equal(new[] { "PAT DOE", "1234567", "12345678", "ORDER-1001", "12345003", "99887766    " },
                new[] { r.NameOnCheck, r.AccountNumber, r.RoutingNumber, r.ReferenceNumber, r.CorporateRoutingNumber, r.CorporateAccountNumber });
            Assert.Equal(12.50M, r.Amount);
            // RecordCount comes from the digits after the leading D, and the payment association
            // code comes from offset 24.
            Assert.Equal(42, r.RecordCount);
            Assert.Equal(450, r.CanadianPaymentAssociationCode);
        }

        [Fact]
        public void BadEftInputIsRefused()
        {
            var td = new TD();
            // A seven-character routing number is refused with an Amount of 0, and the response
            // text names the eight-character rule.
            Assert.Equal(0M, td.CreateEftTransaction("1234567", 10M, "1234567", "JOHN DOE", "R1").Amount);
            Assert.Contains("8 characters", td.m_sResponseText);
            // An empty list yields an empty string, not a header and trailer alone.
            Assert.Equal(string.Empty, td.CreateEftOutputFile(new List<TD.EftTransaction>(), "ORIG123", "Acme", "000312345", "99887766", "1"));
            // This overload takes the file text directly; an 80-column D line of non-numeric
            // fields makes it return null.
            Assert.Null(td.ReadEftReturnedFile("D" + new string('x', 79)));
        }
    }
}
