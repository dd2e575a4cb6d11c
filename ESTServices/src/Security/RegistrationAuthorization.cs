namespace Velsatro.Web.Security
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// What the registration service authorizes a client for. The registration service returns it
    /// from GetAuthorization, and every ESTServices operation receives it as its ra argument.
    /// </summary>
    [DataContract]
    public class RegistrationAuthorization
    {
        [DataMember]
        public Guid CompanyId { get; set; }

        [DataMember]
        public Guid FacilityId { get; set; }

        [DataMember]
        public Guid? EmployeeId { get; set; }

        [DataMember]
        public string ComputerId { get; set; }

        /// <summary>The client's version as a Guid (MMmmbbrr-0000-…), set by the client before it asks for authorization.</summary>
        [DataMember]
        public Guid CurrentCode { get; set; }

        [DataMember]
        public bool AccessAuthorized { get; set; }

        [DataMember]
        public string AccessDeniedReason { get; set; }

        [DataMember]
        public string InsurancePolicyNumber { get; set; }

        [DataMember]
        public string MerchantId { get; set; }

        [DataMember]
        public string PrimaryService { get; set; }

        [DataMember]
        public string SecondaryService { get; set; }

        [DataMember]
        public string DatabaseName { get; set; }

        [DataMember]
        public string ServerName { get; set; }

        [DataMember]
        public string UserId { get; set; }

        [DataMember]
        public string Password { get; set; }
    }
}
