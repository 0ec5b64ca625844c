using System;

namespace BRARERIX.Imaging{
    ///<summary>Encapsulates a video format.</summary>
    public partial class VideoFormat
    {
        /// <summary>
        /// Creates the wrapper of a native video format item. The new object owns the item and releases it on Dispose.
        /// </summary>
        internal unsafe VideoFormat(DShowLib.VideoFormatItem* item)
        {
            // The item is owned from here on. The caller must not release it, because Dispose or
            // the finalizer releases it once.
            m_ObjRef = item;
        }

        /// <summary>
        /// Returns the name of the video format, e.g. "RGB24 (640x480)".
        /// </summary>
        public unsafe string Name
        {
            get
            {
                // Nothing is cached, so each read asks the native item for its name.
                return Native.getItemName(m_ObjRef);
            }
        }
    }
}
