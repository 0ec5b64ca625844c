/*
 * Exposes the native frame held in m_pFrame (its data pointer, frame type, used data size,
 * timestamps, metadata and extra data blob), each read through the Native helpers. Every member
 * reaches checkValid before it touches the frame, either directly or through Ptr or FrameMetadata.
 */
using System;

namespace BRARERIX.Imaging 
{
	public partial class FrameImpl
	{
        public virtual unsafe byte* Ptr
        {
            get
            {
                // checkValid guards each native access; the timestamp properties get the same
                // guard through the FrameMetadata getter.
                checkValid();
                return Native.getPtr( m_pFrame );
            }
        }

        public virtual unsafe FrameType FrameType
        {
            get
            {
                checkValid();
                // Each read wraps the native frame type in a new FrameType object.
                return new FrameType( Native.getFrameType( m_pFrame ) );
            }
        }

        public virtual double SampleStartTime
        {
            get
            {
                // The raw metadata value is divided by 10,000,000; for example 25,000,000 gives
                // 2.5.
                return FrameMetadata.SampleStartTimeValue / 1e+7d;
            }
        }

        public virtual double SampleEndTime
        {
            get
            {
                return FrameMetadata.SampleEndTimeValue / 1e+7d;
            }
        }

        public virtual unsafe int ActualDataSize
        {
            get
            {
                checkValid();
                // The native size is unsigned and is cast to int here and back to unsigned in the
                // setter.
                return (int)Native.getActualDataSize( m_pFrame );
            }
            set
            {
                checkValid();
                Native.setActualDataSize( m_pFrame, (uint)value );
            }
        }

        public virtual unsafe IntPtr GetIntPtr()
        {
            // Goes through Ptr, so the validity check still runs before the pointer is wrapped.
            return new IntPtr( Ptr );
        }

        public virtual unsafe FrameMetadata FrameMetadata
        {
            get
            {
                checkValid();
                return Module1.as_framemetadata( Native.getFrameMetaData( m_pFrame ) );
            }
        }

        public virtual unsafe byte[] AdditionalFrameDataBlob
        {
            get
            {
                checkValid();
                return Native.getAdditionalData( m_pFrame );
            }
        }

        public virtual unsafe DShowLib.FrameMetaDataContainer* getFrameMetadataContainer()
        {
            checkValid();
            return Native.getFrameMetaDataContainer( m_pFrame );
        }
	}
}
