// Stand-in for the coclass of the OposPINPad_CCO type library (the OPOS PIN pad control object):
// compiled into 004 beside the interface and event types 004 embeds from that library, and working
// on the PinPad stand-in (stubs/OposDevices).
namespace OposPINPad_CCO
{
    public class OPOSPINPad : OposDevices.PinPadControl, IOPOSPINPad, _IOPOSPINPadEvents_Event
    {
        public event _IOPOSPINPadEvents_DataEventEventHandler DataEvent;

        protected override void OnDataEvent(int Status)
        {
            if (DataEvent != null) DataEvent(Status);
        }
    }
}
