using System;

namespace BRARERIX.Imaging{
    public partial class FrameType
    {
        /// <summary>
        /// Constructs a FrameType object with media subtype, size and buffer size.
        /// </summary>
        /// <param name="subtype">Specifies to media subtype <see cref="MediaSubtypes"/></param>
        /// <param name="width">The width of the frame in pixels</param>
        /// <param name="height">The height of the frame in pixels</param>
        /// <param name="bufferSize">The buffer size in bytes; 0 lets <see cref="BufferSize"/> calculate it</param>
        public unsafe FrameType(Guid subtype, int width, int height, int bufferSize)
        {
            // The native block is allocated before construction. If construction throws, the
            // finally block frees it, so a failed constructor leaks nothing.
            var newInfo = (DShowLib.FrameTypeInfo*)Native.@new(28u);
            bool constructed = false;
            try
            {
                // A null allocation leaves m_pInfo null, yet constructed is still set to true.
                m_pInfo = newInfo == null ? null : Native.constructFrameTypeInfo(newInfo, subtype, width, height, bufferSize);
                constructed = true;
            }
            finally
            {
                if(!constructed)
                    Native.delete(newInfo, 28u);
            }
        }

        /// <summary>
        /// Constructs a FrameType object holding a copy of the native frame type info.
        /// </summary>
        internal unsafe FrameType(DShowLib.FrameTypeInfo* info)
        {
            // The info is copied, so this FrameType owns its own block independently of the
            // caller's pointer.
            var newInfo = (DShowLib.FrameTypeInfo*)Native.@new(28u);
            bool constructed = false;
            try
            {
                m_pInfo = newInfo == null ? null : Native.copyFrameTypeInfo(newInfo, info);
                constructed = true;
            }
            finally
            {
                if(!constructed)
                    Native.delete(newInfo, 28u);
            }
        }
    }
}
