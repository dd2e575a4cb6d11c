// Stand-in for the coclass of the OposSigCap_CCO type library (the OPOS signature capture control
// object): compiled into 004 beside the event handler type 004 embeds from that library, and
// working on the PinPad stand-in (stubs/OposDevices).
namespace OposSigCap_CCO
{
    public class OPOSSigCap : OposDevices.SigCapControl
    {
        public event _IOPOSSigCapEvents_DataEventEventHandler DataEvent;

        protected override void OnDataEvent(int Status)
        {
            if (DataEvent != null) DataEvent(Status);
        }
    }
}
