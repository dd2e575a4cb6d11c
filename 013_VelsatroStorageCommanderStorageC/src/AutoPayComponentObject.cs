/*
 * Holds the data for one auto-pay pass: the wrapped auto-pay requests, the gate commands, the
 * location and the payment processor. Each request is wrapped in myAutoPayRequest so that a
 * selection flag, an error flag and a result text travel alongside it.
 */
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public class AutoPayComponentObject
    {
        public myAutoPayRequest[] autoPayRequests { get; set; }
        public bool bDidSomething { get; set; }
        public _Command[] gateCommands { get; set; }
        public _Location location { get; set; }
        public _Processor processor { get; set; }

        public AutoPayComponentObject()
        {
        }
    }

    public class myAutoPayRequest
    {
        /// <summary>
        /// The selection flag comes first. IsError and ResultString keep their defaults, false and
        /// null, until set later.
        /// </summary>
        public myAutoPayRequest(bool s, _AutoPayRequest a)
        {
            IsSelected = s;
            AutoPayRequest = a;
        }

        public _AutoPayRequest AutoPayRequest { get; set; }
        public bool IsError { get; set; }
        public bool IsSelected { get; set; }
        public string ResultString { get; set; }
    }
}
