using System;

namespace BRARERIX.Imaging{
    /// <summary>
    /// Represents a video input channel.
    /// 
    /// 
    /// This class is read only. Is's object can be accessed by using the prepared methods 
    /// of the corresponding enumerator class.
    /// 
    /// See Also:  DeviceEnumerator
    /// </summary>
    public partial class InputChannel : IDisposable
    {
        private unsafe DShowLib.AnalogChannelItem* m_ObjRef;

        /// <summary>
        /// Converts a InputChannel object into a string.
        /// </summary>
        public static implicit operator String(InputChannel dev)
        {
            // Reads Name directly, so converting a null InputChannel throws
            // NullReferenceException.
            return dev.Name;
        }
        /// <summary>
        /// Retrives the index of this channel.
        /// 
        /// 
        /// This is a zero based index. If the associated hardware device does not support input channels at all,
        /// -1 is returned.
        /// </summary>
        public unsafe Int32 Index
        {
            get
            {
                return Native.getAnalogChannelIndex(m_ObjRef);
            }
        }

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
            // Deletes the 8-byte native item and clears the field, so the wrapper no longer refers
            // to freed memory.
            Native.delete(m_ObjRef, 8u);
            m_ObjRef = null;
        }

        /// <summary>
        /// Frees the native item if Dispose was never called.
        /// </summary>
        ~InputChannel()
        {
            Dispose(false);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Both branches end in the same deletion. The flag does not change what is released.
            if( disposing )
                destruct();
            else
                destruct(disposing);
        }
        public void Dispose()
        {
            Dispose(true);
            // The item is already deleted, so the finalizer must not run and delete it again.
            GC.SuppressFinalize(this);
        }
    }
}
