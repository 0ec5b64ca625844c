using DShowLib;
using System;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security;

namespace BRARERIX.Imaging
{
	//###
	//### Class AviCompressor (wrapper for DShowLib::AviCompressor)
	//###

	/// Wrapper for <see cref="DShowLib.AviCompressor"/>.
	public partial class AviCompressor : IDisposable
	{
	}
	//###
	//### Class MediaStreamContainer (wrapper for DShowLib::MediaStreamContainer
	//###

	/// <summary>
	///  Wrapper class for <see cref="DShowLib.MediaStreamContainer"/>.
	/// </summary>
	public partial class MediaStreamContainer : IDisposable
	{
        /// <summary>Standard container to use.</summary>
        public enum StandardContainer
        {
            /// <summary>AVI container</summary>
            AviContainer = 0,
            /// <summary>OGM container</summary>
            OGMContainer,
            /// <summary>MKV/Matroska container</summary>
            MatroskaContainer,
        }
		internal unsafe NativeMediaContainer* getPtr()
		{
			// Returns null after the container has been disposed.
			return m_ppContainer;
		}

		private unsafe NativeMediaContainer* m_ppContainer;

		private void ClearAll()
		{
			/* Cleanup of members with native code */
			ClearNative();
		}
		
		private unsafe void ClearNative()
		{
			NativeMediaContainer* pContainer = m_ppContainer;
			if (pContainer != null)
			{
				// The native container is destroyed before its memory is freed; the two calls must
				// keep this order.
				Module1.DestroyMediaContainer(pContainer);
				Module1.@delete(pContainer);
			}
			// Reset so a repeated Dispose call skips the destroy-and-delete step.
			m_ppContainer = null;
		}


		/// <summary>Returns a human readable string representation of the container.</summary>
		/// <returns>A human readable string representation of the container.</returns>
		public override string ToString()
		{
			return Name;
		}

		/// <summary>
		/// Specifies whether the container supports custom codecs.
		/// </summary>
        public unsafe bool IsCustomCodecSupported
        {
            // Marshals the result as a one-byte bool.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return Module1.ContainerIsCustomCodecSupported(
                    Module1.GetMediaContainer(m_ppContainer)
                );
            }
        }
		
		/// <summary>
		/// Releases the resources used by the <see cref="DShowLib.MediaStreamContainer"/> instance.
		/// If `disposing' equals true, the method has been called directly or indirectly by a
		/// user's code. Managed and unmanaged resources can be disposed.
		/// If `disposing' equals false, the method has been called by the runtime from inside
		/// the finalizer and you should not reference other objects. Only unmanaged resources
		/// can be disposed.
		/// </summary>
		/// <param name="disposing">Indicates whether disposing should be performed.</param>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ClearAll();
			}
			else
			{
				// Finalizer path touches no managed objects; for the container both paths only
				// free the native pointer.
				ClearNative();
			}
		}

		/// <summary>
		/// Disposes the <see cref="DShowLib.MediaStreamContainer"/>.
		/// Called by the GC or directly by the user.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			// The native container is already released, so the finalizer would have nothing left
			// to do.
			GC.SuppressFinalize(this);
		}
	}
	//###
	//### Class MediaStreamSink (wrapper for DShowLib::MediaStreamSink
	//###

    /// <summary>
    /// Wrapper for <see cref="DShowLib.MediaStreamSink"/>.
    /// </summary>
    public partial class MediaStreamSink : BaseSink
    {
		private unsafe NativeMediaSink* m_ppSink;
		private unsafe DShowLib.MediaStreamSink.tCreateData* m_pCreateData;
		private FrameFilters m_pFrameFilters;
		private MediaStreamContainer m_pContainer;
		private MediaStreamContainer m_pOwnContainer;
		private AviCompressor m_pCodec;
		private string m_pFilename;
		private bool m_bFrameTimeCorrection;

		/// <summary>
		/// Creates a <see cref="BRARERIX.Imaging.MediaStreamSink"/> using a <see cref="BRARERIX.Imaging.AviCompressor"/> and a filename.
		/// The AVI container is used.
		/// </summary>
		///
		/// <param name="codec">The codec that should be used for encoding.</param>
		/// <param name="filename">Filename of the output file.</param>
		///
		/// <seealso cref="BRARERIX.Imaging.AviCompressor"/>
		///
		public unsafe MediaStreamSink(AviCompressor codec, string filename)
        {
			bool construct = false;
			try
			{
				NativeMediaSink* ptr = (NativeMediaSink*)Module1.@new(
					0x4);
				// Cleared once ConstructMediaSink returns, so the finally frees the raw allocation
				// only when construction throws; a null allocation leaves nothing to free.
				bool mustDelete = true;
				NativeMediaSink* tmp;
				try
				{
					if (ptr != null)
					{
						tmp = Module1.ConstructMediaSink(
							ptr, 0);
						mustDelete = false;
					}
					else
					{
						tmp = null;
						mustDelete = false;
					}
				}
				finally
				{
					if (mustDelete)
					{
						Module1.@delete(ptr);
					}
				}
				m_ppSink = tmp;
				// A new filter collection starts writable; PreAttach makes it read-only and
				// PostDetach writable again.
				m_pFrameFilters = new FrameFilters();

				m_pFilename = filename;
				// The sink creates and owns this AVI container; ClearAll disposes m_pOwnContainer
				// even after StreamContainer has replaced m_pContainer.
				m_pContainer = m_pOwnContainer = new MediaStreamContainer(MediaStreamContainer.StandardContainer.AviContainer);
				m_pCodec = codec;
				// All constructors enable frame time correction by default.
				m_bFrameTimeCorrection = true;
                construct = true;
            }
			finally
			{
				// Any throw before construct is set releases the base sink here, because no
				// instance reaches the caller to be disposed.
				if (!construct)
				{
					base.Dispose(true);
				}
			}
        }

		/// <summary>
		/// Creates a <see cref="BRARERIX.Imaging.MediaStreamSink"/> object from a <see cref="BRARERIX.Imaging.AviCompressor"/> and a <see cref="BRARERIX.Imaging.MediaStreamContainer"/> object.
		/// </summary>
		///
		/// <param name="codec">The codec that should be used for encoding.</param>
		/// <param name="container">The container, which is currently selected.</param>
		/// <param name="filename">Filename of the output file.</param>
		///
		/// <seealso cref="BRARERIX.Imaging.AviCompressor"/>
		/// <seealso cref="BRARERIX.Imaging.MediaStreamContainer"/>
		///
		public unsafe MediaStreamSink(MediaStreamContainer container, AviCompressor codec, string filename)
        {
			bool construct = false;
			try
			{
				NativeMediaSink* ptr = (NativeMediaSink*)Module1.@new(
					0x4);
				bool mustDelete = true;
				NativeMediaSink* tmp;
				try
				{
					if (ptr != null)
					{
						tmp = Module1.ConstructMediaSink(
							ptr, 0);
						mustDelete = false;
					}
					else
					{
						tmp = null;
						mustDelete = false;
					}
				}
				finally
				{
					if (mustDelete)
					{
						Module1.@delete(ptr);
					}
				}
				m_ppSink = tmp;
				m_pFrameFilters = new FrameFilters();

				m_pFilename = filename;
				// A caller-supplied container is only referenced; m_pOwnContainer stays null, so
				// this sink never disposes it.
				m_pContainer = container;
				m_pCodec = codec;
				m_bFrameTimeCorrection = true;
                construct = true;
            }
			finally
			{
				if (!construct)
				{
					base.Dispose(true);
				}
			}
        }

		/// <summary>
		/// Constructor for a <see cref="BRARERIX.Imaging.MediaStreamSink"/> object from a <see cref="BRARERIX.Imaging.MediaStreamContainer"/> object.
		/// It doesn't use a codec.
		/// </summary>
		///
		/// <param name="container">The container, which is currently selected.</param>
		/// <param name="filename">Filename of the output file.</param>
		///
		/// <seealso cref="BRARERIX.Imaging.MediaStreamContainer"/>
		///
		public unsafe MediaStreamSink(MediaStreamContainer container, string filename)
        {
			bool construct = false;
			try
			{
				NativeMediaSink* ptr = (NativeMediaSink*)Module1.@new(
					0x4);
				bool mustDelete = true;
				NativeMediaSink* tmp;
				try
				{
					if (ptr != null)
					{
						tmp = Module1.ConstructMediaSink(
							ptr, 0);
						mustDelete = false;
					}
					else
					{
						tmp = null;
						mustDelete = false;
					}
				}
				finally
				{
					if (mustDelete)
					{
						Module1.@delete(ptr);
					}
				}
				m_ppSink = tmp;
				m_pFrameFilters = new FrameFilters();

				m_pFilename = filename;
				m_pContainer = container;
				// No codec is set here, so Codec returns null until one is assigned.
				m_bFrameTimeCorrection = true;
                construct = true;
            }
			finally
			{
				if (!construct)
				{
					base.Dispose(true);
				}
			}
        }

		private void ClearAll()
		{
			/* Cleanup of members of reference type <see cref='BRARERIX.Imaging.FrameFilters m_pFrameFilters'/> */
			m_pFrameFilters = null;
			/* The container the sink created itself */
			if (m_pOwnContainer != null)
				m_pOwnContainer.Dispose();
			/* Cleanup of members with native code */
			ClearNative();
		}
		
		private unsafe void ClearNative()
		{
			NativeMediaSink* pSink = m_ppSink;
			if (pSink != null)
			{
				// Destroy runs on the live native sink before delete releases its memory.
				Module1.DestroyMediaSink(
					pSink);
				Module1.@delete(pSink);
			}
			// Reset after deletion so a repeated Dispose finds null and does not destroy the
			// native sink twice.
			m_ppSink = null;

		}

        /// <summary>Specifies the type of the sink.</summary>
        public override BaseSinkTypes SinkType
        {
            get
            {
                return BaseSinkTypes.BASESINKTYPE_MEDIASTREAMSINK;
            }
        }

		/// <summary>
		/// Specifies the filename of the output file.
		/// </summary>
		public string Filename
        {
            get
            {
                return m_pFilename;
            }
            set
            {
				// The null check runs first, so a null filename throws ArgumentNullException even
				// while attached.
				if (value == null)
				{
					throw new System.ArgumentNullException("value");
				}
	
				int isLiveMode;
                // Any setting change is refused while a control is attached; change it only
                // between detach and the next attach.
                if ((this.m_AttachedControl != null))
                {
					isLiveMode = 1;
				} else {
					isLiveMode = 0;
				}
				if (isLiveMode != 0)
                {
					throw ICException.create(ICException.ErrorCodes.OptionNotAvailableInLiveMode);
                }
                this.m_pFilename = value;
            }
        }

		/// <summary>
		/// Specifies the container, which should be used.
		/// </summary>
		public MediaStreamContainer StreamContainer
        {
            get
            {
                return m_pContainer;
            }
            // Unlike Filename, a null value is not rejected here.
            set
            {
				int isLiveMode;
                if ((this.m_AttachedControl != null))
                {
					isLiveMode = 1;
				} else {
					isLiveMode = 0;
				}
				if (isLiveMode != 0)
                {
					throw ICException.create(ICException.ErrorCodes.OptionNotAvailableInLiveMode);
                }
                m_pContainer = value;
            }
        }

		/// <summary>
		/// Specifies the codec, which should be used.
		/// </summary>
		public AviCompressor Codec
        {
            get
            {
                return m_pCodec;
            }
            set
            {
				int isLiveMode;
                if ((this.m_AttachedControl != null))
                {
					isLiveMode = 1;
				} else {
					isLiveMode = 0;
				}
				if (isLiveMode != 0)
                {
					throw ICException.create(ICException.ErrorCodes.OptionNotAvailableInLiveMode);
                }
                m_pCodec = value;
            }
        }

		/// <summary>
		/// Specifies whether frame time correction must be enabled.
		/// </summary>
		///
		/// <remarks>
		/// If enabled the library tries to correct the time stamps of each frame,
		/// depending on the capture speed and the configured frame rate.
		/// If disabled the image buffers are added to the avi file without changing
		/// the time stamps.
		///
		/// This only makes sense if the library cannot determine the frame
		/// rate correctly, so enable this when you want to let playback speed be the
		/// same as capture speed.
		/// </remarks>
		public bool FrameTimeCorrection
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_bFrameTimeCorrection;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
				int isLiveMode;
                if ((this.m_AttachedControl != null))
                {
					isLiveMode = 1;
				} else {
					isLiveMode = 0;
				}
				if (isLiveMode != 0)
                {
					throw ICException.create(ICException.ErrorCodes.OptionNotAvailableInLiveMode);
                }
                m_bFrameTimeCorrection = value;
            }
        }

		/// <summary>
		/// Specifies the FrameFilters collection.
		/// </summary>
		///
		/// <seealso cref="BRARERIX.Imaging.FrameFilters"/>
		///
		public FrameFilters FrameFilters
        {
            get
            {
                return m_pFrameFilters;
            }
        }

        /// <summary>
        /// Called after <see cref="SinkGrabberManager.detach"/>.
        /// </summary>

        internal override void PostDetach()
        {
            base.PostDetach();
            // Runs after the base detach, so the filters stay read-only until detaching is
            // complete.
            m_pFrameFilters.m_bReadOnly = false;
        }

		/// <summary>
		/// Releases the resources used by the <see cref="DShowLib.MediaStreamSink"/> instance.
		/// If `disposing' equals true, the method has been called directly or indirectly by a
		/// user's code. Managed and unmanaged resources can be disposed.
		/// If `disposing' equals false, the method has been called by the runtime from inside
		/// the finalizer and you should not reference other objects. Only unmanaged resources
		/// can be disposed.
		/// </summary>
		/// <param name="disposing">Indicates whether disposing should be performed.</param>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// ClearAll drops the frame filters, disposes the own container and frees the
				// native sink; the finally keeps base cleanup running if any step throws.
				try
				{
					ClearAll();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				// Finalizer path: managed members may already be finalized, so only the native
				// sink is released, and base.Dispose(false) still runs if that throws.
				try
				{
					ClearNative();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
