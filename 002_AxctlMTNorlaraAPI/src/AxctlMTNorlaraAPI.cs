/*
 * Hosts the ActiveX control named by the CLSID in a Windows Forms AxHost so that it can be placed
 * on a form. Each public method forwards its arguments unchanged to the control's _MTNorlaraAPI
 * interface and returns the control's int result. That interface reference is set only in
 * AttachInterfaces, so every forwarding method throws InvalidActiveXStateException until the host
 * has created and attached the control. CreateSink connects an event multicaster to the control's
 * __MTNorlaraAPI connection point, and DetachSink disconnects it through the stored cookie.
 */
namespace AxctlMTNorlaraAPI
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// The GUID here and the one passed to the base constructor must be the same, because AxHost
    /// creates the COM object from the constructor string.
    /// </summary>
    [DesignTimeVisible(true), AxHost.ClsidAttribute("{89dd9f9f-bec5-440b-9b40-22287276bdd0}")]
    public class AxMTNorlaraAPI : AxHost
    {
        /// <summary>
        /// Stays null until AttachInterfaces casts the created control successfully, and each
        /// forwarding method checks it before calling through.
        /// </summary>
        private ctlMTNorlaraAPI._MTNorlaraAPI ocx;
        private AxMTNorlaraAPIEventMulticaster eventMulticaster;
        /// <summary>
        /// Stays null if CreateSink failed, and DetachSink relies on its catch block for that case.
        /// </summary>
        private ConnectionPointCookie cookie;

        public AxMTNorlaraAPI() : base("89dd9f9f-bec5-440b-9b40-22287276bdd0")
        {
        }

        /// <summary>
        /// Arguments marked ref let the control write back into the caller's variable, so callers
        /// should read the ref values again after the call.
        /// </summary>
        public virtual int GetDevice(int lplDeviceContext, ref string lpszDeviceName)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("GetDevice", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.GetDevice(lplDeviceContext, ref lpszDeviceName);
        }

        public virtual int OpenDevice(string lpszDeviceName)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("OpenDevice", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.OpenDevice(lpszDeviceName);
        }

        public virtual int CloseDevice(string lpszDeviceName)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("CloseDevice", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.CloseDevice(lpszDeviceName);
        }

        /// <summary>
        /// The options, value and buffer size are all passed by ref, so the control can change any
        /// of them as well as returning its int code.
        /// </summary>
        public virtual int SetValue(ref string lpszOptions, string lpszSection, string lpszKey, ref string lpszValue, ref int lplBufferSize)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("SetValue", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.SetValue(ref lpszOptions, lpszSection, lpszKey, ref lpszValue, ref lplBufferSize);
        }

        public virtual int GetValue(string lpszOptions, string lpszSection, string lpszKey, ref string lpszResult, ref int lplBufferSize)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("GetValue", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.GetValue(lpszOptions, lpszSection, lpszKey, ref lpszResult, ref lplBufferSize);
        }

        /// <summary>
        /// Unlike SetValue, the value is passed by value here, so the caller's string is never
        /// changed; only the options and buffer size come back.
        /// </summary>
        public virtual int SetIndexValue(ref string lpszOptions, string lpszSection, string lpszKey, int lpiIndex, string lpszValue, ref int lplBufferSize)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("SetIndexValue", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.SetIndexValue(ref lpszOptions, lpszSection, lpszKey, lpiIndex, lpszValue, ref lplBufferSize);
        }

        public virtual int GetIndexValue(string lpszOptions, string lpszSection, string lpszKey, int lpiIndex, ref string lpszResult, ref int lplBufferSize)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("GetIndexValue", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.GetIndexValue(lpszOptions, lpszSection, lpszKey, lpiIndex, ref lpszResult, ref lplBufferSize);
        }

        public virtual int QueryInfo(string lpszDeviceName, string lpszQueryParam, ref string lpszResult, ref int lplLength)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("QueryInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.QueryInfo(lpszDeviceName, lpszQueryParam, ref lpszResult, ref lplLength);
        }

        public virtual int ProcessCheck(string lpszDeviceName, string lpszOptions, ref string lpszDocInfo, ref int lplDocInfoSize)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("ProcessCheck", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.ProcessCheck(lpszDeviceName, lpszOptions, ref lpszDocInfo, ref lplDocInfoSize);
        }

        public virtual int SendCommand(string lpszDeviceName, string lpszCommand, ref string lpszResult, ref int lplLength)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("SendCommand", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.SendCommand(lpszDeviceName, lpszCommand, ref lpszResult, ref lplLength);
        }

        public virtual int GetImage(string lpszDeviceName, string lpszImageId, ref string lpszImageBuffer, ref int lplImageSize)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("GetImage", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.GetImage(lpszDeviceName, lpszImageId, ref lpszImageBuffer, ref lplImageSize);
        }

        /// <summary>
        /// The short flag is passed straight through, and no conversion from bool takes place in
        /// this wrapper.
        /// </summary>
        public virtual void LogEnable(short bEnable)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("LogEnable", AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.LogEnable(bEnable);
        }

        public virtual void SetLogLevel(int lpLevel)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("SetLogLevel", AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.SetLogLevel(lpLevel);
        }

        public virtual void SetLogFileHandle(int lpHandle)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("SetLogFileHandle", AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.SetLogFileHandle(lpHandle);
        }

        /// <summary>
        /// Any failure while connecting is swallowed, so the control's methods still work but no
        /// events reach the multicaster.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                eventMulticaster = new AxMTNorlaraAPIEventMulticaster(this);
                // The interface type chooses which connection point of the control the multicaster
                // is advised on.
                cookie = new ConnectionPointCookie(ocx, eventMulticaster, typeof(ctlMTNorlaraAPI.__MTNorlaraAPI));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// If the connection was never made, cookie is null and the resulting exception is caught
        /// and ignored.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// If the cast fails, ocx stays null, so the error only appears later as
        /// InvalidActiveXStateException from whichever method is called first.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                ocx = (ctlMTNorlaraAPI._MTNorlaraAPI)GetOcx();
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// ClassInterfaceType.None means COM sees only the implemented __MTNorlaraAPI interface on this
    /// sink.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxMTNorlaraAPIEventMulticaster : ctlMTNorlaraAPI.__MTNorlaraAPI
    {
        /// <summary>
        /// Back reference to the host, given once in the constructor; the class as written declares
        /// no event handlers that use it.
        /// </summary>
        private AxMTNorlaraAPI parent;

        public AxMTNorlaraAPIEventMulticaster(AxMTNorlaraAPI parent)
        {
            this.parent = parent;
        }
    }
}
