/*
 * Delegate whose signature matches DataEvent, so a handler receives the same int Status that the
 * COM object sends.
 */
namespace OposPINPad_CCO
{
    [System.Runtime.InteropServices.TypeIdentifier("ccb90130-b81e-11d2-ab74-0040054c3719", "OposPINPad_CCO._IOPOSPINPadEvents_DataEventEventHandler")]
    public delegate void _IOPOSPINPadEvents_DataEventEventHandler(
        [System.Runtime.InteropServices.In()] int Status);
}
