using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Media.Imaging;
using System.Xml.Linq;

/// <summary>
/// Assembly used to interface with the MagTek XML MICR Driver
/// </summary>
namespace SCMagTekControl
{
    /// <summary>
    /// Each public call opens the device, works, and closes it again; m_bDeviceOpened is the only
    /// record of session state, and instances are not synchronised apart from the static log lock.
    /// </summary>
    public class SCMagTekControl
    {
        #region Constant Variables

        //MagTek MICR Constants
        private const short MICR_ST_OK = 0;

        #endregion

        #region Member Variables

        /// <summary>
        /// List containing all the device names supported by this MagTek driver
        /// </summary>
        public List<string> ListDeviceNames { get; } = new List<string>
        {
            "NORLARA_ETHER", //ETHERNET device type
            "NORLARA_USB", //USB device type
            "STX_ETHER", //ETHERNET device type
            "STX_USB", //USB device type
            "MagTek HQ Test", //Test for Ethernet 
            "STX.STX001", //STX USB with the default name
            "" //Select USB Devices
        };

        // Application specific Path for Image File Location 
        private readonly string g_strAppPath = (Environment.GetFolderPath(
            Environment.SpecialFolder.CommonDocuments)).Trim() + "\\Storage Commander Software\\Temp\\";

        /// <summary>
        ///  Indicates if the device is opened.
        /// </summary>
        private bool m_bDeviceOpened;

        // Current selected device name
        private readonly string m_strCurrentDeviceName = "STX.STX001";

        // to handle to document data sent by the device
        private string m_strDocInfo;

        // Contains all the options that are to be sent to the MagTek driver when media is scanned
        private string m_strOptions;

        /// <summary>
        /// Contains information about the previous error that occurred when this assembly was called
        /// </summary>
        public string LastErrorMessage { get; set; }

        // Synchronizes writes to the SCMagTekControl.log file
        private static readonly object _lock = new object();
        #endregion

        #region External C++ Function Prototypes

        /// <summary>
        /// Closes an open handle to the specified device.
        ///
        /// After calling MTMICRCloseDevice, an application can no longer use the specified device.
        /// Any information that is leftover in the device will be reset and all hard drive 
        /// image files that have been created will be deleted. An error will be
        /// returned if there is attempt to close a device that is not currently open.<see cref="MTMICROpenDevice"/>
        /// </summary>
        /// <param name="strDeviceName">A pointer to null terminated string that specifies the device to close.</param>
        /// <returns>
        /// Upon exit, the return value is one of the following values.
        ///
        /// MICR_ST_OK  Success.
        /// Failure. Call the <see cref="GetLastError"/>function for error codes.<see cref="GetLastError"/>
        /// </returns>
        [DllImport("mtxmlmcr.dll", SetLastError = true)]
        private static extern int MTMICRCloseDevice(string strDeviceName);

        /// <summary>
        /// Enumerates and retrieves the device name of a specified device.<remarks>Macro Name: MTMICRGetDevice</remarks>
        /// </summary>
        /// <param name="dwDeviceContext">Reserved, must be zero.</param>
        /// <param name="strDeviceName">A pointer to buffer containing the device name.</param>
        /// <returns>
        /// Upon exit, the return value is one of the following values.
        ///
        /// Success.
        /// Failure. Call the <see cref="GetLastError"/>function for error codes.
        /// MICR_ST_OVERFLOW  Overflows because of buffer specified in lpszName has
        /// insufficient memory allocated.
        /// No more match found
        /// </returns>
        [DllImport("mtxmlmcr.dll", SetLastError = true)]
        private static extern int MTMICRGetDevice(int dwDeviceContext, StringBuilder strDeviceName);

        /// <summary>
        /// Gets a image data from a specified Answer Document file.
        ///
        /// In order to speed data exchange byte arrays are used, since Binarywriter and Binaryreader 
        /// classes are not supported in C++.<see cref="MTMICRGetDevice"/>
        /// </summary>
        /// <param name="strDeviceName">A pointer to a null terminated string that specifies a device name to the image source on the MicroTouch engine.</param>
        /// <param name="strImageID">The info element must be included in the image ID string, 
        /// either in the prefix portion when the option say prefixinfo:true or in the 
        /// name portion otherwise. For example, 'info5' for check MICR info, or 'time4' 
        /// for a time stamp.</param>
        /// <param name="imageBuf">A pointer to buffer containing image data read back.</param>
        /// <param name="nBufLength">A pointer to the actual number of bytes copied in the buffer.</param>
        /// <returns>
        /// Upon exit, the return value is one of the following values.
        ///
        /// Success.
        /// Failure. Call the <see cref="GetLastError"/>function for error codes.
        /// MICR_ST_OVERFLOW  Overflows because of buffer specified in lpszName has insufficient memory allocated.<see cref="GetLastError"/>
        /// </returns>
        [DllImport("mtxmlmcr.dll", SetLastError = true)]
        private static extern int MTMICRGetImage(
            string strDeviceName, string strImageID,
            byte[] imageBuf, ref int nBufLength);

        /// <summary>
        /// Extracts a value from an indexed array in an XML DOM string.
        ///
        /// <see cref="MTMICRGetImage"/>
        /// </summary>
        /// <param name="strDocInfo">Pointer to the MICR document information in XML format.</param>
        /// <param name="strSection">A pointer to child element name that contains index value.
        /// The index value is indicated by strKey.</param>
        /// <param name="strKey">Specify a index element as a key to retrieve.</param>
        /// <param name="nIndex">The value of the index of the specified key to return.</param>
        /// <param name="strResponse">A pointer to buffer that receives the string in XML format value specified by the key.</param>
        /// <param name="nResponseLength">The length of the buffer that contain the XML data.
        /// The buffer must be large enough to include a terminating null character.</param>
        /// <returns>
        /// Upon exit, the return value is one of the following values.
        ///
        /// Success.
        /// Failure. Call the <see cref="GetLastError"/>function for error codes.
        /// MICR_ST_OVERFLOW  Overflows because of buffer specified in lpszName has
        /// insufficient memory allocated.
        /// </returns>
        [DllImport("mtxmlmcr.dll", SetLastError = true)]
        private static extern int MTMICRGetIndexValue(string strDocInfo, string strSection, string strKey, int nIndex,
                                                      StringBuilder strResponse, ref int nResponseLength);

        /// <summary>
        /// Extracts a value from a specified XML document.<code>
        /// Example: TrackData1 is in the MSRInfo section:
        /// strSection="MSRInfo";
        /// strKey="TrackData1";
        /// Example: BytesReturned is in MediaInfo section:
        /// strSection="MediaInfo";
        /// strKey="BytesReturned";</code><remarks>See Command Document for more details.</remarks>
        /// </summary>
        /// <param name="strDocInfo">Pointer to the Answer document information in XML format; 
        /// cannot be NULL.</param>
        /// <param name="strSection">A pointer to child element name that contains the key specified below.</param>
        /// <param name="strKey">Specifies the key as the name of the XML element containing the value to retrieve.</param>
        /// <param name="strResponse">r pointer to buffer that receives the value specified by the key.</param>
        /// <param name="nResponseLength">the length of the buffer that contain the XML data. 
        /// The buffer must be large enough to include a terminating null character.</param>
        /// <returns>
        /// Upon exit, the return value is one of the following values.
        ///
        /// MICR_ST_OK  Success.
        /// Failure. Call the <see cref="GetLastError"/>function for error codes.
        /// MICR_ST_OVERFLOW  Overflows because of buffer specified in lpszName has insufficient memory allocated.<see cref="GetLastError"/>
        /// </returns>
        [DllImport("mtxmlmcr.dll", SetLastError = true)]
        private static extern int MTMICRGetValue(string strDocInfo, string strSection, string strKey, StringBuilder strResponse, ref int nResponseLength);

        /// <summary>
        /// Opens a device with automatic media and MICR detection.
        ///
        /// When this function is called, the device is reset and initialized. 
        /// After all devices are found and initialized, the media detection 
        /// procedure scans possible media from each device in 
        /// the order of MICR then sensor array. Once correct media is detected, 
        /// the media scan procedure ends immediately. This function should always be called to begin a 
        /// device session, even if there is no actual media scan needed. It's perfectly 
        /// all right to call <see cref="MTMICROpenDevice"/>, <see cref="MTMICRProcessCheck"/> and <see cref="MTMICRCloseDevice"/>
        /// back to back. Memory allocated in this call also reserves resources associated to this device,
        /// but to a less extent. Once this function success, the application has the full read/write access 
        /// to the options and configuration settings in the device.<see cref="GetLastError"/>
        /// </summary>
        /// <param name="strDeviceName">A pointer to a null terminated string that specifies the device to open.</param>
        /// <returns>
        /// Upon exit, the return value is one of the following values.
        ///
        /// MICR_ST_OK, Success.
        /// Failure. Call the <see cref="GetLastError"/> function for error codes.
        /// </returns>
        [DllImport("mtxmlmcr.dll", SetLastError = true)]
        private static extern int MTMICROpenDevice(string strDeviceName);

        /// <summary>
        /// Processes check.<code>
        /// Example for MSR Request Option:&lt;Options&gt;
        ///  &lt;Application&gt;
        ///    &lt;Transfer&gt;HTTP&lt;/Transfer&gt;
        ///    &lt;DocUnits&gt;ENGLISH&lt;/DocUnits&gt;
        ///    &lt;/Application&gt;
        ///   &lt;ProcessOptions&gt;
        ///    &lt;DocFeed&gt;MSR&lt;/DocFeed&gt;
        ///    &lt;DocFeedTimeout&gt;10000&lt;/DocFeedTimeout&gt;
        ///  &lt;MSRTimeOut&gt;dynamic&lt;/MSRTimeOut&gt;
        ///  &lt;/ProcessOptions&gt;
        /// &lt;/Options&gt;</code>
        /// </summary>
        /// <param name="strDeviceName">A pointer to a null terminated string that specifies the device.</param>
        /// <param name="strOptions">Pointer to a zero-terminated string containing options that define how the operation executes.</param>
        /// <param name="strResponse">Pointer to buffer that receives the status data in XML format on exit.</param>
        /// <param name="nResponseLength">The length of the buffer in bytes that contain the status data in XML format.
        /// The buffer must be large enough to include a terminating null character.</param>
        /// <returns>
        /// Upon exit, the return value is one of the following values.
        ///
        /// MICR_ST_OK  Success.
        /// Failure. Call the GetLastError function for error codes.
        /// MICR_ST_OVERFLOW  Overflows because of buffer specified in lpszName has insufficient memory allocated.<see cref="GetLastError"/>
        /// </returns>
        [DllImport("mtxmlmcr.dll", SetLastError = true)]
        private static extern int MTMICRProcessCheck(string strDeviceName, string strOptions, StringBuilder strResponse, ref int nResponseLength);

        /// <summary>
        /// Queries information from the device.<remarks>//Example: Device capabilities.
        /// CapsOptions = &quot;&lt;DeviceCapabilities/&gt;&quot;;</remarks>
        /// </summary>
        /// <param name="strDeviceName">A pointer to a null terminated string that specifies the device</param>
        /// <param name="strQueryParameters"></param>
        /// <param name="strResponse"></param>
        /// <param name="nResponseLength"></param>
        /// <returns></returns>
        [DllImport("mtxmlmcr.dll", SetLastError = true)]
        private static extern int MTMICRQueryInfo(string strDeviceName, string strQueryParameters, StringBuilder strResponse, ref int nResponseLength);

        /// <summary>
        /// Sends a command to the MICR device.
        /// </summary>
        /// <returns>
        /// Upon exit, the return value is one of the following values.
        ///
        /// MICR_ST_OK  Success. Otherwise, failure. Call the GetLastError function for error codes.
        /// </returns>
        [DllImport("mtxmlmcr.dll", SetLastError = true)]
        private static extern int MTMICRSendCommand(string strDeviceName, string strSendParameters, StringBuilder strResponse, ref int nResponseLength);

        /// <summary>
        /// MicrTouch command that sets a value in the specified indexed array. <code>
        /// Example:  Imagecolor index 2 set to COL24:
        /// strOptions="&lt;ImageOptions&gt;&lt;ImageColor idx=\"2\"&gt;&lt;/ImageColor&gt;&lt;/ImageOptions&gt;"; strSection="ImageOptions";
        /// strKey="ImageColor";
        /// nIndex=2; 
        /// strValue="COL24"; 
        ///  
        /// Result XML:
        /// &lt;Option&gt;&lt;ImageOption&gt;&lt;ImageColor idx=\"2\"&gt;COL24&lt;/ImageColor&gt;&lt;/ImageOptions&gt;&lt;/Option&gt;</code>
        /// </summary>
        /// <param name="strOptions">Pointer to the XML document to which the text will be added; 
        /// cannot be NULL. The buffer size is allocated at one time.</param>
        /// <param name="strSection">A pointer to name of child section that contains the key value specified below.</param>
        /// <param name="strKey">Specifies the key of the element of the indexed array in strSection that contains the value to set.</param>
        /// <param name="nIndex">Specifies the index of the key that contains the value to set. [1...1024]</param>
        /// <param name="strValue">A pointer to zero-terminated strinb that specifies the new value of the key.</param>
        /// <param name="nActualLength">the length of the setting. The buffer must be large enough to include a terminating null character.</param>
        /// <returns>
        /// Upon exit, the return value is one of the following values.
        ///
        /// Success.
        /// Failure. Call the GetLastError function for error codes.
        /// MICR_ST_OVERFLOW Overflows because of buffer specified in lpszName has insufficient memory allocated.
        /// </returns>
        [DllImport("mtxmlmcr.dll", SetLastError = true)]
        private static extern int MTMICRSetIndexValue(StringBuilder strOptions, string strSection, string strKey, int nIndex, string strValue, ref int nActualLength);

        /// <summary>
        /// Records internal debug messages in a file.
        /// </summary>
        /// <param name="nEnable"></param>
        /// <returns>
        /// Upon exit, the return value is one of the following values.
        ///
        /// MICR_ST_OK  Success. Otherwise, failure. Call the GetLastError function for error codes.
        ///</returns>
        [DllImport("mtxmlmcr.dll", SetLastError = true)]
        private static extern int MTMICRSetLogEnable(int nEnable);

        /// <summary>
        /// Sets the handle of an existing log file.
        ///
        /// The purpose of this function is to allow the driver to write debug 
        /// and error messages into the log file that is being opened by the application. 
        /// A log file is basically a text file, which can be opened either in exclusive
        /// mode or sharing mode among multiple tasks. After creating a log file, 
        /// you should pass the file handler to this API so that log events can be saved
        /// to the log file.
        /// </summary>
        /// <param name="hLogHandle">Specifies a handle of an existing log file.</param>
        /// <returns>
        /// Upon exit, the return value is one of the following values.
        ///
        /// MICR_ST_OK  Success. Otherwise, failure. Call the GetLastError function for error codes.
        /// </returns>
        [DllImport("mtxmlmcr.dll", SetLastError = true)]
        private static extern int MTMICRSetLogFileHandle(int hLogHandle);

        /// <summary>
        /// MicrTouch command that sets the specified value. <code>
        /// Example 1:  Transfer setting:
        /// strSection="Application";
        /// strKey="Transfer;
        /// strValue="HTTP";
        /// Result XML:
        /// &lt;Options&gt;&lt;Application&gt;&lt;Transfer&gt;HTTP&lt;/Transfer&gt;&lt;/Application&gt;
        /// &lt;/Options&gt;
        ///  
        /// Example 2:  Media Entry Timeout Setting:
        /// strSection="ProcessOptions";
        /// strKey="MediaTimeout";
        /// strValue="10000";
        /// Result XML:
        /// &lt;Options&gt;&lt;ProcessOptions&gt;&lt;MediaTimeout&gt;10000&lt;/MediaTimeout&gt;&lt;/ProcessOptions&gt;&lt;</code>
        ///
        /// If the XML document is empty and the application sets a value by using an element name like
        /// ProcessOptions, that element must be created first and added to the XML
        /// document, then the key must be added to the parent element.
        /// </summary>
        /// <param name="strOptions">Pointer to the XML document to which the text will be added; 
        /// cannot be NULL. The buffer size is allocated at one time.</param>
        /// <param name="strSection">Pointer to name of the section that contains the key.
        /// Example (see remarks):
        /// strSection="Application";</param>
        /// <param name="strKey">Specifies the key of the value. The driver retrieves the value associated with the specified key.
        /// Example (see remarks):
        /// strKey="Transfer";</param>
        /// <param name="strValue">Pointer to zero-terminated string that specifies the new value of the key, 
        /// or the new XML text to insert to the XML document that the buffer pointed to by the pXMLDOM parameter contains.</param>
        /// <param name="nActualLength">the length of the setting. The buffer must be large enough to include a terminating null character.</param>
        /// <returns>
        /// Upon exit, the return value is one of the following values.
        ///
        /// MICR_ST_OK  Success. Otherwise, failure. Call the GetLastError function for error codes.</returns>
        [DllImport("mtxmlmcr.dll", SetLastError = true)]
        private static extern int MTMICRSetValue(StringBuilder strOptions, string strSection, string strKey, string strValue, ref int nActualLength);

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct ShellExecuteInfo
        {
            private int cbSize;
            private uint mask;
            private IntPtr hwnd;
            private IntPtr lpVerb;
            private IntPtr lpFile;
            private IntPtr lpParameters;
            private IntPtr lpDirectory;
            private int nShow;
            private IntPtr hInstApp;

            //Optional members
            private IntPtr lpIDList;
            private IntPtr lpClass;
            private IntPtr hkeyClass;
            private uint dwHotKey;
            private IntPtr hIcon;
            private IntPtr hProcess;
        }

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(int hHandle);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern int CreateFile(string lpFileName, uint dwDesiredAccess, uint dwShareMode, uint lpSecurityAttributes, uint dwCreationDisposition, uint dwFlagsAndAttributes, int hTemplateFile);

        [DllImport("shell32.dll", CharSet = CharSet.Ansi)]
        private static extern bool ShellExecuteEx(ref ShellExecuteInfo lpExecInfo);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool WriteFile(int hFile, byte[] pBuf, int nBytesToWrite, ref int nBytesWritten, IntPtr pOverlapped);
        #endregion

        #region Public Methods

        /// <summary>
        /// Called to close the connection when data is done being transferred.
        /// </summary>
        /// <returns> Status int returned by the close connection function </returns>
        public int CloseCurrentDevice()
        {
            // The flag is cleared before the driver call, so it reads false even when
            // MTMICRCloseDevice fails or throws; callers treat the device as closed either way.
            Log("=== CloseCurrentDevice Started === Device: " + m_strCurrentDeviceName);
            Log($"Current device opened status before close: {m_bDeviceOpened}");

            try
            {
                Log("Setting m_bDeviceOpened to false...");
                m_bDeviceOpened = false;
                Log("m_bDeviceOpened set to false.");

                Log("Calling MTMICRCloseDevice for device: " + m_strCurrentDeviceName);
                // Success or failure is only logged here; the driver's return code is passed back
                // unchanged, and -1 is returned only when an exception escapes.
                int nRC = MTMICRCloseDevice(m_strCurrentDeviceName);
                Log($"MTMICRCloseDevice returned: {nRC} (MICR_ST_OK = {MICR_ST_OK})");
                Log("Device Response Message: " + GetErrorMessage(nRC));

                if (nRC == MICR_ST_OK)
                {
                    Log("Device " + m_strCurrentDeviceName + " closed successfully.");
                }
                else
                {
                    Log($"WARNING: MTMICRCloseDevice returned non-success code: {nRC}", true);
                }

                Log($"=== CloseCurrentDevice Ended (Returning {nRC}) ===");
                return nRC;
            }
            catch (Exception ex)
            {
                Log("Exception in CloseCurrentDevice: ", true);
                Log(ex.ToString(), true);
                Log("Exception Type: " + ex.GetType().Name, true);
                Log("Exception Message: " + ex.Message, true);
                Log("Stack Trace: " + ex.StackTrace, true);
                Log("=== CloseCurrentDevice Ended (Exception - Returning -1) ===", true);
                return -1;
            }
        }

        /// <summary>
        /// Queries the device capabilities, status and usage and formats them as readable text
        /// </summary>
        /// <returns>Returns a list of formatted sections containing the device information</returns>
        public List<string> GetDeviceInfo()
        {
            Log("=== GetDeviceInfo Started === Device: " + m_strCurrentDeviceName, true);
            List<string> lstStrDeviceInfo = new List<string>();

            try
            {
                int nRC;
                int nLength = 4096; // this is buffer length, all buffers are 4K
                StringBuilder strResponse = new StringBuilder(nLength);
                Log($"StringBuilder initialized with capacity: {strResponse.Capacity}");
                var xmlMessages = new List<string>();
                Log("XML messages list created.");

                // Open device first
                OpenDevice();
                if (!m_bDeviceOpened)
                {
                    Log("ERROR: Failed to open device. Cannot query device info.", true);
                    Log("=== GetDeviceInfo Ended (Device Open Failed) ===", true);
                    return lstStrDeviceInfo;
                }

                // --- get device capabilities
                Log("Querying DeviceCapabilities...");
                // nLength is passed by ref and may be changed by the driver, which is why it is
                // set back to 4096 before every later query.
                nRC = MTMICRQueryInfo(m_strCurrentDeviceName, "DeviceCapabilities", strResponse, ref nLength);
                Log($"MTMICRQueryInfo (DeviceCapabilities) returned: {nRC} (MICR_ST_OK = {MICR_ST_OK})");
                Log("Device Response Message: " + GetErrorMessage(nRC));

                if (nRC == MICR_ST_OK)
                {
                    string response = strResponse.ToString();
                    xmlMessages.Add(response);
                    Log($"DeviceCapabilities retrieved successfully. XML length: {response.Length}");
                    Log("DeviceCapabilities XML: " + response);
                }
                else
                {
                    Log($"WARNING: Failed to retrieve DeviceCapabilities. Error code: {nRC}", true);
                }

                // Re-open to prepare for next query
                RestartConnection();
                if (!m_bDeviceOpened)
                {
                    Log("ERROR: Device not open after RestartConnection.", true);
                    CloseCurrentDevice();
                    Log("=== GetDeviceInfo Ended (Device Not Open After Restart) ===", true);
                    return lstStrDeviceInfo;
                }

                // --- get device status
                nLength = 4096; // this is buffer length, all buffers are 4K
                strResponse = new StringBuilder(nLength);
                Log("Querying DeviceStatus...");
                nRC = MTMICRQueryInfo(m_strCurrentDeviceName, "DeviceStatus", strResponse, ref nLength);
                Log($"MTMICRQueryInfo (DeviceStatus) returned: {nRC} (MICR_ST_OK = {MICR_ST_OK})");
                Log("Device Response Message: " + GetErrorMessage(nRC));

                if (nRC == MICR_ST_OK)
                {
                    string response = strResponse.ToString();
                    xmlMessages.Add(response);
                    Log($"DeviceStatus retrieved successfully. XML length: {response.Length}");
                    Log("DeviceStatus XML: " + response);
                }
                else
                {
                    Log($"WARNING: Failed to retrieve DeviceStatus. Error code: {nRC}", true);
                }

                // Re-open to prepare for next query
                RestartConnection();
                if (!m_bDeviceOpened)
                {
                    Log("ERROR: Device not open after RestartConnection.", true);
                    CloseCurrentDevice();
                    Log("=== GetDeviceInfo Ended (Device Not Open After Restart) ===", true);
                    return lstStrDeviceInfo;
                }

                // --- get device usage
                nLength = 4096; // this is buffer length, all buffers are 4K
                strResponse = new StringBuilder(nLength);
                Log("Querying DeviceUsage...");
                nRC = MTMICRQueryInfo(m_strCurrentDeviceName, "DeviceUsage", strResponse, ref nLength);
                Log($"MTMICRQueryInfo (DeviceUsage) returned: {nRC} (MICR_ST_OK = {MICR_ST_OK})");
                Log("Device Response Message: " + GetErrorMessage(nRC));

                if (nRC == MICR_ST_OK)
                {
                    string response = strResponse.ToString();
                    xmlMessages.Add(response);
                    Log($"DeviceUsage retrieved successfully. XML length: {response.Length}");
                    Log("DeviceUsage XML: " + response);
                }
                else
                {
                    Log($"WARNING: Failed to retrieve DeviceUsage. Error code: {nRC}", true);
                }

                // The device is closed before parsing, so a malformed XML response that throws
                // below happens with the device already closed, and the catch block's close is
                // skipped since the flag is false.
                CloseCurrentDevice();

                // Parse collected XML messages
                Log($"Total XML messages collected: {xmlMessages.Count}");
                Log("Beginning XML parsing...");
                var statusInfo = new StringBuilder();
                var capabilitiesInfo = new StringBuilder();
                var usageInfo = new StringBuilder();

                int messageIndex = 0;
                // Each response is parsed separately and checked for all three sections, so a
                // section is reported whichever response holds it; a failed query adds nothing to
                // xmlMessages, and its section is simply missing from the result.
                foreach (string xml in xmlMessages)
                {
                    messageIndex++;
                    Log($"Parsing XML message {messageIndex} of {xmlMessages.Count}...");
                    // XDocument.Parse throws on malformed or empty XML; the catch below then
                    // returns whatever was collected, which is still an empty list because the
                    // output is built only after all parsing.
                    XDocument doc = XDocument.Parse(xml);
                    XElement root = doc.Root;
                    Log($"XML root element: " + (root?.Name.LocalName ?? "(null)"));

                    // Parse DeviceStatus
                    if (root.Element("DeviceStatus") != null)
                    {
                        Log("Processing DeviceStatus element...");
                        statusInfo.AppendLine("=== Device Status ===");
                        int statusCount = 0;
                        foreach (XElement elem in root.Element("DeviceStatus").Elements())
                        {
                            statusCount++;
                            statusInfo.AppendLine($"  {elem.Name.LocalName}: {elem.Value}");
                        }
                        statusInfo.AppendLine();
                        Log($"DeviceStatus: {statusCount} elements processed.");
                    }
                    else
                    {
                        Log("No DeviceStatus element found in this XML.");
                    }

                    // Parse DeviceCapabilities
                    if (root.Element("DeviceCapabilities") != null)
                    {
                        Log("Processing DeviceCapabilities element...");
                        capabilitiesInfo.AppendLine("=== Device Capabilities ===");
                        int capCount = 0;
                        foreach (XElement elem in root.Element("DeviceCapabilities").Elements())
                        {
                            capCount++;
                            string originalValue = elem.Value;
                            string value = elem.Value;

                            // Convert T/F to True/False
                            if (value == "T")
                                value = "True";
                            else if (value == "F")
                                value = "False";
                            else if (value == "BOTH")
                                value = "Both Sides";
                            else if (value == "NONE")
                                value = "None";

                            capabilitiesInfo.AppendLine($"  {elem.Name.LocalName}: {value}");

                            if (originalValue != value)
                            {
                                Log($"  Capability '{elem.Name.LocalName}': '{originalValue}' -> '{value}'");
                            }
                        }
                        capabilitiesInfo.AppendLine();
                        Log($"DeviceCapabilities: {capCount} elements processed.");
                    }
                    else
                    {
                        Log("No DeviceCapabilities element found in this XML.");
                    }

                    // Parse DeviceUsage
                    if (root.Element("DeviceUsage") != null)
                    {
                        usageInfo.AppendLine("=== Device Usage ===");
                        foreach (XElement elem in root.Element("DeviceUsage").Elements())
                        {
                            usageInfo.AppendLine($"  {elem.Name.LocalName}: {elem.Value}");
                        }
                        usageInfo.AppendLine();
                    }
                }

                // Build final output
                if (statusInfo.Length > 0)
                {
                    lstStrDeviceInfo.Add(statusInfo.ToString());
                    Log(statusInfo.ToString());
                }

                if (capabilitiesInfo.Length > 0)
                {
                    lstStrDeviceInfo.Add(capabilitiesInfo.ToString());
                    Log(capabilitiesInfo.ToString());
                }

                if (usageInfo.Length > 0)
                {
                    lstStrDeviceInfo.Add(usageInfo.ToString());
                    Log(usageInfo.ToString());
                }

                Log("=== GetDeviceInfo Ended (Success) ===");
                return lstStrDeviceInfo;
            }
            catch (Exception ex)
            {
                // The exception path returns the list built so far instead of rethrowing, so
                // callers see failure only as a shorter or empty list.
                Log($"Error in GetDeviceInfo: {ex}", true);
                Log("Exception Type: " + ex.GetType().Name, true);
                Log("Exception Message: " + ex.Message, true);
                Log("Stack Trace: " + ex.StackTrace, true);

                // Make sure device is closed on exception
                try
                {
                    // The device is closed only if the flag still says open, so a failure after
                    // CloseCurrentDevice has run does not close it again.
                    if (m_bDeviceOpened)
                    {
                        Log("Closing device due to exception...", true);
                        CloseCurrentDevice();
                    }
                }
                catch (Exception closeEx)
                {
                    Log($"Exception while closing device: {closeEx.Message}", true);
                }

                Log("=== GetDeviceInfo Ended (Exception) ===", true);
                return lstStrDeviceInfo;
            }
        }

        /// <summary>
        /// The driver public function that scans and decodes a MICR check document
        /// </summary>
        /// <param name="docType">The type of document that the is scanned </param>
        /// <returns> A (less informative) copy of the check object </returns>
        public object GetScan(DocType docType)
        {
            Log($"=== GetScan Started === DocType: {docType}");

            try
            {
                int nRC = -1;
                object microObject = null;

                Log($"Device opened status: {m_bDeviceOpened}");

                // Any session left open is closed first so the scan always starts from a clean
                // open.
                if (m_bDeviceOpened)
                {
                    Log("Device was already open, closing first...");
                    CloseCurrentDevice();
                }

                // FIRST call OpenDevice to ensure that device is "connected"/"responding"
                OpenDevice();
                if (!m_bDeviceOpened)
                {
                    Log("ERROR: Failed to open device. Cannot proceed.", true);
                    Log("=== GetScan Ended (Device Open Failed) ===", true);
                    return null;
                }

                // Init process options
                Log("Calling ProcessInit...");
                // ProcessInit clears m_strOptions and m_strDocInfo, so values from an earlier scan
                // can never be sent with this one.
                ProcessInit();
                Log("ProcessInit completed.");

                // Set options to needed values
                Log($"Calling SetupOptions with DocType: {docType}...");
                // SetupOptions only builds the options XML locally; nothing is sent to the device
                // until MTMICRProcessCheck.
                nRC = SetupOptions(docType);
                if (nRC != MICR_ST_OK)
                {
                    Log($"Setup Options FAILED with return code: {nRC}", true);
                    Log("Closing device due to setup failure...", true);
                    CloseCurrentDevice();
                    Log("=== GetScan Ended (Setup Options Failed) ===", true);
                    return null;
                }
                else
                {
                    Log("Setup Options succeeded.");
                    Log("Begin Process Options Info...");
                    Log(m_strOptions);
                    Log("End Process Options Info...");
                }

                // initialize the doc info
                m_strDocInfo = "";

                // ReOpenMICR device to process check
                // Due to device entering idle mode, need to close and reopen to wake it up
                RestartConnection();
                if (!m_bDeviceOpened)
                {
                    Log("ERROR: Device not open after RestartConnection. Cannot proceed.", true);
                    Log("=== GetScan Ended (Device Not Open After Restart) ===", true);
                    return null;
                }

                // Scan document
                switch (docType)
                {
                    case DocType.CHECK:
                    case DocType.IDCARD:
                        Log($"Document type selected: {docType}");
                        microObject = GetCheck();
                        break;
                    case DocType.MSR:
                        Log("Document type selected: MSR");
                        microObject = GetMSR();
                        break;
                    default:
                        Log("Document type selected: UNKNOWN");
                        microObject = null;
                        break;
                }

                // Close Device
                Log("Closing device after scan operation...");
                // The device is closed whether or not the scan produced a result, so every path
                // out of GetScan leaves it closed unless an exception happens while closing.
                CloseCurrentDevice();
                Log("=== GetScan Ended (Success) ===");
                return microObject;
            }
            catch (Exception ex)
            {
                // These exception logs use the single-argument overload, so nothing from this
                // catch reaches the log file.
                Log("Exception in GetScan: " + ex);
                Log("Exception Type: " + ex.GetType().Name);
                Log("Exception Message: " + ex.Message);
                Log("Stack Trace: " + ex.StackTrace);

                // Ensure device is closed on exception
                try
                {
                    if (m_bDeviceOpened)
                    {
                        Log("Closing device due to exception...");
                        CloseCurrentDevice();
                    }
                }
                catch (Exception closeEx)
                {
                    Log("Exception while closing device: " + closeEx.Message);
                }
                Log("=== GetScan Ended (Exception) ===");
                // Null is returned for every failure here, so a caller cannot tell a failed open
                // or setup from an exception or an unknown DocType.
                return null;
            }
        }

        /// <summary>
        /// Closes the device and after a time out reopens it
        /// </summary>
        public void RestartConnection()
        {
            CloseCurrentDevice();
            Thread.Sleep(100);
            OpenDevice();
            Thread.Sleep(100);
        }

        /// <summary>
        /// Called whenever the driver detects and error an logs a helpful message about that error
        /// </summary>
        /// <param name="errorCode">The original error code that was detected by the driver when a problem was found</param>
        /// <returns> Returns a string that is a copy of the error that occured along with the meaning </returns>
        private static string GetErrorMessage(int errorCode)
        {
            switch (errorCode)
            {
                case 0:
                    return "Success";
                case 1:
                    return "Unknown Error";
                case 2:
                    return "Bad Parameter";
                case 3:
                    return "Operation Pending";
                case 4:
                    return "Operation Failed";
                case 5:
                    return "OverFlow";
                case 6:
                    return "Device Not Found";
                case 7:
                    return "Access Denied";
                case 8:
                    return "Device Not Responding";
                case 9:
                    return "Device Not Ready";
                case 10:
                    return "Hopper Empty";
                case 11:
                    return "Error Copying File";
                case 12:
                    return "Error Reading Check";
                case 13:
                    return "No Images Specified";
                case 14:
                    return "No Image Found";
                case 15:
                    return "No Checks to Process";
                case 16:
                    return "Not Enough Memory";
                case 17:
                    return "Key not found";
                case 18:
                    return "Section not found";
                case 19:
                    return "Invalid Section";
                case 20:
                    return "Error Bad Buffer Length";
                case 21:
                    return "Function not supported";
                case 22:
                    return "Error allocating memory";
                case 23:
                    return "Request timed out.";
                case 24:
                    return "Error getting the length of the data returned from the device.";
                case 25:
                    return "Error connecting to the device.";
                case 26:
                    return "Error device is not open.";
                case 27:
                    return "Error getting the pointer to DOM.";
                case 28:
                    return "Error loading XML.";
                case 29:
                    return "Error finding key number.";
                case 30:
                    return "Error connecting to internet.";
                case 31:
                    return "Error HTTP Open.";
                case 32:
                    return "Error HTTP Send.";
                case 33:
                    return "Error creating event.";
                case 34:
                    return "Error DOM: creating node.";
                case 35:
                    return "Error DOM: query interface.";
                case 36:
                    return "Error DOM: add key.";
                case 37:
                    return "Error DOM: append child.";
                case 38:
                    return "Error DOM: get document element.";
                case 39:
                    return "Error DOM: get xml.";
                case 40:
                    return "Error DOM: get item.";
                case 41:
                    return "Error DOM: get child node.";
                case 42:
                    return "Error DOM: get base name.";
                case 43:
                    return "Error DOM: get length.";
                case 44:
                    return "Error DOM: get element by tag name.";
                case 45:
                    return "Error DOM: get text.";
                case 46:
                    return "Error DOM: put text.";
                case 47:
                    return "Error HTP Query Info.";
                case 48:
                    return "Error insufficient data.";
                case 49:
                    return "Error Bad HTTP Connection";
                case 50:
                    return "Error Get Zero Content Length";
                case 51:
                    return "Error Bad Device Name";
                case 52:
                    return "Error Bad Doc Info Buffer";
                case 53:
                    return "Error Bad Section Name";
                case 54:
                    return "Error Bad Key Name";
                case 55:
                    return "Error Bad Value Buffer";
                case 56:
                    return "Error Bad Buffer Length";
                case 57:
                    return "Error Bad Query Parameter";
                case 58:
                    return "Error Bad Image Name";
                case 59:
                    return "Error Bad Buffer";
                case 60:
                    return "Error Bad Buffer Size";
                case 61:
                    return "Error Bad Connect Request Timeout.";
                case 62:
                    return "Error Insufficient Disk space.";
                case 63:
                    return "Error MSXML Not Found.";
                case 64:
                    return "Error Query Content failed.";
                case 65:
                    return "Error Internet Connection failed.";
                case 66:
                    return "Error Bad IP or Domain name.";
                case 67:
                    return "Error USB Get Data Failed.";
                case 68:
                    return "Error WinInet Get Data Failed.";
                case 69:
                    return "Error HTTP Header Not Found.";
                case 70:
                    return "Error USB Send Request Failed.";
                default:
                    return "Unrecognized error code.";
            }
        }

        /// <summary>
        /// Utility function to log messages to the log file.
        /// </summary>
        /// <param name="line"></param>
        private static void Log(string line)
        {
            Log(line, false);
        }

        /// <summary>
        /// Only calls with bWriteInReleaseBuild set to true reach the file; the single-argument
        /// overload passes false, so every call that goes through it is dropped, whatever the build
        /// configuration.
        /// </summary>
        private static void Log(string line, bool bWriteInReleaseBuild) {
            try
            {
                // This early return is what makes the plain Log(line) calls no-ops, so to see a
                // message in the log its call must pass true.
                if (bWriteInReleaseBuild == false)
                {
                    return;
                }

                // Validate input
                if (string.IsNullOrWhiteSpace(line))
                {
                    return;
                }

                // Truncate very long lines to prevent log file bloat
                const int maxLineLength = 10000;
                // A line over 10000 characters keeps its first 10000 and gains the suffix "...
                // [truncated]", so a written line is at most 10015 characters before the timestamp
                // is added.
                if (line.Length > maxLineLength)
                {
                    line = line.Substring(0, maxLineLength) + "... [truncated]";
                }

                // Sanitize line - remove quotation marks and trim whitespace
                line = line.Trim().Trim('"');

                // Determine log file path
                string commonDocumentsPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
                string logDirectory = Path.Combine(commonDocumentsPath, "Storage Commander Software", "Logs");

                // Ensure directory exists
                Directory.CreateDirectory(logDirectory);

                var sLogFiles = new[] {
                    "SCMagTekControl.log",
                };

                // Each entry is prefixed with DateTime.Now in the current culture's default
                // format, so the timestamp layout follows the machine's regional settings.
                string logEntry = $"{DateTime.Now} {line}";

                // Write to log file
                lock (_lock)
                {
                    foreach (var sLogFile in sLogFiles)
                    {
                        string logFilePath = Path.Combine(logDirectory, sLogFile);
                        // Rotate log file if needed
                        RotateLogFileIfNeeded(logFilePath);

                        // A new writer is opened and disposed for every entry, so nothing stays
                        // buffered if the process stops between calls.
                        using (StreamWriter writer = new StreamWriter(logFilePath, append: true))
                        {
                            writer.WriteLine(logEntry);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Silently fail if logging fails - don't disrupt main application
            }
        }

        /// <summary>
        /// Rotates the log file if it exceeds the maximum size.
        /// </summary>
        /// <param name="filePath">The path to the log file.</param>
        private static void RotateLogFileIfNeeded(string filePath)
        {
            try
            {
                // 25 * 1024 * 1024 = 26214400 bytes; rotation starts only when the file is
                // strictly larger than this.
                const long maxLogFileSizeBytes = 25 * 1024 * 1024; // 25 MB

                FileInfo fileInfo = new FileInfo(filePath);
                if (fileInfo.Exists && fileInfo.Length > maxLogFileSizeBytes)
                {
                    // Archive the old log file
                    string timestamp = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                    string archivePath = Path.Combine(fileInfo.DirectoryName, Path.GetFileNameWithoutExtension(filePath) + "_" + timestamp + fileInfo.Extension);
                    // After the move no file exists at filePath, so the StreamWriter in Log
                    // creates a new empty file there.
                    File.Move(filePath, archivePath);
                }
            }
            catch (Exception)
            {
                // Silently fail - rotation is not critical
            }
        }

        /// <summary>
        /// Issues a "ProcessCheck" command to the device. When this command is issued the most critical settings are the:
        /// 
        ///  Document Feed mode (how will the document be inserted),
        ///  MICR settings (how will the document be decoded)
        /// And(what images will be retrieved from the scan).
        /// 
        /// Memory is allocated to the check object to hold the information retrieved after the call to the driver (the documents info)
        /// </summary>
        /// <returns></returns>
        private CheckOrIdentificationCard GetCheck()
        {
            Log("=== GetCheck Started ===");

            try
            {
                // Check if device is open
                if (!m_bDeviceOpened)
                {
                    Log("ERROR: Device is not open. Cannot process check.", true);
                    Log("=== GetCheck Ended (Device Not Open) ===", true);
                    return null;
                }

                int nRC = -1;

                // Init variables
                CheckOrIdentificationCard check = new CheckOrIdentificationCard();
                check.NameOnCheck = null;
                check.RoutingNumber = null;
                check.AccountNumber = null;
                check.CheckNumber = null;
                check.Image = null;

                // Initialize other variables
                int nLength = 4096; // this is buffer length, all buffers are 4K
                StringBuilder strResponse = new StringBuilder(nLength);
                // MTMICRProcessCheck
                Log("Calling MTMICRProcessCheck for device: " + m_strCurrentDeviceName);
                // nLength comes back from this call and is reused unchanged by the GetValue call
                // that follows; it is reset before the SendCommand call.
                nRC = MTMICRProcessCheck(m_strCurrentDeviceName, m_strOptions, strResponse, ref nLength);
                Log($"MTMICRProcessCheck returned: {nRC} (MICR_ST_OK = {MICR_ST_OK})");
                Log("Device Response Message: " + GetErrorMessage(nRC));

                if (nRC == MICR_ST_OK)
                {
                    m_strDocInfo = strResponse.ToString();
                    Log($"Document info received. Length: {m_strDocInfo.Length}");

                    // Get Return Code
                    Log("Retrieving CommandStatus ReturnCode...");
                    // The status of this call is not checked before parsing; if the value is
                    // missing or not a number, Convert.ToInt32 throws and the catch returns null
                    // without ClearPathExit being sent.
                    nRC = MTMICRGetValue(m_strDocInfo, "CommandStatus", "ReturnCode", strResponse, ref nLength);
                    int nReturnCode = Convert.ToInt32(strResponse.ToString());
                    Log($"Process Check return code: {nReturnCode}");
                    // This message is for the GetValue call's nRC, not for the ReturnCode read
                    // from the document.
                    Log("Device Response Message: " + GetErrorMessage(nRC));
                    // The ReturnCode inside the document is separate from the status of the
                    // ProcessCheck call; both must be zero before the image and MICR are read.
                    if (nReturnCode == MICR_ST_OK)
                    { 
                        // Get the image
                        Log("DocType is CHECK. Retrieving check image...");
                        // GetImage returns an empty array instead of null on failure, so the
                        // length check is what detects no image.
                        byte[] imageArray = GetImage();

                        if (imageArray != null && imageArray.Length > 0)
                        {
                            check.Image = imageArray;
                            BitmapImage imageBitmap = new BitmapImage();
                            using (var ms = new MemoryStream(check.Image))
                            {
                                imageBitmap.BeginInit();
                                // OnLoad decodes the whole image during EndInit, so the bitmap
                                // stays usable after the MemoryStream is disposed, and Freeze lets
                                // it be used from other threads.
                                imageBitmap.CacheOption = BitmapCacheOption.OnLoad;
                                imageBitmap.StreamSource = ms;
                                imageBitmap.EndInit();
                                imageBitmap.Freeze();
                            }

                            check.ImageBitmap = imageBitmap;
                            Log($"Check image retrieved successfully. Size: {imageArray.Length} bytes");
                        }
                        else
                        {
                            Log("Failed to retrieve check image or image is empty.", true);
                        }

                        // get micr data
                        Log("Retrieving MICR data...");
                        var MICRCheck = GetMICR();
                        if (MICRCheck != null)
                        {
                            check.AccountNumber = MICRCheck.AccountNumber;
                            check.CheckNumber = MICRCheck.CheckNumber;
                            check.RoutingNumber = MICRCheck.RoutingNumber;
                            Log("MICR data retrieved successfully.");
                        }
                        else
                        {
                            Log("Failed to retrieve MICR data (GetMICR returned null).", true);
                        }
                    }
                    else if (nReturnCode == 250)
                    {
                        Log("Check Waiting Timeout! (Return code: 250)");
                    }
                    else
                    {
                        Log($"Process Check FAILED with return code: {nReturnCode}", true);
                    }
                }
                else
                {
                    Log($"MTMICRProcessCheck FAILED with return code: {nRC}", true);
                }

                // Clear Path so a time out exception dialog would not popup in STX device.
                if (m_bDeviceOpened)
                {
                    Log("Calling ClearPathExit for device: " + m_strCurrentDeviceName);
                    nLength = 4096; // this is buffer length, all buffers are 4K
                    strResponse = new StringBuilder(nLength);
                    nRC = MTMICRSendCommand(m_strCurrentDeviceName, "ClearPathExit", strResponse, ref nLength);
                    Log($"MTMICRSendCommand-ClearPathExit returned: {nRC} (MICR_ST_OK = {MICR_ST_OK})");
                    Log("Device Response Message: " + GetErrorMessage(nRC));
                }
                
                // Only the last four digits are logged; values shorter than four characters are
                // logged as "(null)", as a missing value is, so the full number never reaches the
                // log.
                string sRoutingNumber = check.RoutingNumber == null || check.RoutingNumber.Length < 4
                    ? "(null)"
                    : check.RoutingNumber.Substring(check.RoutingNumber.Length - 4);

                string sAccountNumber = check.AccountNumber == null || check.AccountNumber.Length < 4
                    ? "(null)"
                    : check.AccountNumber.Substring(check.AccountNumber.Length - 4);

                Log("  Routing Number: " + sRoutingNumber);
                Log("  Account Number: " + sAccountNumber);
                Log("=== GetCheck Ended (Returning Check) ===");
                return check;
            }
            catch (Exception ex)
            {
                Log("Exception in GetCheck: " + ex);
                Log("Exception Type: " + ex.GetType().Name);
                Log("Exception Message: " + ex.Message);
                Log("Stack Trace: " + ex.StackTrace);
                Log("=== GetCheck Ended (Exception - Returning null) ===");
                return null;
            }
        }

        /// <summary>
        /// Gets the image of the scanned document, the formatting options that were set to drive this particular scanned image 
        /// will dictate the type of image(JPG, and Bitmap), the side and the Orientation.
        /// </summary>
        /// <returns>A byte[] representation of the check image</returns>
        private byte[] GetImage()
        {
            Log("=== GetImage Started ===");
            Log("Device: " + m_strCurrentDeviceName);
            Log($"m_strDocInfo length: {m_strDocInfo?.Length ?? 0}");

            try
            {
                int nLength = 4096; // this is buffer length, all buffers are 4K
                int nRC;
                StringBuilder strResponse = new StringBuilder(nLength);
                Log($"StringBuilder initialized with capacity: {strResponse.Capacity}");

                Log("Logging m_strDocInfo content...");
                // This logs the entire document response through the one-argument overload, so it
                // is never written to the file.
                Log($"{m_strDocInfo}");

                // Get the image size
                Log("Retrieving ImageSize from ImageInfo...");
                // Index 1 is the first image in ImageInfo, which matches the single image
                // requested by ImageOptions.Number = 1 in SetupOptions.
                nRC = MTMICRGetIndexValue(m_strDocInfo, "ImageInfo", "ImageSize", 1, strResponse, ref nLength);
                Log($"MTMICRGetIndexValue (ImageSize) returned: {nRC} (MICR_ST_OK = {MICR_ST_OK})");
                Log("Device Response Message: " + GetErrorMessage(nRC));

                string strImageSize = strResponse.ToString();
                Log($"ImageSize string value: '{strImageSize}'");

                // The lookup status is not checked; a missing or non-numeric size throws here and
                // the method returns an empty array through the catch.
                int nImageSize = Convert.ToInt32(strImageSize);
                Log($"ImageSize converted to int: {nImageSize} bytes");

                // If size > 0, retrieve the image
                if (nImageSize > 0)
                {
                    Log($"Image size is valid ({nImageSize} > 0). Proceeding with image retrieval...");

                    // Get the image ID
                    Log("Retrieving ImageURL from ImageInfo...");
                    // nLength and strResponse are reset after the size lookup, so the full
                    // buffer length is passed again.
                    nLength = 4096; // this is buffer length, all buffers are 4K
                    strResponse = new StringBuilder(nLength);
                    nRC = MTMICRGetIndexValue(m_strDocInfo, "ImageInfo", "ImageURL", 1, strResponse, ref nLength);
                    Log($"MTMICRGetIndexValue (ImageURL) returned: {nRC} (MICR_ST_OK = {MICR_ST_OK})");
                    Log("Device Response Message: " + GetErrorMessage(nRC));

                    string strImageID = strResponse.ToString();
                    Log("Image size =" + nImageSize.ToString() + " ImageID = " + strImageID);

                    // Get the actual image
                    // Define image buffer
                    Log($"Creating byte array buffer with size: {nImageSize}");
                    // The buffer is sized from the reported ImageSize; nImageSize is then passed
                    // by ref and may come back as the count actually copied.
                    byte[] Imagebuf = new byte[nImageSize];

                    Log("Calling MTMICRGetImage with device: " + m_strCurrentDeviceName + ", ImageID: " + strImageID);
                    nRC = MTMICRGetImage(m_strCurrentDeviceName, strImageID, Imagebuf, ref nImageSize);
                    Log($"MTMICRGetImage returned: {nRC} (MICR_ST_OK = {MICR_ST_OK})");
                    Log($"Image buffer size after retrieval: {nImageSize} bytes");
                    Log("Device Response Message: " + GetErrorMessage(nRC));

                    if (nRC == MICR_ST_OK)
                    {
                        Log("Image retrieved successfully from device.");
                        // Image buffer returned
                        int iLength = nImageSize;
                        Log( $"Actual image size: {iLength} bytes");

                        // Image File Name
                        string strCheckImgFile = Path.Combine(g_strAppPath, "scan-image-" + Guid.NewGuid().ToString() + ".jpg");
                        Log("Generated image file path: " + strCheckImgFile);
                        Log("Base path (g_strAppPath): " + g_strAppPath);

                        Log("NumOfBytes to write =" + iLength.ToString());

                        // Image is now in imagebuf; perform an image size check
                        Log("Performing null and length check on imageBuf...");
                        // Imagebuf is allocated with nImageSize > 0, so this holds whenever the
                        // read succeeded; the returned array keeps its allocated length even if
                        // fewer bytes were copied.
                        if (Imagebuf != null && Imagebuf.Length > 0)
                        {
                            Log($"Image buffer is valid. Length: {Imagebuf.Length} bytes");
                            Log("=== GetImage Ended (Success - Returning image buffer) ===");
                            return Imagebuf;
                        }
                        else
                        {
                            Log($"WARNING: Image buffer is null or empty. Length: {(Imagebuf != null ? Imagebuf.Length : 0)}", true);
                            Log("=== GetImage Ended (Invalid buffer) ===", true);
                        }
                    }
                    else
                    {
                        Log($"FAILED: MTMICRGetImage failed with error code: {nRC}", true);
                        Log("=== GetImage Ended (MTMICRGetImage failed) ===", true);
                    }
                }
                else
                {
                    Log($"Image size is invalid or zero: {nImageSize}", true);
                    Log("No image to retrieve. Returning empty byte array.", true);
                    Log("=== GetImage Ended (No image - size is 0) ===", true);
                }
            }
            catch (Exception ex)
            {
                Log("Exception in GetImage: " + ex, true);
                Log("Exception Type: " + ex.GetType().Name, true);
                Log("Exception Message: " + ex.Message, true);
                Log("Stack Trace: " + ex.StackTrace, true);
                Log("=== GetImage Ended (Exception) ===", true);
            }

            Log("Returning empty byte array (all failure paths lead here).", true);
            Log("=== GetImage Ended (Returning empty array) ===", true);
            return new byte[0];
        }

        /// <summary>
        /// Retrivies the MICR parts of the document that was scanned (RoutingNumber,AccountNumber,CheckNumber, Etc...)
        /// </summary>
        /// <returns>A check object containing the MICR data with no images</returns>
        private CheckOrIdentificationCard GetMICR()
        {
            Log("=== GetMICR Started ===");

            try
            {
                int nLength = 4096; // this is buffer length, all buffers are 4K
                StringBuilder strResponse = new StringBuilder(nLength);

                string strData;
                int nRC = -1;
                CheckOrIdentificationCard check = new CheckOrIdentificationCard();
                Log($"StringBuilder initialized with capacity: {strResponse.Capacity}");

                Log($"Check object created. m_strDocInfo length: {m_strDocInfo?.Length ?? 0}");
                // Get MICR routing, account number, and check number
                Log("DocType is valid for MICR extraction. Beginning MICR data retrieval...");

                // Get routing number
                Log("Retrieving MICRTransit (Routing Number)...");
                // The field names are the driver's DocInfo keys: MICRTransit is the routing
                // number, MICRAcct the account number, MICRSerNum the check number.
                nRC = MTMICRGetValue(m_strDocInfo, "DocInfo", "MICRTransit", strResponse, ref nLength);
                Log($"MTMICRGetValue (MICRTransit) returned: {nRC} (MICR_ST_OK = {MICR_ST_OK})");
                Log("Device Response Message: " + GetErrorMessage(nRC));

                if (nRC == MICR_ST_OK)
                {
                    strData = strResponse.ToString();
                    //Routing Number
                    check.RoutingNumber = strData;
                    Log($"Routing Number retrieved successfully");
                }
                else
                {
                    Log($"WARNING: Failed to retrieve Routing Number. Error code: {nRC}", true);
                    //Routing Number
                    check.RoutingNumber = null;
                }

                // Get account number
                Log("Retrieving MICRAcct (Account Number)...");
                // nLength and strResponse are reset between lookups, so each call gets the
                // full buffer length.
                nLength = 4096; // this is buffer length, all buffers are 4K
                strResponse = new StringBuilder(nLength);
                nRC = MTMICRGetValue(m_strDocInfo, "DocInfo", "MICRAcct", strResponse, ref nLength);
                Log($"MTMICRGetValue (MICRAcct) returned: {nRC} (MICR_ST_OK = {MICR_ST_OK})");
                Log("Device Response Message: " + GetErrorMessage(nRC));

                if (nRC == MICR_ST_OK)
                {
                    strData = strResponse.ToString();
                    //Account Number
                    check.AccountNumber = strData;
                    Log("Account Number retrieved successfully");
                }
                else
                {
                    Log($"WARNING: Failed to retrieve Account Number. Error code: {nRC}", true);
                    //Account Number
                    check.AccountNumber = null;
                }

                // Get check number
                Log("Retrieving MICRSerNum (Check Number)...");
                nLength = 4096; // this is buffer length, all buffers are 4K
                strResponse = new StringBuilder(nLength);
                nRC = MTMICRGetValue(m_strDocInfo, "DocInfo", "MICRSerNum", strResponse, ref nLength);
                Log($"MTMICRGetValue (MICRSerNum) returned: {nRC} (MICR_ST_OK = {MICR_ST_OK})");
                Log("Device Response Message: " + GetErrorMessage(nRC));

                if (nRC == MICR_ST_OK)
                {
                    strData = strResponse.ToString();
                    //Check Number
                    check.CheckNumber = strData;
                    Log("Check Number retrieved successfully: " + (check.CheckNumber ?? "(empty)"));
                }
                else
                {
                    Log($"WARNING: Failed to retrieve Check Number. Error code: {nRC}", true);
                    //Check Number
                    check.CheckNumber = null;
                }

                Log("MICR data extraction completed.");
                Log("Final Check data summary:");
                Log("  Check Number: " + (check.CheckNumber ?? "(null)"));

                Log("=== GetMICR Ended (Success - Returning Check) ===");
                return check;
            }
            catch (Exception ex)
            {
                Log("Exception in GetMICR: " + ex, true);
                Log("Exception Type: " + ex.GetType().Name, true);
                Log("Exception Message: " + ex.Message, true);
                Log("Stack Trace: " + ex.StackTrace, true);
                Log("=== GetMICR Ended (Exception - Returning null) ===", true);
            }

            Log("=== GetMICR Ended (Returning null) ===");
            return null;
        }

        /// <summary>
        /// Gets the cards MSR Data and Card Type
        /// </summary>
        /// <returns></returns>
        private object GetMSR()
        {
            Log("=== GetMSR Started ===");
            Log("Device: " + m_strCurrentDeviceName);
            Log($"m_strDocInfo length: {m_strDocInfo?.Length ?? 0}");

            try
            {
                // Check if device is open
                if (!m_bDeviceOpened)
                {
                    Log("ERROR: Device is not open. Cannot process MSR.", true);
                    Log("=== GetMSR Ended (Device Not Open) ===", true);
                    return null;
                }

                int nRC;
                int nLength = 4096; // this is buffer length, all buffers are 4K
                StringBuilder strResponse = new StringBuilder(nLength);
                Log($"StringBuilder initialized with capacity: {strResponse.Capacity}");

                string strData;
                MagneticStripeData MSRData = new MagneticStripeData();

                Log("MagneticStripeData object created.");

                // Process the check
                StringBuilder strProcessResp = new StringBuilder(nLength);
                // ProcessCheck uses its own length variable, so nLength stays 4096 for the
                // ReturnCode lookup below.
                int nProcessBuffSize = 4096; // this is buffer length, all buffers are 4K

                Log("Calling MTMICRProcessCheck for device: " + m_strCurrentDeviceName);
                nRC = MTMICRProcessCheck(m_strCurrentDeviceName, m_strOptions, strProcessResp, ref nProcessBuffSize);
                Log($"MTMICRProcessCheck returned: {nRC} (MICR_ST_OK = {MICR_ST_OK})");
                Log("Device Response Message: " + GetErrorMessage(nRC));

                if (nRC == MICR_ST_OK)
                {
                    m_strDocInfo = strProcessResp.ToString();
                    Log($"Document info received. Length: {m_strDocInfo.Length}");

                    // Check return code
                    Log("Retrieving CommandStatus ReturnCode...");
                    nRC = MTMICRGetValue(m_strDocInfo, "CommandStatus", "ReturnCode", strResponse, ref nLength);
                    Log($"MTMICRGetValue (ReturnCode) returned: {nRC}");
                    Log("Device Response Message: " + GetErrorMessage(nRC));

                    // Unlike GetCheck, a failed ReturnCode lookup here is only logged and track
                    // reading goes on.
                    if (nRC == MICR_ST_OK)
                    {
                        strData = strResponse.ToString();
                        int nReturnCode = Convert.ToInt32(strData);
                        Log($"CommandStatus ReturnCode: {nReturnCode}");

                        // Any non-zero ReturnCode, including a timeout, returns null and drops all
                        // track data.
                        if (nReturnCode != 0) // 0 representing the "All Good" state
                        {
                            Log($"WARNING: Non-zero return code from ProcessCheck: {nReturnCode}", true);
                            Log("=== GetMSR Ended (ProcessCheck returned non-zero) ===", true);
                            return null;
                        }
                    }
                    else
                    {
                        Log($"WARNING: Failed to retrieve CommandStatus ReturnCode. Error code: {nRC}", true);
                    }

                    // Get TrackData1
                    Log("Retrieving MSRInfo.TrackData1...");
                    // Each field lookup resets the length and uses a new buffer, so no leftover
                    // text or shrunken length carries over from the previous key.
                    nLength = 4096; // this is buffer length, all buffers are 4K
                    strResponse = new StringBuilder(nLength);
                    nRC = MTMICRGetValue(m_strDocInfo, "MSRInfo", "TrackData1", strResponse, ref nLength);
                    Log($"MTMICRGetValue (TrackData1) returned: {nRC} (MICR_ST_OK = {MICR_ST_OK})");
                    Log("Device Response Message: " + GetErrorMessage(nRC));

                    if (nRC == MICR_ST_OK)
                    {
                        strData = strResponse.ToString();
                        MSRData.Track1Data = strData;
                        Log($"Track1Data retrieved successfully. Length: {MSRData.Track1Data?.Length ?? 0}");
                    }
                    else
                    {
                        Log($"WARNING: Failed to retrieve TrackData1. Error code: {nRC}", true);
                        MSRData.Track1Data = null;
                    }

                    // Get TrackData2
                    Log("Retrieving MSRInfo.TrackData2...");
                    nLength = 4096;
                    strResponse = new StringBuilder(nLength);
                    nRC = MTMICRGetValue(m_strDocInfo, "MSRInfo", "TrackData2", strResponse, ref nLength);
                    Log($"MTMICRGetValue (TrackData2) returned: {nRC} (MICR_ST_OK = {MICR_ST_OK})");
                    Log("Device Response Message: " + GetErrorMessage(nRC));

                    if (nRC == MICR_ST_OK)
                    {
                        strData = strResponse.ToString();
                        MSRData.Track2Data = strData;
                        Log($"Track2Data retrieved successfully. Length: {MSRData.Track2Data?.Length ?? 0}");
                    }
                    else
                    {
                        Log($"WARNING: Failed to retrieve TrackData2. Error code: {nRC}", true);
                        MSRData.Track2Data = null;
                    }

                    // Get TrackData3
                    Log("Retrieving MSRInfo.TrackData3...");
                    nLength = 4096;
                    strResponse = new StringBuilder(nLength);
                    nRC = MTMICRGetValue(m_strDocInfo, "MSRInfo", "TrackData3", strResponse, ref nLength);
                    Log($"MTMICRGetValue (TrackData3) returned: {nRC} (MICR_ST_OK = {MICR_ST_OK})");
                    Log("Device Response Message: " + GetErrorMessage(nRC));

                    if (nRC == MICR_ST_OK)
                    {
                        strData = strResponse.ToString();
                        MSRData.Track3Data = strData;
                        Log($"Track3Data retrieved successfully. Length: {MSRData.Track3Data?.Length ?? 0}");
                    }
                    else
                    {
                        Log($"WARNING: Failed to retrieve TrackData3. Error code: {nRC}", true);
                        MSRData.Track3Data = null;
                    }

                    // Get MP Data
                    Log("Retrieving MSRInfo.MPData...");
                    nLength = 4096;
                    strResponse = new StringBuilder(nLength);
                    nRC = MTMICRGetValue(m_strDocInfo, "MSRInfo", "MPData", strResponse, ref nLength);
                    Log($"MTMICRGetValue (MPData) returned: {nRC} (MICR_ST_OK = {MICR_ST_OK})");
                    Log("Device Response Message: " + GetErrorMessage(nRC));

                    if (nRC == MICR_ST_OK)
                    {
                        strData = strResponse.ToString();
                        MSRData.MPData = strData;
                        Log($"MPData retrieved successfully: " + (MSRData.MPData ?? "(null)"));
                    }
                    else
                    {
                        Log($"WARNING: Failed to retrieve MPData. Error code: {nRC}", true);
                        MSRData.MPData = null;
                    }

                    // Get CardType
                    Log("Retrieving MSRInfo.CardType...");
                    nLength = 4096;
                    strResponse = new StringBuilder(nLength);
                    nRC = MTMICRGetValue(m_strDocInfo, "MSRInfo", "CardType", strResponse, ref nLength);
                    Log($"MTMICRGetValue (CardType) returned: {nRC} (MICR_ST_OK = {MICR_ST_OK})");
                    Log("Device Response Message: " + GetErrorMessage(nRC));

                    if (nRC == MICR_ST_OK)
                    {
                        strData = strResponse.ToString();
                        MSRData.CardType = strData;
                        Log("CardType retrieved successfully: " + (MSRData.CardType ?? "(null)"));
                    }
                    else
                    {
                        Log($"WARNING: Failed to retrieve CardType. Error code: {nRC}", true);
                        MSRData.CardType = null;
                    }

                    Log("All MSR track data retrieved.");
                    Log("=== GetMSR Ended (Success - Returning MagneticStripeData) ===");
                    return MSRData;
                }
                else
                {
                    Log($"FAILED: MTMICRProcessCheck failed with error code: {nRC}", true);
                    Log("=== GetMSR Ended (MTMICRProcessCheck Failed) ===", true);
                    // GetMSR never sends ClearPathExit, unlike GetCheck.
                    return null;
                }
            }
            catch (Exception ex)
            {
                Log("Exception in GetMSR: " + ex, true);
                Log("Exception Type: " + ex.GetType().Name, true);
                Log("Exception Message: " + ex.Message, true);
                Log("Stack Trace: " + ex.StackTrace, true);
                Log("=== GetMSR Ended (Exception) ===", true);
                return null;
            }
        }

        /// <summary>
        /// Opens the device that we are currently connected to
        /// </summary>
        private void OpenDevice()
        {
            Log("=== OpenDevice Started === Device: " + m_strCurrentDeviceName);
            Log($"Current device opened status: {m_bDeviceOpened}");

            if (m_bDeviceOpened)
            {
                Log("Device is already opened. Closing device first...");
                int closeResult = CloseCurrentDevice();
                Log($"CloseCurrentDevice returned: {closeResult}");
                Log($"Device opened status after close: {m_bDeviceOpened}");
            }
            Log("Proceeding to open device...");

            Log("Opening Device Name: " + m_strCurrentDeviceName);

            // Open device
            Log("Calling MTMICROpenDevice...");
            // The device name is fixed at "STX.STX001"; ListDeviceNames does not affect which
            // device is opened.
            int nRC = MTMICROpenDevice(m_strCurrentDeviceName);
            Log($"MTMICROpenDevice returned: {nRC} (MICR_ST_OK = {MICR_ST_OK})");
            Log("Device Response Message: " + GetErrorMessage(nRC));

            if (nRC == MICR_ST_OK)
            {
                Log("Setting m_bDeviceOpened to true...");
                m_bDeviceOpened = true;
                Log("Device " + m_strCurrentDeviceName + " Opened Successfully.");
                Log($"=== OpenDevice Ended (Success) === m_bDeviceOpened: {m_bDeviceOpened}");
            }
            else
            {
                Log($"Failed to open device {m_strCurrentDeviceName} with error code: {nRC}", true);
                m_bDeviceOpened = false;
                Log($"m_bDeviceOpened set to: {m_bDeviceOpened}", true);
                Log("=== OpenDevice Ended (Failed) ===", true);
            }
        }

        /// <summary>
        /// Init the internal process options, basically null out the document info and options to their default values (null or "")
        /// </summary>
        private void ProcessInit()
        {
            // Initialize program variables
            m_strOptions = "";
            m_strDocInfo = "";
        }

        /// <summary>
        /// Changes the current applications process Options to their initial position, should always say the same thing,
        /// the only dynamic things are the type of document that you will be feedign into the scanner 
        /// and how you plan on interacting with the device(sometimes some options arent available)
        /// </summary>
        /// <param name="docType">The type of document that the scanner is going to be interacting with </param>
        /// <returns>Returns -1 if any of the options could not be set and MICR_ST_OK (0) if everything is configured `OK`</returns>
        private int SetupOptions(DocType docType)
        {
            Log($"=== SetupOptions Started === DocType: {docType}");

            int nRC;
            int nLength = 4096; // this is buffer length, all buffers are 4K
            StringBuilder strOptions = new StringBuilder(nLength);
            Log($"StringBuilder initialized with capacity: {strOptions.Capacity}");

            // Set detail as HTTP
            Log("Setting Application.Transfer = HTTP...");
            // nLength is passed by ref to every setter and never reset, so each call sees the
            // length the previous one reported.
            nRC = MTMICRSetValue(strOptions, "Application", "Transfer", "HTTP", ref nLength);
            Log($"MTMICRSetValue returned: {nRC} (MICR_ST_OK = {MICR_ST_OK})");
            Log("Device Response Message: " + GetErrorMessage(nRC));

            if (nRC != MICR_ST_OK)
            {
                Log($"FAILED: Application.Transfer setting failed with code: {nRC}", true);
                Log("=== SetupOptions Ended (Failed at Transfer) ===", true);
                return -1;
            }

            // Set DocUnits as ENGLISH (inch)
            Log("Setting Application.DocUnits = ENGLISH...");
            nRC = MTMICRSetValue(strOptions, "Application", "DocUnits", "ENGLISH", ref nLength);
            Log($"MTMICRSetValue returned: {nRC} (MICR_ST_OK = {MICR_ST_OK})");
            Log("Device Response Message: " + GetErrorMessage(nRC));

            if (nRC != MICR_ST_OK)
            {
                Log($"FAILED: Application.DocUnits setting failed with code: {nRC}", true);
                Log("=== SetupOptions Ended (Failed at DocUnits) ===", true);
                return -1;
            }

            // Set Doc Feed Timeout as 10 seconds
            Log("Setting ProcessOptions.DocFeedTimeout = 10000...");
            nRC = MTMICRSetValue(strOptions, "ProcessOptions", "DocFeedTimeout", "10000",
                                 ref nLength);
            Log($"MTMICRSetValue returned: {nRC} (MICR_ST_OK = {MICR_ST_OK})");
            Log("Device Response Message: " + GetErrorMessage(nRC));

            if (nRC != MICR_ST_OK)
            {
                Log($"FAILED: ProcessOptions.DocFeedTimeout setting failed with code: {nRC}", true);
                Log("=== SetupOptions Ended (Failed at DocFeedTimeout) ===", true);
                return -1;
            }

            // Change options if doc type is MSR
            if (docType == DocType.MSR)
            {
                Log("DocType is MSR. Configuring MSR-specific options...");
                // Set doc feed type as MSR
                Log("Setting ProcessOptions.DocFeed = MSR...");
                nRC = MTMICRSetValue(strOptions, "ProcessOptions", "DocFeed", "MSR", ref nLength);
                Log($"MTMICRSetValue returned: {nRC} (MICR_ST_OK = {MICR_ST_OK})");
                Log("Device Response Message: " + GetErrorMessage(nRC));

                if (nRC != MICR_ST_OK)
                {
                    Log($"FAILED: ProcessOptions.DocFeed (MSR) setting failed with code: {nRC}", true);
                    Log("=== SetupOptions Ended (Failed at DocFeed MSR) ===", true);
                    return -1;
                }

                // Get options string
                m_strOptions = strOptions.ToString(); //Contains ProcessOptions
                Log($"MSR options configured successfully. Options length: {m_strOptions.Length}");
                Log("=== SetupOptions Ended (Success - MSR) ===");
            }
            else
            {
                Log("DocType is not MSR. Configuring CHECK-specific options...");
                // Set doc feed type as MANUAL
                Log("Setting ProcessOptions.DocFeed = MANUAL...");
                // IDCARD uses DocFeed ID with the same image and MICR settings as CHECK, so an ID
                // card also goes through MICR extraction in GetCheck.
                string docTypeString = "MANUAL";
                if (docType == DocType.IDCARD)
                {
                    docTypeString = "ID";
                }
                nRC = MTMICRSetValue(strOptions, "ProcessOptions", "DocFeed", docTypeString, ref nLength);
                Log($"MTMICRSetValue returned: {nRC} (MICR_ST_OK = {MICR_ST_OK})");
                Log("Device Response Message: " + GetErrorMessage(nRC));

                if (nRC != MICR_ST_OK)
                {
                    Log($"FAILED: ProcessOptions.DocFeed (MANUAL) setting failed with code: {nRC}", true);
                    Log("=== SetupOptions Ended (Failed at DocFeed MANUAL) ===", true);
                    return -1;
                }

                // Set image number
                Log("Setting ImageOptions.Number = 1...");
                // Exactly one image is requested; GetImage depends on this and reads only index 1.
                nRC = MTMICRSetValue(strOptions, "ImageOptions", "Number", "1", ref nLength);
                Log($"MTMICRSetValue returned: {nRC} (MICR_ST_OK = {MICR_ST_OK})");
                Log("Device Response Message: " + GetErrorMessage(nRC));

                if (nRC != MICR_ST_OK)
                {
                    Log($"FAILED: ImageOptions.Number setting failed with code: {nRC}", true);
                    Log("=== SetupOptions Ended (Failed at Number) ===", true);
                    return -1;
                }

                // Set image side
                Log("Setting ImageOptions.ImageSide[1] = FRONT...");
                // The indexed image settings all use index 1, which is the one image requested by
                // Number = 1.
                nRC = MTMICRSetIndexValue(strOptions, "ImageOptions", "ImageSide", 1, "FRONT",ref nLength);
                Log($"MTMICRSetIndexValue returned: {nRC} (MICR_ST_OK = {MICR_ST_OK})");
                Log("Device Response Message: " + GetErrorMessage(nRC));

                if (nRC != MICR_ST_OK)
                {
                    Log($"FAILED: ImageOptions.ImageSide setting failed with code: {nRC}", true);
                    Log("=== SetupOptions Ended (Failed at ImageSide) ===", true);
                    return -1;
                }

                // Set image color
                Log("Setting ImageOptions.ImageColor[1] = COL24...");
                nRC = MTMICRSetIndexValue(strOptions, "ImageOptions", "ImageColor", 1, "COL24", ref nLength);
                Log($"MTMICRSetIndexValue returned: {nRC} (MICR_ST_OK = {MICR_ST_OK})");
                Log("Device Response Message: " + GetErrorMessage(nRC));

                if (nRC != MICR_ST_OK)
                {
                    Log($"FAILED: ImageOptions.ImageColor setting failed with code: {nRC}", true);
                    Log("=== SetupOptions Ended (Failed at ImageColor) ===", true);
                    return -1;
                }

                // Set image resolution
                Log("Setting ImageOptions.Resolution[1] = 200x200...");
                // 200x200 sets the horizontal and vertical resolution for the front image.
                nRC = MTMICRSetIndexValue(strOptions, "ImageOptions", "Resolution", 1, "200x200", ref nLength);
                Log($"MTMICRSetIndexValue returned: {nRC} (MICR_ST_OK = {MICR_ST_OK})");
                Log("Device Response Message: " + GetErrorMessage(nRC));

                if (nRC != MICR_ST_OK)
                {
                    Log($"FAILED: ImageOptions.Resolution setting failed with code: {nRC}", true);
                    Log("=== SetupOptions Ended (Failed at Resolution) ===", true);
                    return -1;
                }

                // Set image compression type
                Log("Setting ImageOptions.Compression[1] = JPEG...");
                // Compression JPEG and FileType JPG must agree, because the bytes are decoded with
                // BitmapImage and the unused file name ends in .jpg.
                nRC = MTMICRSetIndexValue(strOptions,"ImageOptions", "Compression", 1,"JPEG", ref nLength);
                Log($"MTMICRSetIndexValue returned: {nRC} (MICR_ST_OK = {MICR_ST_OK})");
                Log("Device Response Message: " + GetErrorMessage(nRC));

                if (nRC != MICR_ST_OK)
                {
                    Log($"FAILED: ImageOptions.Compression setting failed with code: {nRC}", true);
                    Log("=== SetupOptions Ended (Failed at Compression) ===", true);
                    return -1;
                }

                // Set image type
                Log("Setting ImageOptions.FileType[1] = JPG...");
                nRC = MTMICRSetIndexValue(strOptions, "ImageOptions", "FileType",1,"JPG",ref nLength);
                Log($"MTMICRSetIndexValue returned: {nRC} (MICR_ST_OK = {MICR_ST_OK})");
                Log("Device Response Message: " + GetErrorMessage(nRC));

                if (nRC != MICR_ST_OK)
                {
                    Log($"FAILED: ImageOptions.FileType setting failed with code: {nRC}", true);
                    Log("=== SetupOptions Ended (Failed at FileType) ===", true);
                    return -1;
                }

                // Set E13B read style
                Log("Setting ProcessOptions.ReadMICR = E13B...");
                nRC = MTMICRSetValue(strOptions, "ProcessOptions", "ReadMICR", "E13B",ref nLength);
                Log($"MTMICRSetValue returned: {nRC} (MICR_ST_OK = {MICR_ST_OK})");
                Log("Device Response Message: " + GetErrorMessage(nRC));

                if (nRC != MICR_ST_OK)
                {
                    Log($"FAILED: ProcessOptions.ReadMICR setting failed with code: {nRC}", true);
                    Log("=== SetupOptions Ended (Failed at ReadMICR) ===", true);
                    return -1;
                }

                // Set MICR Format to ANSI X9.100-90
                Log("Setting ProcessOptions.MICRFmtCode = 6200...");
                nRC = MTMICRSetValue(strOptions, "ProcessOptions", "MICRFmtCode", "6200",
                                     ref nLength);
                Log($"MTMICRSetValue returned: {nRC} (MICR_ST_OK = {MICR_ST_OK})");
                Log("Device Response Message: " + GetErrorMessage(nRC));

                if (nRC != MICR_ST_OK)
                {
                    Log($"FAILED: ProcessOptions.MICRFmtCode setting failed with code: {nRC}", true);
                    Log("=== SetupOptions Ended (Failed at MICRFmtCode) ===", true);
                    return -1;
                }

                // Get options string
                m_strOptions = strOptions.ToString();
                Log($"CHECK options configured successfully. Options length: {m_strOptions.Length}");
                Log("=== SetupOptions Ended (Success - CHECK) ===");
            }

            // return status
            Log($"Returning MICR_ST_OK ({MICR_ST_OK})");
            return MICR_ST_OK;
        }

        #endregion

        #region Public Struct/Class Types

        /// <summary>
        /// Holds the data from one scan; any field can be null when its read failed, and
        /// NameOnCheck is never filled by this class.
        /// </summary>
        public class CheckOrIdentificationCard
        {
            #region Constructors

            public CheckOrIdentificationCard()
            {
                NameOnCheck = null;
                RoutingNumber = null;
                AccountNumber = null;
                CheckNumber = null;
                Image = null;
            }

            public CheckOrIdentificationCard(String nameOnCheck, String routingNumber, string accountNumber,
                                             string checkNumber, byte[] image)
            {
                NameOnCheck = nameOnCheck;
                RoutingNumber = routingNumber;
                AccountNumber = accountNumber;
                CheckNumber = checkNumber;
                Image = image;
            }

            #endregion

            #region Public Methods

            public string AccountNumber { get; set; }

            public string CheckNumber { get; set; }

            public byte[] Image { get; set; }

            /// <summary>
            /// Set only when image bytes were received; it is a frozen BitmapImage, so it can be
            /// passed across threads.
            /// </summary>
            public BitmapImage ImageBitmap { get; set; }

            public string NameOnCheck { get; set; }

            public string RoutingNumber { get; set; }

            #endregion
        }

        /// <summary>
        /// Chooses the DocFeed option and the reader in GetScan; CHECK and IDCARD both go through
        /// GetCheck.
        /// </summary>
        public enum DocType
        {
            CHECK,
            MSR,
            IDCARD
        }

        /// <summary>
        /// Each track, MPData and CardType is null when its lookup failed, so a partly read card
        /// still comes back with the other fields filled.
        /// </summary>
        public class MagneticStripeData
        {
            #region Public Methods

            public string CardType { get; set; }

            public string MPData { get; set; }

            public string Track1Data { get; set; }

            public string Track2Data { get; set; }

            public string Track3Data { get; set; }

            #endregion
        }

        #endregion
    }
}
