namespace BRARERIX.Imaging.Detail {
    internal delegate void DeviceListChangedDelegate();
    internal delegate void ImageAvailableDelegate(int index, int frmNumber);
    internal delegate void DeviceLostDelegate();
    internal delegate void OverlayUpdateDelegate(int pos, double sampleStartTime, double sampleEndTime);
}
