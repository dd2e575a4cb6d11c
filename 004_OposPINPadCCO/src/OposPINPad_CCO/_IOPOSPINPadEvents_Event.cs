/*
 * Exposes the event source as a .NET event. ComEventInterface ties it to the _IOPOSPINPadEvents
 * source interface, which shares its Guid, so adding a DataEvent handler subscribes to the COM
 * object's events.
 */
namespace OposPINPad_CCO
{
    [System.Runtime.InteropServices.ComEventInterface(typeof(OposPINPad_CCO._IOPOSPINPadEvents), typeof(OposPINPad_CCO._IOPOSPINPadEvents))]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("CCB90133-B81E-11D2-AB74-0040054C3719")]
    [System.Runtime.InteropServices.TypeIdentifier("ccb90130-b81e-11d2-ab74-0040054c3719", "OposPINPad_CCO._IOPOSPINPadEvents_Event")]
    public interface _IOPOSPINPadEvents_Event
    {

#region _IOPOSPINPadEvents_Event Members

        event OposPINPad_CCO._IOPOSPINPadEvents_DataEventEventHandler DataEvent;

#endregion
    }
}
