using System;

namespace BRARERIX.Imaging{
    ///<summary>Encapsulates a channel input for analog frame grabbers.</summary>
    public partial class InputChannel
    {
        /// <summary>
        /// Creates the wrapper of a native input channel item. The new object owns the item and releases it on Dispose.
        /// </summary>
        internal unsafe InputChannel(DShowLib.AnalogChannelItem* item)
        {
            // This object owns the item. Dispose or the finalizer deletes it.
            m_ObjRef = item;
        }

        /// <summary>
        /// Returns the name of the input channel.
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
