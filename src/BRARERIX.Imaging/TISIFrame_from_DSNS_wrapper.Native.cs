/*
 * Exposes a native frame's type, data pointer, actual data size, metadata and additional data
 * blob. Each member passes the reference from get_ref to a Native or Module1 call.
 */
using System;

namespace BRARERIX.Imaging{
        internal partial class TISIFrame_from_DSNS_wrapper
        {
            public unsafe FrameType FrameType => new FrameType( Native.getFrameType( get_ref() ) );

            public unsafe byte* Ptr => Native.getPtr( get_ref() );

            /// <summary>
            /// The value is cast between int and the native unsigned size. A size above
            /// int.MaxValue reads back negative, and a negative value written becomes a large
            /// unsigned size.
            /// </summary>
            public unsafe int ActualDataSize
            {
                get
                {
                    return (int)Native.getActualDataSize( get_ref() );
                }
                set
                {
                    Native.setActualDataSize( get_ref(), (uint)value );
                }
            }

            public unsafe FrameMetadata FrameMetadata => Module1.as_framemetadata( Native.getFrameMetaData( get_ref() ) );

            public unsafe byte[] AdditionalFrameDataBlob => Native.getAdditionalData( get_ref() );

            public unsafe DShowLib.FrameMetaDataContainer* getFrameMetadataContainer()
            {
                return Native.getFrameMetaDataContainer( get_ref() );
            }
        }
}
