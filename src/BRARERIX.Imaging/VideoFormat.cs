using System;
using VideoFormatItem = DShowLib.VideoFormatItem;

namespace BRARERIX.Imaging{
    /// <summary>
    /// Represents a video used format.
    /// 
    /// 
    /// This class is read only. Is's object can be accessed by using the prepared methods 
    /// of the corresponding enumerator class.
    /// 
    /// See Also:
    /// DeviceEnumerator
    /// </summary>
    public partial class VideoFormat : IDisposable
    {
        /// <summary>
        /// This points to the owned native item. It becomes null after release, and every property
        /// passes it straight to Native.
        /// </summary>
        private unsafe VideoFormatItem* m_ObjRef;
        /// <summary> Converts a VideoFormat object into a string. </summary>
        public static implicit operator String(VideoFormat dev)
        {
            // A null VideoFormat throws NullReferenceException here rather than converting to a
            // null string.
            return dev.Name;
        }

        /// <summary>
        /// Converts this video format into a string.
        /// </summary>
        /// <returns>The name of the associated video format.</returns>
        public override string ToString()
        {
            return Name;
        }
        /// <summary>
        /// Retrives the color depth of this video format.
        /// <returns>Bits per pixel</returns>
        /// </summary>
        public unsafe Int32 BitsPerPixel
        {
            get
            {
                return (int)Native.getBitsPerPixel(m_ObjRef);
            }
        }
        /// <summary>
        /// Retrieves the binning factor, also known as sub sample. A binning factor equal to n means that n x n pixels have been captured
        /// as one pixel in the output image. This binning factor is isoptric. For anisotric binning factor, that means the horizontal and vertical
        /// binning factors are different, put the GetBinningFactorVertical and GetBinningFactorHorizontal method.
        /// </summary>
        [Obsolete("BinningFactor is deprecated, use BinningFactorHorizontal and BinningFactorVertical instead",false)]
        public unsafe Int32 BinningFactor
        {
            get
            {
                // This is only meaningful for equal horizontal and vertical binning. For differing
                // factors, use BinningFactorHorizontal and BinningFactorVertical.
                return Native.getBinningFactor(m_ObjRef);
            }
        }

        /// <summary>
        /// Retrieves the horizontal binning factor, also known as sub sample. A binning factor equal to n means that n x n pixels have been captured
        /// as one pixel in the output image. This binning factor is for the horizontal axis. For the vertical axis, use the method
        /// Item_BinningFactorVertical.
        /// </summary>
        public unsafe Int32 BinningFactorHorizontal
        {
            get
            {
                return Native.getHorizontalBinningFactor( m_ObjRef );
            }
        }
        /// <summary>
        /// Retrieves the vertical binning factor, also known as sub sample. A binning factor equal to n means that n x n pixels have been captured
        /// as one pixel in the output image. This binning factor is for the vertical axis. For the horizontal axis, use the method
        /// Item_BinningFactorHorizontal.
        /// </summary>
        public unsafe Int32 BinningFactorVertical
        {
            get
            {
                return Native.getVerticalBinningFactor( m_ObjRef );
            }
        }

        /// <summary>
        /// Retrieves the horizontal skipping or decimating factor. For imaging device supporting skipping, the property returns the skipping factor for horizontal direction.
        /// </summary>
        public unsafe Int32 SkippingFactorHorizontal
        {
            get
            {
                return Native.getHorizontalSkippingFactor( m_ObjRef );
            }
        }
        /// <summary>
        /// Retrieves the vertical skipping or decimating factor. For imaging device supporting skipping, the property returns the skipping factor for vertical direction.
        /// </summary>
        public unsafe Int32 SkippingFactorVertical
        {
            get
            {
                return Native.getVerticalSkippingFactor( m_ObjRef );
            }
        }

        private void destruct()
        {
            destruct(true);
        }

        private unsafe void destruct(bool disposing)
        {
            // The pointer is copied and checked, so a second Dispose, or the finalizer after a
            // Dispose, skips the release.
            var item = m_ObjRef;
            if(item!=null)
            {
                // The item is released before its memory is deleted. Reversing the two calls would
                // hand freed memory to releaseVFItem.
                Native.releaseVFItem(item);
                Native.delete(item, 28u);
            }
            m_ObjRef = null;
        }

        ~VideoFormat()
        {
            // If Dispose was never called, the native item is released here on the finalizer
            // thread.
            Dispose(false);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Both branches reach destruct(bool), so the native item is released on either path.
            if( disposing )
                destruct();
            else
                destruct(disposing);
        }
        public void Dispose()
        {
            Dispose(true);
            // The native item is already released, so the finalizer is suppressed to avoid a
            // second pass.
            GC.SuppressFinalize(this);
        }
    }
}
