/*
 * Runs StorageCollectionsClass against an in-process PritaNoService and checks what that service
 * recorded for each job. PritaNoFixture reads the client endpoint from the WCF configuration, so
 * the service listens where the client will call. xUnit shares one fixture across every test in
 * the class, so the recorded job list grows from test to test. For that reason each test looks its
 * job up by the number the client returned, not by position.
 */
using System;
using System.Configuration;
using System.Linq;
using System.ServiceModel.Configuration;
using System.Text;
using PritaNoStandIn;
using StorageCollectionsLib;
using Xunit;

namespace StorageCommander.Tests
{
    // Starts the PritaNo stand-in at the endpoint the test configuration gives the client.
    public class PritaNoFixture : IDisposable
    {
        public readonly PritaNoService Service;

        public PritaNoFixture()
        {
            var client = (ClientSection)ConfigurationManager.GetSection("system.serviceModel/client");
            // First throws if the configuration has no endpoint with this contract, so a missing
            // entry fails setup for the whole class.
            var endpoint = client.Endpoints.Cast<ChannelEndpointElement>().First(e => e.Contract == "PritaNo.ServiceSoap");
            // The facility name and password given here match what the tests pass to
            // StorageCollectionsClass; RefusedCredentialsSendNothing passes a different password
            // to get a refusal.
            Service = Ports.WhenFree(() => new PritaNoService(endpoint.Address.ToString(), "facility", "secret", 1015));
        }

        public void Dispose() => Service.Dispose();
    }

    public class StorageCollectionsTests : IClassFixture<PritaNoFixture>
    {
        readonly PritaNoService service;

        public StorageCollectionsTests(PritaNoFixture fixture) => service = fixture.Service;

        /// <summary>
        /// Single throws unless exactly one recorded job has this number, so a duplicated job
        /// number also fails the test.
        /// </summary>
        PritaNoJob Recorded(int job) => service.Jobs.Single(j => j.Number == job);

        [Fact]
        public void TextsTheMessageToEveryNumberEvenARepeatedOne()
        {
            var sc = new StorageCollectionsClass("facility", "secret");
            // The repeated number is expected twice in the recorded recipients, with duplicates
            // and order both kept.
            int job = sc.TextAlert(new[] { "5551230001", "5551230002", "5551230001" }, "Your rent is past due.");

            Assert.True(job > 0);
            Assert.Equal("PastDue.txt", Recorded(job).JobType);
            Assert.Equal(new[] { "5551230001", "5551230002", "5551230001" }, Recorded(job).Recipients);
            Assert.Equal("Your rent is past due.", Recorded(job).Body);
        }

        [Fact]
        public void StartsAVoiceCallWithTheTwoSpokenSegments()
        {
            var sc = new StorageCollectionsClass("facility", "secret");
            int job = sc.TextToVoice(new[] { "5551230003" }, Encoding.ASCII.GetBytes("Please call the office."), Encoding.ASCII.GetBytes("Sorry we missed you."));

            Assert.True(job > 0);
            var call = Recorded(job);
            Assert.Equal("PastDue.v", call.JobType);
            Assert.Equal(new[] { "5551230003" }, call.Recipients);
            // LiveIndexes and AnsIndexes must each name exactly one segment: the first byte array
            // lands in the LiveIndexes segment and the second in the AnsIndexes one.
            Assert.Equal("Please call the office.", call.Segments[call.LiveIndexes.Single()]);
            Assert.Equal("Sorry we missed you.", call.Segments[call.AnsIndexes.Single()]);
        }

        [Fact]
        public void ReadsAJobsStatusBackByItsNumber()
        {
            var sc = new StorageCollectionsClass("facility", "secret");
            int job = sc.TextAlert(new[] { "5551230004" }, "Gate code changed.");

            // Fresh instances show that a lookup needs only the credentials and the job number,
            // not the instance that sent the job.
            Assert.Equal("Finished", new StorageCollectionsClass("facility", "secret").GetJobDetails(job, StorageCollectionsClass.EnumJobType.Text));
            // The job was texted, so it is not found as a voice job, nor is a number never given out.
            Assert.Equal("Error", new StorageCollectionsClass("facility", "secret").GetJobDetails(job, StorageCollectionsClass.EnumJobType.Voice));
            Assert.Equal("Error", new StorageCollectionsClass("facility", "secret").GetJobDetails(job + 1000, StorageCollectionsClass.EnumJobType.Text));
            // The status table's JobNumber column holds the number with a JOB prefix, so job 7
            // would appear as JOB7.
            Assert.Contains(new StorageCollectionsClass("facility", "secret").GetJobStatus().Rows.Cast<System.Data.DataRow>(), r => (string)r["JobNumber"] == "JOB" + job);
        }

        [Fact]
        public void RefusedCredentialsSendNothing()
        {
            var sc = new StorageCollectionsClass("facility", "wrong");
            // The count is taken first because the shared service already holds jobs from other
            // tests.
            int before = service.Jobs.Count;

            var ex = Record.Exception(() => sc.TextAlert(new[] { "5551230005" }, "Hello"));

            // The refusal comes back as an exception whose text contains 401, and no job is added.
            Assert.Contains("401", ex.ToString());
            Assert.Equal(before, service.Jobs.Count);
        }
    }
}
