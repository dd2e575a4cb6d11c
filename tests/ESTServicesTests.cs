/*
 * Round-trips a GetBillingPlansRequest through WCF's typed message conversion to check that every
 * field survives. This includes the nested RegistrationAuthorization. The request is written as
 * SOAP 1.1 XML into a string, then parsed back into a Message and converted to a new request
 * object.
 */
using System;
using System.IO;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Text;
using System.Xml;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using Velsatro.Web.Security;
using Xunit;

namespace StorageCommander.Tests
{
    public class ESTServicesTests
    {
        [Fact]
        public void ARequestCarriesItsRegistrationAuthorizationThroughTheMessageSerializer()
        {
            // Every field gets a value that differs from its default, so a field dropped in
            // serialization would fail its assertion below.
            var ra = new RegistrationAuthorization
            {
                CompanyId = Guid.NewGuid(),
                FacilityId = Guid.NewGuid(),
                EmployeeId = Guid.NewGuid(),
                CurrentCode = new Guid("05010203-0000-0000-0000-000000000000"),
                ComputerId = "{4F98984E-75B7-4C42-ABAE-658A75B4EA42}",
                AccessAuthorized = true,
                DatabaseName = "Facility"
            };
            // The constructor arguments map in order to planid, locationid, active, inactive and
            // ra, as the assertions below read them.
            var request = new GetBillingPlansRequest(Guid.NewGuid(), Guid.NewGuid(), true, false, ra);
            // The action string must match the one the request contract is bound to, or the
            // converter cannot map the message.
            var converter = TypedMessageConverter.Create(typeof(GetBillingPlansRequest), "http://tempuri.org/IBillingPlan/GetBillingPlans");

            var xml = new StringBuilder();
            // The writer is disposed before xml.ToString() runs, which flushes the whole envelope
            // into the builder; without this the string could be cut short.
            using (XmlWriter writer = XmlWriter.Create(xml))
            {
                converter.ToMessage(request, MessageVersion.Soap11).WriteMessage(writer);
            }
            // int.MaxValue as the header size limit keeps the read from rejecting the message for
            // its header size.
            var read = (GetBillingPlansRequest)converter.FromMessage(
                Message.CreateMessage(XmlReader.Create(new StringReader(xml.ToString())), int.MaxValue, MessageVersion.Soap11));

            Assert.Equal(request.planid, read.planid);
            Assert.Equal(request.locationid, read.locationid);
            Assert.Equal(new[] { true, false }, new[] { read.active, read.inactive });
            Assert.Equal(ra.CompanyId, read.ra.CompanyId);
            Assert.Equal(ra.FacilityId, read.ra.FacilityId);
            Assert.Equal(ra.EmployeeId, read.ra.EmployeeId);
            Assert.Equal(ra.CurrentCode, read.ra.CurrentCode);
            Assert.Equal(ra.ComputerId, read.ra.ComputerId);
            Assert.True(read.ra.AccessAuthorized);
            Assert.Equal(ra.DatabaseName, read.ra.DatabaseName);
        }
    }
}
