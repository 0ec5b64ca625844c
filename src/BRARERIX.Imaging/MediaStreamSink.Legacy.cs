using System;
using System.Runtime;

namespace BRARERIX.Imaging
{
    /// <summary>
    /// This class represents a video/AVI stream container and its available options.
    /// </summary>
    public partial class MediaStreamContainer : System.IDisposable
    {
#if LEGACY_V32
        /// <summary>
        /// Standard container types.
        /// </summary>
        public enum StandardContainer
        {
            MatroskaContainer = 2,
            OGMContainer = 1,
            AviContainer = (0)
        }
        unsafe NativeMediaStreamContainer* m_ppContainer;

        internal unsafe NativeMediaStreamContainer* getPtr()
        {
            return m_ppContainer;
        }
#endif

        #region IDisposable Support
#if LEGACY_V32
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                dispose_managed();
            }
            else
            {
                dispose_unmanaged();
            }
        }

        unsafe void dispose_managed()
        {
            NativeMediaStreamContainer* pp = m_ppContainer;
            if (pp != null)
            {
                BRARERIX.Imaging.Module1.tx(pp);
                BRARERIX.Imaging.Module1.delete(pp);
            }
            m_ppContainer = null;
        }

        unsafe void dispose_unmanaged()
        {
            NativeMediaStreamContainer* pp = m_ppContainer;
            if (pp != null)
            {
                BRARERIX.Imaging.Module1.tx(pp);
                BRARERIX.Imaging.Module1.delete(pp);
            }
            m_ppContainer = null;
        }
#endif
        #endregion IDisposable Support
#if LEGACY_V32
        public unsafe bool IsCustomCodecSupported
        {
            get
            {
                return BRARERIX.Imaging.Module1.agk(BRARERIX.Imaging.Module1.afx(m_ppContainer));
            }
        }
#endif

    }

    /// <summary>
    /// This sink writes the frames delivered from the device into a media stream file.
    /// </summary>
    public partial class MediaStreamSink : BaseSink
    {
#if LEGACY_V32
        unsafe NativeCell16B* m_ppSink;
        /// <summary>
        /// Constructor for MediaStreamSink, using an AVI container.
        /// </summary>
        /// <param name="codec">Codec used to compress the frames.</param>
        /// <param name="filename">Name of the file to write.</param>
        public MediaStreamSink(AviCompressor codec, string filename)
        {
            bool bNoError = false;
            try
            {
                createSink();
                m_pFrameFilters = new FrameFilters();
                m_pFilename = filename;
                m_pContainer = new MediaStreamContainer(MediaStreamContainer.StandardContainer.AviContainer);
                m_pCodec = codec;
                m_bFrameTimeCorrection = true;
                bNoError = true;
            }
            finally
            {
                if (!bNoError)
                    base.Dispose(true);
            }
        }

        /// <summary>
        /// Constructor for MediaStreamSink.
        /// </summary>
        /// <param name="container">Container of the media stream.</param>
        /// <param name="codec">Codec used to compress the frames.</param>
        /// <param name="filename">Name of the file to write.</param>
        public MediaStreamSink(MediaStreamContainer container, AviCompressor codec, string filename)
        {
            bool bNoError = false;
            try
            {
                createSink();
                m_pFrameFilters = new FrameFilters();
                m_pFilename = filename;
                m_pContainer = container;
                m_pCodec = codec;
                m_bFrameTimeCorrection = true;
                bNoError = true;
            }
            finally
            {
                if (!bNoError)
                    base.Dispose(true);
            }
        }

        /// <summary>
        /// Constructor for MediaStreamSink.
        /// </summary>
        /// <param name="container">Container of the media stream.</param>
        /// <param name="filename">Name of the file to write.</param>
        public MediaStreamSink(MediaStreamContainer container, string filename)
        {
            bool bNoError = false;
            try
            {
                createSink();
                m_pFrameFilters = new FrameFilters();
                m_pFilename = filename;
                m_pContainer = container;
                m_bFrameTimeCorrection = true;
                bNoError = true;
            }
            finally
            {
                if (!bNoError)
                    base.Dispose(true);
            }
        }

        private unsafe void createSink()
        {
            NativeCell16B* __hold__ = (NativeCell16B*)BRARERIX.Imaging.Module1.AllocateMemory(16);
            bool __success__ = false;
            try
            {
                m_ppSink = (__hold__ == null ? __hold__ : BRARERIX.Imaging.Module1.afz(__hold__ , null));
                __success__ = true;
            }
            finally
            {
                if (!__success__)
                    BRARERIX.Imaging.Module1.delete(__hold__);
            }
        }
#endif

        #region IDisposable Support
#if LEGACY_V32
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
            NativeCell16B* pp = m_ppSink;
            if (pp != null)
            {
                BRARERIX.Imaging.Module1.aga(pp);
                BRARERIX.Imaging.Module1.delete(pp);
            }
            m_ppSink = null;
        }

        unsafe void dispose_unmanaged()
        {
            NativeCell16B* pp = m_ppSink;
            if (pp != null)
            {
                BRARERIX.Imaging.Module1.aga(pp);
                BRARERIX.Imaging.Module1.delete(pp);
            }
            m_ppSink = null;
        }
#endif

        #endregion IDisposable Support

#if LEGACY_V32
        /// <summary>
        /// Name of the file the media stream is written to.
        /// </summary>
        /// <exception cref="ICException">if the sink is attached to a control.</exception>
        public string Filename
        {
            get
            {
                return m_pFilename;
            }
            set
            {
                if (value == null)
                    throw new System.ArgumentNullException("value");
                if (m_AttachedControl != null)
                    throw ICException.create(ICException.ErrorCodes.OptionNotAvailableInLiveMode);
                m_pFilename = value;
            }
        }

        /// <summary>
        /// Container of the media stream.
        /// </summary>
        /// <exception cref="ICException">if the sink is attached to a control.</exception>
        public MediaStreamContainer StreamContainer
        {
            get
            {
                return m_pContainer;
            }
            set
            {
                if (m_AttachedControl != null)
                    throw ICException.create(ICException.ErrorCodes.OptionNotAvailableInLiveMode);
                m_pContainer = value;
            }
        }

        /// <summary>
        /// Codec used to compress the frames.
        /// </summary>
        /// <exception cref="ICException">if the sink is attached to a control.</exception>
        public AviCompressor Codec
        {
            get
            {
                return m_pCodec;
            }
            set
            {
                if (m_AttachedControl != null)
                    throw ICException.create(ICException.ErrorCodes.OptionNotAvailableInLiveMode);
                m_pCodec = value;
            }
        }

        /// <summary>
        /// Enables or disables the correction of the frame times.
        /// </summary>
        /// <exception cref="ICException">if the sink is attached to a control.</exception>
        public bool FrameTimeCorrection
        {
            get
            {
                return m_bFrameTimeCorrection;
            }
            set
            {
                if (m_AttachedControl != null)
                    throw ICException.create(ICException.ErrorCodes.OptionNotAvailableInLiveMode);
                m_bFrameTimeCorrection = value;
            }
        }
#endif
    }
}
