using System;

namespace BRARERIX.Imaging.Barcode
{
    /// <summary>
    /// The barcode formats. The values are those of the engine's ICBarcode_Format; they are bit flags,
    /// so that several formats can be combined for <see cref="BarcodeScanner.SetFormats"/>.
    /// </summary>
    [Flags]
    public enum BarcodeFormat
    {
        /// <summary>
        /// Each value is a single bit, so formats combine with | and a new format needs an unused
        /// bit.
        /// </summary>
        Aztec = 0x0001,
        Code39 = 0x0002,
        Code93 = 0x0004,
        Code128 = 0x0008,
        DataMatrix = 0x0010,
        Ean8 = 0x0020,
        Ean13 = 0x0040,
        MaxiCode = 0x0080,
        Pdf417 = 0x0100,
        QrCode = 0x0200,
        UpcA = 0x0400,
        UpcE = 0x0800,
        UpcEanExtension = 0x1000,
        Interleaved2of5 = 0x2000
    }
}
