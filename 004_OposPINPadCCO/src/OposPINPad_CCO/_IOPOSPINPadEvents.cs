/*
 * Declares the dispatch-only source interface that the PIN pad COM object calls through IDispatch,
 * with DispId 1 and one int Status, when it raises a data event.
 */
namespace OposPINPad_CCO
{
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("CCB90133-B81E-11D2-AB74-0040054C3719")]
    public interface _IOPOSPINPadEvents
    {

#region IOPOSPINPadEvents_Event Members

        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.InteropServices.PreserveSig()]
        void DataEvent(
            [System.Runtime.InteropServices.In()] int Status);

#endregion
    }
}
