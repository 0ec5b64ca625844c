using System;

namespace BRARERIX.Imaging{
    ///<summary>Encapsulates a video capture device.</summary>
    public partial class Device : System.IDisposable
    {
        /// <summary>
        /// Creates the wrapper of a native video capture device item. The new object owns the item and releases it on Dispose.
        /// </summary>
        internal unsafe Device(DShowLib.VideoCaptureDeviceItem* item)
        {
            // Takes ownership of the native item. destruct releases and deletes it, so the caller
            // must not free it.
            m_ObjRef = item;
        }

        /// <summary>
        /// Returns the name of the video capture device.
        /// </summary>
        public unsafe string Name
        {
            get
            {
                return Native.getItemName(m_ObjRef);
            }
        }
    }
}
