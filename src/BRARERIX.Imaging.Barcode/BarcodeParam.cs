namespace BRARERIX.Imaging.Barcode
{
    /// <summary>
    /// The parameters of the barcode engine. The values are those of the engine's ICBarcode_Param.
    /// </summary>
    public enum BarcodeParam
    {
        /// <summary>
        /// The value is cast straight to ICBarcode_Param, and the name is the XML element name, so
        /// renaming or renumbering changes both.
        /// </summary>
        CheckChar = 0,
        NumScanlines = 1,
        ElementSizeMin = 2,
        ElementSizeMax = 3,
        Orientation = 4,
        OrientationTol = 5,
        StopAfterNumResults = 6,
        Timeout = 7,
        MinWidth = 8,
        MinHeight = 9,
        MaxWidth = 10,
        MaxHeight = 11,
        Preprocess = 12,
        TryHarder = 13,
        IcOnly = 14,
        FixedDataLength = 15,
        StoreDebugInfo = 16,
        UseMultithreading = 17
    }
}
