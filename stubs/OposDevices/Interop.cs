// Stand-in for the COM type libraries of the OPOS control objects (OposMSR_CCO, OposMSR_1_8_Lib,
// OposPINPad_1_8_Lib, OposLineDisplay_CCO, the base interface of OposPINPad_CCO) and of the
// Ingenico IVICM forms control (IVICMForm_1_8_Lib): the classes 004 creates, with the events it
// subscribes, working on the PinPad stand-in. OposPINPad_CCO.OPOSPINPad and OposSigCap_CCO.OPOSSigCap
// use the event types 004 embeds itself, so they are compiled into 004 (Embedded/).

namespace OposPINPad_CCO
{
    /// <summary>Base interface of IOPOSPINPad; 004 calls none of its members.</summary>
    public interface IOPOSPINPad_1_10
    {
    }
}

namespace OposMSR_CCO
{
    public delegate void _IOPOSMSREvents_DataEventEventHandler(int Status);

    public class OPOSMSR : OposDevices.MsrControl
    {
        public event _IOPOSMSREvents_DataEventEventHandler DataEvent;

        protected override void OnDataEvent(int Status)
        {
            if (DataEvent != null) DataEvent(Status);
        }
    }
}

namespace OposMSR_1_8_Lib
{
    public delegate void _IOPOSMSREvents_DataEventEventHandler(int Status);

    public class OPOSMSR : OposDevices.MsrControl
    {
        public event _IOPOSMSREvents_DataEventEventHandler DataEvent;

        protected override void OnDataEvent(int Status)
        {
            if (DataEvent != null) DataEvent(Status);
        }
    }
}

namespace OposPINPad_1_8_Lib
{
    public delegate void _IOPOSPINPadEvents_DataEventEventHandler(int Status);

    public class OPOSPINPad : OposDevices.PinPadControl
    {
        public event _IOPOSPINPadEvents_DataEventEventHandler DataEvent;

        protected override void OnDataEvent(int Status)
        {
            if (DataEvent != null) DataEvent(Status);
        }
    }
}

namespace OposLineDisplay_CCO
{
    public delegate void _IOPOSLineDisplayEvents_DirectIOEventEventHandler(int EventNumber, ref int pData, ref string pString);

    public class OPOSLineDisplay : OposDevices.LineDisplayControl
    {
        public event _IOPOSLineDisplayEvents_DirectIOEventEventHandler DirectIOEvent;

        protected override void OnDirectIOEvent(int EventNumber, ref int pData, ref string pString)
        {
            if (DirectIOEvent != null) DirectIOEvent(EventNumber, ref pData, ref pString);
        }
    }
}

namespace IVICMForm_1_8_Lib
{
    public delegate void _IVICMFormEvents_FormDataEventEventHandler(int Status);

    public class IVICMForm : OposDevices.FormControl
    {
        public event _IVICMFormEvents_FormDataEventEventHandler FormDataEvent;

        protected override void OnDataEvent(int Status)
        {
            if (FormDataEvent != null) FormDataEvent(Status);
        }
    }
}
