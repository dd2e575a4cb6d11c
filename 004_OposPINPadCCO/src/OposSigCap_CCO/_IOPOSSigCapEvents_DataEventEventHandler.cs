/*
 * Signature-capture counterpart of the PIN pad data event delegate, taking one int Status
 * argument.
 */
namespace OposSigCap_CCO
{
    [System.Runtime.InteropServices.TypeIdentifier("ccb90190-b81e-11d2-ab74-0040054c3719", "OposSigCap_CCO._IOPOSSigCapEvents_DataEventEventHandler")]
    public delegate void _IOPOSSigCapEvents_DataEventEventHandler(
        [System.Runtime.InteropServices.In()] int Status);
}
