namespace WIA
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>Describes various properties of a capture device.</summary>
    /// <remarks> Loads during 'DeviceDialog' initialization via the Device property. </remarks>
    /// <seealso href="https://msdn.microsoft.com/en-us/library/windows/desktop/ms693346.aspx">MSDN: Device</seealso>
    [Guid("E1FCB780-C848-4076-9637-7609156F47A2")]
    public enum WiaDeviceType
    {
        /// <summary>General or unspecified device type</summary>
        UnspecifiedDeviceType = 0,
        /// <summary>The device is capable of capturing static images</summary>
        ScannerDeviceType = 1,
        /// <summary>The device is capable of capturing static images</summary>
        CameraDeviceType = 2,
        /// <summary>The device is capable of capturing motion video</summary>
        VideoDeviceType = 3,
    }

    /// <summary>Describes the bias of the image</summary>
    /// <remarks> Loads during 'DeviceDialog' initialization via the Device property. </remarks>
    /// <seealso href="https://msdn.microsoft.com/en-us/library/windows/desktop/ms693990.aspx">MSDN: Device::ImageBias</seealso>
    [Guid("19E509B8-519E-48DE-90DC-D732144F7B9A")]
    public enum WiaImageBias
    {
        /// <summary>WIA will try to minimize size during data transfer.</summary>
        MinimizeSize = 0x00010000,
        /// <summary>WIA will try to maximize quality during data transfer.</summary>
        MaximizeQuality = 0x00020000,
    }

    /// <summary>Describes the intent of the <see cref="IDeviceItem"/> or device.</summary>
    /// <remarks> Loads during 'DeviceDialog' initialization via the Device property. </remarks>
    /// <seealso href="https://msdn.microsoft.com/en-us/library/windows/desktop/ms693029.aspx">MSDN: Device::ImageIntent</seealso>
    [Guid("6165F914-C665-442C-B90B-D73DE216BE77")]
    public enum WiaImageIntent
    {
        /// <summary>No intent specified</summary>
        UnspecifiedIntent = 0,
        /// <summary><see cref="IDeviceItem"/> will return color data</summary>
        ColorIntent = 1,
        /// <summary><see cref="IDeviceItem"/> will return grayscale data</summary>
        GrayscaleIntent = 2,
        /// <summary><see cref="IDeviceItem"/> will return text data, bilevel always</summary>
        TextIntent = 4,
    }
} // namespace WIA
