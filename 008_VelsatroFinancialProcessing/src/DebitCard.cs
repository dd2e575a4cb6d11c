using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Velsatro.Financial.Processing
{
    [Serializable()]
    [DataContract]
    [KnownType(typeof(CreditCard))]
    public class DebitCard : CreditCard
    {
        [DataMember]
        string _encryptedPin = string.Empty;

        [DataMember]
        string _keySerialNumber = string.Empty;

        /// <summary>
        /// Don't use this
        /// Instead use DUPKT Serial Number Inherited from CreditCard
        /// </summary>
        [DataMember]
        public string KeySerialNumber
        {
            get { return _keySerialNumber; }
            set { _keySerialNumber = value; }
        }

        /// <summary>
        /// Don't use this
        /// Instead use TrackIII Inherited from CreditCard
        /// </summary>
        [DataMember]
        public string EncryptedPin
        {
            get { return _encryptedPin; }
            set { _encryptedPin = value; }
        }

        public DebitCard()
            : base()
        { } 
    }
}
