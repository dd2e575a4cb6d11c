/*
 * Declares the .NET view of a COM interface for a PIN pad control object. Through it a caller
 * opens and claims the device, sets the account, track and amount data, starts an electronic funds
 * transaction, enables PIN entry and reads the encrypted PIN back. Every member carries a DispId
 * that must match the COM type library. ComImport with TypeIdentifier marks an embedded interop
 * type, which is matched to other copies by its Guid and not by assembly.
 */
namespace OposPINPad_CCO
{
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("CCB95131-B81E-11D2-AB74-0040054C3719")]
    [System.Runtime.InteropServices.TypeIdentifier()]
    public interface IOPOSPINPad : OposPINPad_CCO.IOPOSPINPad_1_10
    {

#region IOPOSPINPad Members

        /// <summary>
        /// Both accessors reuse the property's DispId 16. A changed number would send late-bound
        /// calls to a different member.
        /// </summary>
        [System.Runtime.InteropServices.DispId(16)]
        bool DataEventEnabled
        {
            [System.Runtime.InteropServices.DispId(16)]
            get;

            [System.Runtime.InteropServices.DispId(16)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        [System.Runtime.InteropServices.DispId(17)]
        bool DeviceEnabled
        {
            [System.Runtime.InteropServices.DispId(17)]
            get;

            [System.Runtime.InteropServices.DispId(17)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// The int result is the COM method's retval value. Because PreserveSig is not applied, a
        /// failing HRESULT is raised as an exception instead of returned.
        /// </summary>
        [System.Runtime.InteropServices.DispId(32)]
        int ClaimDevice(
            [System.Runtime.InteropServices.In()] int Timeout);

        [System.Runtime.InteropServices.DispId(35)]
        int Close();

        /// <summary>
        /// DeviceName is marshaled as a BSTR, so the callee receives a length-prefixed string
        /// allocated with the COM allocator.
        /// </summary>
        [System.Runtime.InteropServices.DispId(37)]
        int Open(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DeviceName);

        [System.Runtime.InteropServices.DispId(38)]
        int ReleaseDevice();

        /// <summary>
        /// Both getter and setter marshal the value as a BSTR, and a null string passes as a null
        /// BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(50)]
        string AccountNumber
        {
            [System.Runtime.InteropServices.DispId(50)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;

            [System.Runtime.InteropServices.DispId(50)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Only a getter is declared, so this value can be read through this interface but not
        /// assigned.
        /// </summary>
        [System.Runtime.InteropServices.DispId(51)]
        string AdditionalSecurityInformation
        {
            [System.Runtime.InteropServices.DispId(51)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Currency marshaling carries the decimal as a 64-bit integer scaled by 10,000, so 12.34
        /// travels as 123400. Fractions finer than 0.0001 have no place in that form.
        /// </summary>
        [System.Runtime.InteropServices.DispId(52)]
        decimal Amount
        {
            [System.Runtime.InteropServices.DispId(52)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;

            [System.Runtime.InteropServices.DispId(52)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }

        /// <summary>
        /// Read-only, like AdditionalSecurityInformation, and returned as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(60)]
        string EncryptedPIN
        {
            [System.Runtime.InteropServices.DispId(60)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        [System.Runtime.InteropServices.DispId(68)]
        string Track1Data
        {
            [System.Runtime.InteropServices.DispId(68)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;

            [System.Runtime.InteropServices.DispId(68)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        [System.Runtime.InteropServices.DispId(69)]
        string Track2Data
        {
            [System.Runtime.InteropServices.DispId(69)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;

            [System.Runtime.InteropServices.DispId(69)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// PINPadSystem is passed as a BSTR and TransactionHost as a plain int, and both are inputs
        /// only.
        /// </summary>
        [System.Runtime.InteropServices.DispId(80)]
        int BeginEFTTransaction(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PINPadSystem,
            [System.Runtime.InteropServices.In()] int TransactionHost);

        [System.Runtime.InteropServices.DispId(82)]
        int EnablePINEntry();

#endregion
    }
}
