using System;

namespace BRARERIX.Imaging{
    /// <summary>
    /// Represents the standard of a connected analog video capture card.
    /// 
    /// 
    /// This class is read only. It's object can be accessed by using the prepared methods
    /// of the corresponding enumerator class.
    /// 
    /// See Also:  DeviceEnumerator
    /// </summary>
    public partial class VideoNorm : IDisposable
    {
        private unsafe DShowLib.VideoNormItem* m_ObjRef;

        /// <summary>
        /// Converts a VideoNorm object into a string.
        /// </summary>
        public static implicit operator String(VideoNorm dev)
        {
            // Reads Name, so converting a null VideoNorm throws NullReferenceException. Converting
            // a disposed one passes a null item to the native call.
            return dev.Name;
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
            // The item is released before its memory is deleted. The field is cleared afterwards,
            // so a repeated Dispose skips both steps.
            var item = m_ObjRef;
            if(item!=null)
            {
                Native.releaseVNItem( item );
                Native.delete(item, 4u);
            }
            m_ObjRef = null;
        }

        ~VideoNorm()
        {
            // Runs only when Dispose was not called, because Dispose suppresses finalization.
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
            // Suppressing after the release keeps the finalizer from releasing the item a second
            // time.
            GC.SuppressFinalize(this);
        }
    }
}
