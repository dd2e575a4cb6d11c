/*
 * Tests a registration record that is saved to and loaded from a file. A full round trip writes
 * every field to a temp file and reads it into a new instance. Another test checks that a
 * hand-written stand-alone file is refused. A third checks that a missing file fails. The write
 * and read calls return a bool and leave the reason in LastError, which the assertions show on
 * failure.
 */
using System;
using System.IO;
using Velsatro.Registration;
using Xunit;

namespace StorageCommander.Tests
{
    public class RegistrationFileTests
    {
        [Fact]
        public void WritesAndReadsBackARegistration()
        {
            // A new GUID name under the temp folder keeps test runs from sharing a file, and the
            // finally block removes it.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".exml");
            try
            {
                var written = new RegistrationFile
                {
                    CompanyId = Guid.NewGuid(),
                    FacilityId = Guid.NewGuid(),
                    PrimaryRegServer = "https://127.0.0.1:41695/AuthorizationService.svc",
                    PrimaryService = "http://127.0.0.1:8001/ESTServices.svc",
                    SecondaryService = "http://127.0.0.1:8002/ESTServices.svc",
                    DbServer = "127.0.0.1",
                    DbName = "Facility",
                    DbUser = "sc",
                    DbPassword = "pw & <more>"
                };
                Assert.True(written.WriteRegistration(path), written.LastError);

                var read = new RegistrationFile();
                Assert.True(read.ReadRegistration(path), read.LastError);
                Assert.Equal(written.CompanyId, read.CompanyId);
                Assert.Equal(written.FacilityId, read.FacilityId);
                Assert.Equal(written.PrimaryRegServer, read.PrimaryRegServer);
                // The written record never sets IsStandAlone, so it must read back false.
                Assert.False(read.IsStandAlone);
                Assert.Equal(new[] { written.PrimaryService, written.SecondaryService }, new[] { read.PrimaryService, read.SecondaryService });
                Assert.Equal(new[] { written.DbServer, written.DbName, written.DbUser, written.DbPassword }, new[] { read.DbServer, read.DbName, read.DbUser, read.DbPassword });
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void RefusesAHandWrittenStandAloneFile()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".exml");
            try
            {
                // This minimal file holds only a company id and the stand-alone flag.
                File.WriteAllText(path, "<RegistrationFile><CompanyId>" + Guid.NewGuid() + "</CompanyId><IsStandAlone>true</IsStandAlone></RegistrationFile>");

                var read = new RegistrationFile();
                Assert.False(read.ReadRegistration(path));
                Assert.Equal("Stand-alone registrations are not accepted.", read.LastError);
                // The company id in the refused file is not copied into the instance.
                Assert.Equal(Guid.Empty, read.CompanyId);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void ReadingAMissingFileFailsWithItsReason()
        {
            var reg = new RegistrationFile();
            // A missing file makes the read return false rather than throw, and a reason is still
            // set.
            Assert.False(reg.ReadRegistration(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".exml")));
            Assert.False(string.IsNullOrEmpty(reg.LastError));
        }
    }
}
