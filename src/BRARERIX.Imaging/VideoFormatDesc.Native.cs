using System;

namespace BRARERIX.Imaging{
    ///<summary>Defines a video format that is supported by either the capture device or
    ///the driver.</summary>
    public partial class VideoFormatDesc
    {
        /// <summary>
        /// Creates the wrapper of a native video format description item. The new object owns the item and releases it on Dispose.
        /// </summary>
        internal unsafe VideoFormatDesc(VideoFormatDescPtr* item)
        {
            // Ownership of the native item passes to this object here. destruct later releases and
            // deletes the pointer, so the caller must not free it as well.
            m_pObjRef = item;
        }

        /// <summary>
        /// Returns the name of the video format description.
        /// </summary>
        public unsafe string Name
        {
            get
            {
                // Reads the name from the native item on every call. Nothing is cached, and after
                // Dispose a null pointer is passed to getItemName.
                return Native.getItemName(m_pObjRef);
            }
        }

        /// <summary>
        /// Create a new video format based on this instance of VideoFormatDesc with the given width and height.
        /// The binning and skipping factor are set to the default factors of this video format description.
        /// </summary>
        public unsafe VideoFormat CreateVideoFormat(int width, int height)
        {
            // Width and height go to the native call without any range check on this side. The
            // returned native format is wrapped in a new VideoFormat on each call.
            return new VideoFormat(Native.createVideoFormat(m_pObjRef, width, height));
        }
    }
}
