using System;

namespace BRARERIX.Imaging{
    ///<summary>Encapsulates a video norm object for analog frame grabbers.</summary>
    public partial class VideoNorm
    {
        /// <summary>
        /// Creates the wrapper of a native video norm item. The new object owns the item and releases it on Dispose.
        /// </summary>
        internal unsafe VideoNorm(DShowLib.VideoNormItem* item)
        {
            // Takes ownership of the native item. destruct releases it with releaseVNItem and then
            // deletes it.
            m_ObjRef = item;
        }

        /// <summary>
        /// Returns the name of the video norm, e.g. "PAL_B".
        /// </summary>
        public unsafe string Name
        {
            get
            {
                // Reads the name from the native item on each call. After Dispose a null item is
                // passed.
                return Native.getItemName(m_ObjRef);
            }
        }
    }
}
