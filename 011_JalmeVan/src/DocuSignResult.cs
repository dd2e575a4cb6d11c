/*
 * Carries a result as plain settable members with no logic: a success flag, message text,
 * identifiers, status and timestamp strings, plus lists of strings and byte arrays.
 */
using System.Collections.Generic;

namespace JalmeVan
{
	public class DocuSignResult
	{      
        public bool resultSuccess { get; set; }
        public string resultMessage { get; set; }
        public string resultEnvId { get; set; }
        public string resultEnvStatus { get; set; }
        public string resultTimeStamp { get; set; }
        /// <summary>
        /// These list fields have no initializer, so they stay null until a caller assigns them.
        /// </summary>
        public List<string> resultLinks;
        public List<string> resultXmlSigners;
        public List<byte[]> resultData;
        public string resultLocationId;
        public string resultContractId;
	}
}
