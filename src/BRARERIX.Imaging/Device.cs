using System;

namespace BRARERIX.Imaging{
    /// <summary>
    /// The Device class represents a video capture hardware device.
    /// 
    /// 
    /// This class is read only. Create an instance of the DeviceEnumerator class or update the
    /// device a ICImagingControl object is attached to and read the value of the
    /// DeviceCurrent property to get a pointer to a Device object.
    /// 
    /// 
    /// 
    /// See Also: DeviceEnumerator
    /// </summary>
    public partial class Device : IDisposable
    {
        private unsafe DShowLib.VideoCaptureDeviceItem* m_ObjRef;
        /// <summary>
        /// Converts a device object into a string.
        /// </summary>
        public static implicit operator String(Device dev)
        {
            return dev.Name;
        }

        /// <summary>
        /// The Device serial number. Some device contain such a serial number.
        /// The serial number is a uniqure number to identify the individual device.
        /// Cameras, which doesn't contain a serial number, will return an empty string.
        /// </summary>
        /// <returns>The device serial number. If the device doesn't support such a feature, an empty string is returned.</returns>
        public unsafe string GetSerialNumber()
        {
            var SN = Native.getDeviceSerialNumber( m_ObjRef );
            // Zero means the device has no serial number, and an empty string is returned.
            if( SN == 0 )
                return "";
            // Formats as uppercase hex without leading zeros, for example 0x1A2B gives "1A2B".
            return "" + string.Format( "{0:X}", SN );
        }
        /// <summary>
        /// Returns the name of the associated hardware device. A call to this method
        /// results in a call to the VCDNameProperty's method getValueString().
        /// 
        /// 
        /// See Also: VideoCaptureDevice, VCD Properties
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        private void destruct()
        {
            destruct(true);
        }

        private unsafe void destruct(bool disposing)
        {
            // Both the Dispose and finalizer paths end here. Nulling the field makes later calls
            // no-ops.
            var item = m_ObjRef;
            if(item!=null)
            {
                // The item is released before its memory is deleted.
                Native.releaseDeviceItem(item);
                Native.delete(item, 16u);
            }
            m_ObjRef = null;
        }

        /// <summary>
        /// Releases the native item when Dispose was never called.
        /// </summary>
        ~Device()
        {
            Dispose(false);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if( disposing )
                destruct();
            else
                destruct(disposing);
        }

        public void Dispose()
        {
            Dispose(true);
            // The native item is already released, so the finalizer need not run.
            GC.SuppressFinalize(this);
        }
    }
}
