using System;

namespace BRARERIX.Imaging
{
    /// <summary>
    /// This sink allows for handling of the frames delivered from the driver via a pointer.
    /// To get the current image, call SnapImage of this class.
    /// </summary>
    public partial class FrameHandlerSink : BaseSink
    {
        unsafe NativeCell16A* m_ppSink;
        FrameTypes m_pFrameTypes;
        FrameFilters m_pFrameFilters;
        int m_BufferCountToCreate;
        bool m_bSnapMode;
        ImageBuffer[] m_pImageBuffersCache;

        /// <summary>
        /// Constructor for FrameHandlerSink.
        /// </summary>
        /// <param name="bSnapMode">True for SnapMode, false for LiveMode.</param>
        /// <param name="bufCount">Number of ImageBuffers to be created for the device stream. Should be at least 3.</param>
        /// <param name="frameType">Desired format.</param>
        public FrameHandlerSink(bool bSnapMode, int bufCount, FrameType frameType)
        {
            bool bNoError = false;
            try
            {
                init(bSnapMode, frameType, bufCount);
                bNoError = true;
            }
            finally
            {
                if (!bNoError)
                    base.Dispose(true);
            }
        }

        /// <summary>
        /// Constructor for FrameHandlerSink.
        /// </summary>
        /// <param name="bSnapMode">True for SnapMode, false for LiveMode.</param>
        /// <param name="frameType">Desired format.</param>
        public FrameHandlerSink(bool bSnapMode, FrameType frameType)
        {
            bool bNoError = false;
            try
            {
                init(bSnapMode, frameType, 5);
                bNoError = true;
            }
            finally
            {
                if (!bNoError)
                    base.Dispose(true);
            }
        }

        /// <summary>
        /// Constructor for FrameHandlerSink.
        /// </summary>
        /// <param name="bSnapMode">True for SnapMode, false for LiveMode.</param>
        /// <param name="bufCount">Number of ImageBuffers to be created for the device stream. Should be at least 3.</param>
        public FrameHandlerSink(bool bSnapMode, int bufCount)
        {
            bool bNoError = false;
            try
            {
                init(bSnapMode, null, bufCount);
                bNoError = true;
            }
            finally
            {
                if (!bNoError)
                    base.Dispose(true);
            }
        }

        /// <summary>
        /// Constructor for FrameHandlerSink.
        /// </summary>
        /// <param name="frameType">Desired format.</param>
        public FrameHandlerSink(FrameType frameType)
        {
            bool bNoError = false;
            try
            {
                init(true, frameType, 5);
                bNoError = true;
            }
            finally
            {
                if (!bNoError)
                    base.Dispose(true);
            }
        }

        /// <summary>
        /// Constructor for FrameHandlerSink.
        /// </summary>
        /// <param name="bufCount">Number of ImageBuffers to be created for the device stream. Should be at least 3.</param>
        public FrameHandlerSink(int bufCount)
        {
            bool bNoError = false;
            try
            {
                init(true, null, bufCount);
                bNoError = true;
            }
            finally
            {
                if (!bNoError)
                    base.Dispose(true);
            }
        }

        /// <summary>
        /// Constructor for FrameHandlerSink.
        /// </summary>
        /// <param name="bSnapMode">True for SnapMode, false for LiveMode.</param>
        public FrameHandlerSink(bool bSnapMode)
        {
            bool bNoError = false;
            try
            {
                init(bSnapMode, null, 5);
                bNoError = true;
            }
            finally
            {
                if (!bNoError)
                    base.Dispose(true);
            }
        }

        /// <summary>
        /// Constructor for FrameHandlerSink.
        /// </summary>
        public FrameHandlerSink()
        {
            bool bNoError = false;
            try
            {
                init(true, null, 5);
                bNoError = true;
            }
            finally
            {
                if (!bNoError)
                    base.Dispose(true);
            }
        }

        private unsafe void init(bool bSnapMode, FrameType f, int bufCount)
        {
            m_pFrameTypes = new FrameTypes();
            NativeCell16A* __hold__ = (NativeCell16A*)BRARERIX.Imaging.Module1.AllocateMemory(16);
            bool __success__ = false;
            try
            {
                m_ppSink = (__hold__ == null ? __hold__ : BRARERIX.Imaging.Module1.aid(__hold__ , null));
                __success__ = true;
            }
            finally
            {
                if (!__success__)
                    BRARERIX.Imaging.Module1.delete(__hold__);
            }
            m_pFrameFilters = new FrameFilters();
            m_BufferCountToCreate = bufCount;
            m_bSnapMode = bSnapMode;
            if (f != null)
                m_pFrameTypes.Add(f);
        }

        #region IDisposable Support
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    dispose_managed();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    dispose_unmanaged();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        unsafe void dispose_managed()
        {
            m_pFrameFilters = null;
            m_pFrameTypes = null;
            NativeCell16A* pp = m_ppSink;
            if (pp != null)
            {
                BRARERIX.Imaging.Module1.aie(pp);
                BRARERIX.Imaging.Module1.delete(pp);
            }
            m_ppSink = null;

        }

        unsafe void dispose_unmanaged()
        {
            NativeCell16A* pp = m_ppSink;
            if (pp != null)
            {
                BRARERIX.Imaging.Module1.aie(pp);
                BRARERIX.Imaging.Module1.delete(pp);
            }
            m_ppSink = null;
        }

        #endregion IDisposable Support

        /// <summary>
        /// Gets or sets the SnapMode.
        /// </summary>
        public unsafe bool SnapMode
        {
            get
            {
                if (BRARERIX.Imaging.Module1.aii(m_ppSink, null))
                    m_bSnapMode = BRARERIX.Imaging.Module1.ajd(BRARERIX.Imaging.Module1.aig(m_ppSink));
                return m_bSnapMode;
            }

            set
            {
                if (BRARERIX.Imaging.Module1.aii(m_ppSink, null))
                {
                    BRARERIX.Imaging.Module1.ajc(BRARERIX.Imaging.Module1.aig(m_ppSink), value);
                }
                m_bSnapMode = value;
            }

        }

        /// <summary>
        /// Triggers the ImageBuffer capture, only when SnapMode is set to true.
        /// </summary>
        /// <param name="timeout">Timeout value in ms</param>
        /// <exception cref="ICException">if SnapMode is false.</exception>
        /// <exception cref="ICException">if SnapMode is true, but the capture fails because of timeout.</exception>
        public void SnapImage(Int32 timeout)
        {
            SnapImageSequence(1, timeout);
        }

        /// <summary>
        /// Triggers the ImageBuffer capture, only when SnapMode is set to true.
        /// </summary>
        /// <seealso cref="SnapImage(int)"/>
        public void SnapImage()
        {
            SnapImage(-1);
        }

        /// <summary>
        /// Triggers the ImageBuffer capture, only when SnapMode is set to true.
        /// </summary>
        /// <param name="count">Number of frames to be captured.</param>
        /// <seealso cref="SnapImage(int)"/>
        public void SnapImageSequence(int count)
        {
            SnapImageSequence(count, -1);
        }

        /// <summary>
        /// Property that describes the number of ImageBuffers to be created
        /// after device initialization.
        /// </summary>
        /// <exception cref="ICException">if the sink is attached to a control.</exception>
        public int BufferCount
        {
            get
            {
                return m_BufferCountToCreate;
            }
            set
            {
                if (m_AttachedControl != null)
                    throw ICException.create(ICException.ErrorCodes.OptionNotAvailableInLiveMode);
                m_BufferCountToCreate = value;
            }
        }

        /// <summary>
        /// This method holds the current acquired frame count.
        /// </summary>
        public unsafe int FrameCount
        {
            get
            {
                if (BRARERIX.Imaging.Module1.aii(m_ppSink, null))
                    return (int)BRARERIX.Imaging.Module1.aiu(BRARERIX.Imaging.Module1.aig(m_ppSink));
                return 0;
            }
        }

        /// <summary>
        /// Returns the type of this sink.
        /// </summary>
        public override BaseSinkTypes SinkType
        {
            get
            {
                return BaseSinkTypes.BASESINKTYPE_FRAMEHANDLERSINK;
            }
        }

        /// <summary>
        /// FrameTypes property, that defines which frame types this sink accepts.
        /// If you want to set the format, that the sink should accept, you can add the desired
        /// FrameType to this collection.
        /// </summary>
        public FrameTypes FrameTypes
        {
            get
            {
                return m_pFrameTypes;
            }
        }

        public unsafe FrameType FrameType
        {
            get
            {
                if (BRARERIX.Imaging.Module1.aii(m_ppSink, null) && ImageBuffers != null && ImageBuffers.Length > 0)
                {
                    return ImageBuffers[0].FrameType;
                }
                else if (m_pFrameTypes != null && m_pFrameTypes.Count == 1)
                {
                    return m_pFrameTypes[0];
                }
                return null;
            }
        }

        /// <summary>
        /// Returns true, if ImageBuffers are created for the frames, that are delivered by device
        /// </summary>
        public unsafe bool ImageBuffersAvailable
        {
            get
            {
                if (BRARERIX.Imaging.Module1.aii(m_ppSink, null) && ImageBuffers != null && ImageBuffers.Length > 0)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Returns FrameFilters, containing all frame filters, that are installed
        /// on the ICImagingControl to which the sink is attached to.
        /// </summary>
        public FrameFilters FrameFilters
        {
            get
            {
                return m_pFrameFilters;
            }
        }

        internal override bool PostDetach()
        {
            m_AttachedControl = null;
            m_pFrameFilters.m_bReadOnly = false;
            m_pFrameTypes.m_bReadOnly = false;
            return true;
        }


    }
}
