/*
 * Wraps the SCMagTekControl driver, and each call creates a new driver instance. GetNorlaraInfo
 * returns the device's info strings, or an empty list after logging a failure. Scan returns the
 * driver's raw result for MSR. For CHECK and IDCARD, it copies the check numbers and the front
 * image into a NorlaraScanObject. Scan returns object, so callers must test the type they receive,
 * and it returns null once an error has been shown and logged.
 */
using System;
using System.Collections.Generic;
using SCMagTekControl;
using System.Windows.Media.Imaging;
using System.IO;
using System.Windows;
using static SCMagTekControl.SCMagTekControl;

namespace Velsatro.StorageCommander.StorageCommanderV5.Misc.Hardware_Interfaces
{
    public static class NorlaraScan
    {
        #region "Public Methods"
        /// <summary>
        /// Never returns null: a driver exception is logged and an empty list is returned.
        /// </summary>
        public static List<string> GetNorlaraInfo()
        {
            try
            {
                var norlaraDriver = new SCMagTekControl.SCMagTekControl();
                return norlaraDriver.GetDeviceInfo();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
            return new List<string>();
        }

        /// <summary>
        /// Returns the driver's raw scan for MSR (a MagneticStripeData) and an NorlaraScanObject for CHECK
        /// or IDCARD. Returns null on a scan error, after the user has been told.
        /// </summary>
        public static object Scan(DocType docType)
        {
            // Created up front so that CHECK and IDCARD share the image handling below.
            var e = new NorlaraScanObject();
            
            try
            {
                try
                {
                    var norlaraDriver = new SCMagTekControl.SCMagTekControl();

                    var checkOrId = new CheckOrIdentificationCard();

                    // MSR returns the driver's object directly, skipping the image step and its
                    // message. For CHECK or IDCARD, a result of another type makes the cast throw,
                    // which the general catch reports. Any other docType leaves the empty
                    // instance, so the empty-image message follows.
                    if (docType == DocType.MSR) return norlaraDriver.GetScan(docType);

                    else if (docType == DocType.CHECK || docType == DocType.IDCARD) checkOrId =
                            (CheckOrIdentificationCard)norlaraDriver.GetScan(docType);

                    // Only CHECK copies account, routing and check numbers. Blank driver values
                    // leave the properties null.
                    if (docType == DocType.CHECK && checkOrId != null)
                    {
                        if (!string.IsNullOrEmpty(checkOrId.AccountNumber))  e.AccountNumber = checkOrId.AccountNumber;
                        if (!string.IsNullOrEmpty(checkOrId.RoutingNumber)) e.RoutingNumber = checkOrId.RoutingNumber;
                        if (!string.IsNullOrEmpty(checkOrId.CheckNumber)) e.CheckNumber = checkOrId.CheckNumber;
                    }

                    // A null result or a null image makes the comparison false, which sends
                    // control to the empty-image branch.
                    if (checkOrId?.Image?.Length > 0)
                    {
                        // This stream wraps the same byte array independently of the bitmap's
                        // stream and is left open for the caller.
                        e.ImageFrontStream = new MemoryStream(checkOrId.Image);

                        //convert the scan image to a bitmap
                        BitmapImage bitmap = new BitmapImage();
                        using (MemoryStream stream = new MemoryStream(checkOrId.Image))
                        {
                            bitmap.BeginInit();
                            // OnLoad decodes the whole image inside EndInit, so the using may
                            // dispose the stream right after. Freeze makes the bitmap usable from
                            // other threads.
                            bitmap.CacheOption = BitmapCacheOption.OnLoad;
                            bitmap.StreamSource = stream;
                            bitmap.EndInit();
                            bitmap.Freeze();
                        }

                        e.ImageFrontBitmap = bitmap;
                    }

                    else App.MessageBoxShow("Error: The scan image was empty!");

                    // Still returned when the image was empty, carrying any check numbers, after
                    // the user has seen the message.
                    return e;
                }
                catch (AccessViolationException ex)
                {
                    // This exception gets its own device-disconnected message, separate from other
                    // scan errors.
                    App.MessageBoxShow("The Magtek Norlara STX drivers are installed, but the device cannot be found. Please ensure it is connected before attempted to scan a check or ID", "Device Disconnect", MessageBoxButton.OK, MessageBoxImage.Hand);
                    App.LogError(ex);
                }
                catch (Exception ex)
                {
                    App.MessageBoxShow("Error scanning check using Norlara");
                    App.LogError(ex);
                }
            }
            catch (Exception ex)
            {
                // Catches failures raised while the inner handlers show their message or log.
                App.LogError(ex);
            }
            // Reached only after an error path.
            return null;
        }
        #endregion
    }

    /// <summary>
    /// Carries the check fields plus the front image, held both as a raw stream and as a frozen
    /// bitmap.
    /// </summary>
    public class NorlaraScanObject
    {
        public string AccountNumber { get; set; }
        public string CheckNumber { get; set; }
        public BitmapImage ImageFrontBitmap { get; set; }
        public MemoryStream ImageFrontStream { get; set; }
        public string RoutingNumber { get; set; }
    }
}
