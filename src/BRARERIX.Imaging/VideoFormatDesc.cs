using System;
namespace BRARERIX.Imaging{
    /// <summary>
    /// Represents a specific A video capture device format.
    /// 
    /// This class is read only. Is's object can be accessed by using the prepared methods 
    /// of the corresponding enumerator class.
    /// 
    /// See Also:  DeviceEnumerator
    /// </summary>
    public partial class VideoFormatDesc : IDisposable
	{
		/// <summary>
		/// Set only by the internal constructor and set to null by destruct. Every property below
		/// dereferences it through a native call, so after Dispose they all pass a null pointer.
		/// </summary>
		private unsafe VideoFormatDescPtr *m_pObjRef;
		/// <summary>
		/// A call to this method 
		/// results in a call to the VideoFormat's method getValueString.
		/// 
		/// See Also: VideoFormat, VideoCamera, VideoFormatDesc
		/// </summary>
		public override string ToString()
			{
			// Returns Name, so it needs a live native item just like Name does.
			return Name;
			}
        /// <summary>
        /// Tells you if this video format object represents a special ROI video format. The color depth of the video format can be determined by calling getBitsPerPixel.
        ///
        /// Initially ROI formats are optional for video capture devices and are only supported by a few cameras.
        /// With the help of the ROI video format the camera supports the pre-capture
        /// cropping the amount of data transmitted from the camera to the host computer
        /// by setting up a "Region Of Interest".
        ///
        /// The ROI video format objects for example will not be returned by the method
        /// FormatCount of the VCDSwitchProperty. VCDSwitchProperty::Value will only return
        /// normal (no ROI) video formats and VCDSwitchProperty::FormatByIndex will only
        /// returns the normal non ROIs video formats.
        /// If no normal format is found with the FormatByIndex method it will return ROI
        /// formats. (E.g. the camera supports Roe formats only.)
        ///
        /// You can set the ROI values by using the methods VideoFormat::setDefaultROI
        /// or VideoFormat::setROIByCenter.
        /// Use VideoFormat::getROIInfo to retrieve the current ROI values.
        /// </summary>
        public unsafe bool IsROIFormat
        {
            get
            {
                // Each ROI, binning and skipping getter fetches the stream info from the native
                // item again on every call. Nothing is cached, so the values always come from the
                // current native item.
                return Native.isROIFormat(Native.getStreamInfo(this.m_pObjRef));
            }
        }
        /// <summary>
        /// Retrieves the binning factor, also known as sub sample. A binning factor equal to n means that n x n pixels have been captured
        /// as one pixel in the output image.
        /// </summary>
        [Obsolete("BinningFactor is deprecated, use BinningFactorHorizontal and BinningFactorVertical instead")]
        public unsafe Int32 BinningFactor
		{
			get
				{
				// Kept for older callers. It asks the native side for a single factor, while the
				// per-axis getters below ask for each direction separately.
				return Native.getBinningFactor(Native.getStreamInfo(m_pObjRef));
				}
		}
		/// <summary>
		/// Retrieves the horizontal binning factor, also known as sub sample. A binning factor equal to n means that n x n pixels have been captured
		/// as one pixel in the output image.
		/// </summary>
        public unsafe Int32 BinningFactorHorizontal
        {
            get
            {
                return Native.getHorizontalBinningFactor(Native.getStreamInfo(m_pObjRef));
            }
        }
        /// <summary>
        /// Retrieves the vertical binning factor, also known as sub sample. A binning factor equal to n means that n x n pixels have been captured
		/// as one pixel in the output image.
        /// </summary>
        public unsafe Int32 BinningFactorVertical
        {
            get
            {
                return Native.getVerticalBinningFactor(Native.getStreamInfo(m_pObjRef));
            }
        }
        /// <summary>
        /// Retrieves the horizontal skipping or decimating factor. For imaging device supporting skipping, the property returns the horizontal skipping factor.
        /// </summary>
        public unsafe Int32 SkippingFactorHorizontal
        {
            get
            {
                return Native.getHorizontalSkippingFactor(Native.getStreamInfo(m_pObjRef));
            }
        }
        /// <summary>
        /// Retrieves the vertical skipping or decimating factor. For imaging device supporting skipping, the property returns the vertical skipping factor for vertical direction.
        /// </summary>
        public unsafe Int32 SkippingFactorVertical
        {
            get
            {
                return Native.getVerticalSkippingFactor(Native.getStreamInfo(m_pObjRef));
            }
        }

        /// <summary>
        /// Create a new video format based on this instance of VideoFormatDesc. The binning and skipping factor are 
        /// set to the default factors of this video format description.
        /// </summary>
        public VideoFormat CreateVideoFormat(System.Drawing.Size size)
        {
            // Only forwards Width and Height. An empty Size therefore reaches the native call as 0
            // x 0.
            return this.CreateVideoFormat(size.Width, size.Height);
        }
		private void destruct()
		{
			destruct(true);
		}
       
        /// <summary>
        /// The disposing flag is ignored; both paths release the item the same way. The item is
        /// released before its memory is deleted, because releaseFormatDescItem still works on the
        /// item that delete frees.
        /// </summary>
        private unsafe void destruct(bool disposing)
		{
            var item = m_pObjRef;
            if( item != null )
            {
                Native.releaseFormatDescItem( item );
                Native.delete(item, 8u);
            }
			// Nulling the field makes a second call skip both native steps, so calling Dispose
			// more than once does not free the item twice.
			m_pObjRef=null;
		}

        ~VideoFormatDesc()
        {
            // The finalizer path still releases the native item when Dispose was never called.
            Dispose(false);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Both branches end in destruct(bool), so the managed path and the finalizer path
            // release the same way.
            if( disposing )
                destruct();
            else
                destruct(disposing);
        }

        public void Dispose()
        {
            Dispose(true);
            // The finalizer is suppressed only after the release, so the item is never released
            // twice by Dispose and the finalizer.
            GC.SuppressFinalize(this);
        }
	}
}
