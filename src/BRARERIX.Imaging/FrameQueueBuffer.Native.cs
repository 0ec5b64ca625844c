namespace BRARERIX.Imaging
{
    using DShowLib;

    internal partial class FrameQueueBufferImpl
    {
        /// <summary>
        /// Allocates a frame buffer of the size of the frame type. The memory is freed by Dispose.
        /// </summary>
        /// <param name="type">Frame type to allocate the buffer for.</param>
        internal unsafe FrameQueueBufferImpl(FrameType type)
            : base(type, cpp_bridge.Allocate_Memory((uint)type.BufferSize))
        {
            // The sealed Ptr override returns this field, and Dispose_Allocated_Data frees it, so
            // the block belongs to this object.
            allocated_data_ = base.Ptr;
        }
    }
}
