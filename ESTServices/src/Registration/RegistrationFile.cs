namespace Velsatro.Registration
{
    using System;
    using System.IO;
    using System.Xml.Serialization;

    /// <summary>
    /// The local registration file (sc_reg.exml and the other *.exml files in the program's data
    /// folder): the company and facility this installation is registered to and the registration
    /// service that authorizes it. A stand-alone key also carries the computer id it is bound to,
    /// its services and its database login. The file is this class written as plain XML, so
    /// ReadRegistration refuses a stand-alone file: anyone could write one by hand.
    /// </summary>
    public class RegistrationFile
    {
        public Guid CompanyId { get; set; }

        public Guid FacilityId { get; set; }

        public string PrimaryRegServer { get; set; }

        public bool IsStandAlone { get; set; }

        public string MacAddress { get; set; }

        public string PrimaryService { get; set; }

        public string SecondaryService { get; set; }

        public string DbServer { get; set; }

        public string DbName { get; set; }

        public string DbUser { get; set; }

        public string DbPassword { get; set; }

        /// <summary>Why the last ReadRegistration or WriteRegistration returned false.</summary>
        [XmlIgnore]
        public string LastError { get; private set; }

        public bool ReadRegistration(string fileName)
        {
            try
            {
                RegistrationFile read;
                using (FileStream stream = File.OpenRead(fileName))
                {
                    read = (RegistrationFile)new XmlSerializer(typeof(RegistrationFile)).Deserialize(stream);
                }
                if (read.IsStandAlone)
                {
                    LastError = "Stand-alone registrations are not accepted.";
                    return false;
                }
                CompanyId = read.CompanyId;
                FacilityId = read.FacilityId;
                PrimaryRegServer = read.PrimaryRegServer;
                IsStandAlone = read.IsStandAlone;
                MacAddress = read.MacAddress;
                PrimaryService = read.PrimaryService;
                SecondaryService = read.SecondaryService;
                DbServer = read.DbServer;
                DbName = read.DbName;
                DbUser = read.DbUser;
                DbPassword = read.DbPassword;
                return true;
            }
            catch (Exception ex)
            {
                LastError = ex.InnerException == null ? ex.Message : ex.Message + " " + ex.InnerException.Message;
                return false;
            }
        }

        public bool WriteRegistration(string fileName)
        {
            try
            {
                using (FileStream stream = File.Create(fileName))
                {
                    new XmlSerializer(typeof(RegistrationFile)).Serialize(stream, this);
                }
                return true;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return false;
            }
        }
    }
}
