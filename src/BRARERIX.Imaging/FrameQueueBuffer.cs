namespace BRARERIX.Imaging
{
    using System;
    using System.Linq;
    using System.Runtime.InteropServices;
    using DShowLib;

    using static DShowLib.cpp_bridge;


    /// <summary>
    /// Implements the IFrame interface.
    /// </summary>
    public partial class UserFrame : IFrameQueueBuffer
    {

        /// <summary>
        /// This pointer is not owned by the frame: Dispose_unmanaged only clears it and never frees
        /// the memory behind it.
        /// </summary>
        private unsafe byte* data_;
        private FrameType frame_type_;
        /// <summary>
        /// This can be smaller than FrameType.BufferSize, for example after an image conversion
        /// wrote fewer bytes. The ActualDataSize setter can change it later.
        /// </summary>
        private int actual_data_size_;

        private object tag_;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="type">Frame type that specifies width, height and color format of the frame.</param>
        /// <param name="data">Specify a valid pointer with sufficient buffer size for the frame.</param>
        /// <param name="dataSize">Specified the number of bytes written to the buffer. This, e.g., can be  the image size when a image conversin was done.</param>
        public unsafe UserFrame(FrameType type, byte* data, int dataSize)
        {
            data_ = data;
            frame_type_ = type;
            actual_data_size_ = dataSize;
            tag_ = null;
            frame_secondary_data_holder_ = null;
            // The fields are assigned before this check, so a null type throws while
            // frame_secondary_data_holder_ is still null. Disposal then skips the holder.
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }
            // Metadata and the additional data blob live in this native holder. It must exist
            // before FrameMetadata, AdditionalFrameDataBlob or getFrameMetadataContainer are read.
            frame_secondary_data_holder_ = cpp_bridge.FrameSecondaryDataHolder_new();
        }

        /// <summary>
        /// dataSize defaults to the full BufferSize of the type, which may compute and cache that
        /// size on first read.
        /// </summary>
        public unsafe UserFrame(FrameType type, byte* data)
            : this(type, data, type.BufferSize)
        {
        }

        private unsafe FrameSecondaryDataHolder* frame_secondary_data_holder_;

        /// <summary>
        /// Only the disposing path runs this. It drops the managed references as well as releasing
        /// the native holder.
        /// </summary>
        private unsafe void Dispose_unmanaged()
        {
            frame_type_ = null;
            tag_ = null;
            data_ = null;
            Dispose_FrameSecondaryDataHolder();
        }

        /// <summary>
        /// The holder is freed before it is deleted. Nulling the field makes a second call do
        /// nothing.
        /// </summary>
        unsafe void Dispose_FrameSecondaryDataHolder()
        {
            FrameSecondaryDataHolder* fsdh = frame_secondary_data_holder_;
            if (fsdh != null)
            {
                cpp_bridge.FrameSecondaryDataHolder_Free(fsdh);
                cpp_bridge.FrameSecondaryDataHolder_delete(fsdh);
            }
            frame_secondary_data_holder_ = null;
        }

        /// <summary>
        /// Returns the pointer to the frame buffer.
        /// </summary>
        public virtual unsafe byte* Ptr
        {
            get
            {
                return data_;
            }
        }

        /// <summary>
        /// Returns the pointer to the frame buffer as an IntPtr instance. Mainly intended for interop with libraries like OpenCV
        /// </summary>
        public unsafe IntPtr GetIntPtr()
        {
            // This wraps the virtual Ptr rather than data_, so for a queue buffer it is the
            // allocated block.
            return new IntPtr(Ptr);
        }

        /// <summary>
        /// Gets the frame type that specifies the frame format with width, height and color format.
        /// </summary>
        public virtual FrameType FrameType
        {
            get
            {
                return frame_type_;
            }
        }

        /// <summary>
        /// Get the sample start time as a double in seconds, 
        /// </summary>
        /// Sample start time.
        /// 100 nanosecond ticks
        public double SampleStartTime
        { get { return (FrameMetadata.SampleStartTimeValue / 1e+7d); } }

        /// <summary>
        /// Get the expected sample end time for this frame in seconds,
        /// </summary>
        /// // 100 nanosecond ticks
        public double SampleEndTime
        { get { return (FrameMetadata.SampleEndTimeValue / 1e+7d); } }

        /// <summary>
        /// Returns the size of the frame.
        /// </summary>
        public virtual int ActualDataSize
        {
            get
            {
                return actual_data_size_;
            }

            set
            {
                actual_data_size_ = value;
            }
        }

        /// <summary>
        /// The metadata is read from the native holder. SampleStartTime and SampleEndTime divide
        /// its 100 ns tick values by 1e7, so 15,000,000 ticks read as 1.5 seconds.
        /// </summary>
        public unsafe FrameMetadata FrameMetadata
        {
            get
            {
                return cpp_bridge.FrameSecondaryDataHolder_fm(frame_secondary_data_holder_);
            }
        }

        public unsafe byte[] AdditionalFrameDataBlob
        {
            get
            {
                return cpp_bridge.FrameSecondaryDataHolder_af_data_Get(frame_secondary_data_holder_);
            }
        }

        /// <summary>
        /// Copies the data of the specified frame into the internal frame. This copy operation can only be done
        /// if the size and the frame type of the internal and external frame are the same.
        /// This also copies the meta data from the src frame to this frame.
        /// </summary>
        /// <param name="src">Source frame</param>
        public void CopyFrom(IFrame src)
        {
            // The native bridge performs the copy, including the size and frame type checks
            // described above.
            cpp_bridge.UserFrame_CopyFrom(this, src);
        }

        /// <summary>
        /// A user defined tag for this frame. This also accessible by the buffer sink.
        /// </summary>
        public object Tag
        {
            get
            {
                return tag_;
            }

            set
            {
                tag_ = value;
            }
        }

        public unsafe FrameMetaDataContainer* getFrameMetadataContainer()
        {
            return cpp_bridge.FrameSecondaryDataHolder_fm_container(frame_secondary_data_holder_);
        }

        /// <summary>
        /// Implementation of the IDisposable::Dispose method. To clean up the unmanaged resources
        /// of the UserFrame, the parameter disposing has to be set to true, to
        /// avoid accessing finalized managed resources.
        /// </summary>
        /// <param name="disposing">
        /// Specify true in order to clean up all unmanaged and managed resources.
        /// Specify false when called by the finalizer.
        /// </param>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the disposing path touches managed fields. The finalizer path releases just the
            // native holder, because other managed objects may already be finalized.
            if (disposing)
            {
                Dispose_unmanaged();
            }
            else // called by the GC finalizer
            {
                Dispose_FrameSecondaryDataHolder();
            }
        }
        /// <summary>
        /// Implements the Disposable::Dispose method.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Once Dispose has run, the native holder is gone and no finalization is needed.
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Implements the frame buffer for a queue functionality.
    /// 
    /// </summary>
    internal partial class FrameQueueBufferImpl : UserFrame
    {
        /// <summary>
        /// This block is owned by this object and is released by Dispose_Allocated_Data on both the
        /// disposing and the finalizer path.
        /// </summary>
        private unsafe byte* allocated_data_;

        private void Dispose_unmanaged()
        {
            Dispose_Allocated_Data();
        }

        private unsafe void Dispose_Allocated_Data()
        {
            // Nulling after the free means a repeated Dispose never passes the same block to the
            // bridge twice.
            cpp_bridge.Free_Allocated_Memory(allocated_data_);
            allocated_data_ = null;
        }

        /// <summary>
        /// Sealed so that a derived class cannot point Ptr away from the owned block. After Dispose
        /// it returns null.
        /// </summary>
        public sealed override unsafe byte* Ptr
        {
            get { return allocated_data_; }
        }

        /// <summary>
        /// Implementation of the IDisposable::Dispose method. To clean up the unmanaged resources
        /// of the frame buffer, the parameter disposing has to be set to true, to
        /// avoid accessing finalized managed resources.
        /// </summary>
        /// <param name="disposing">
        /// Specify true in order to clean up all unmanaged and managed resources.
        /// Specify false when called by the finalizer.
        /// </param>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The owned block is freed first. The finally block guarantees that the base still
            // releases its holder and fields even if the free throws.
            if (disposing)
            {
                try
                {
                    Dispose_Allocated_Data();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else // called by the GC finalizer
            {
                // This is the same order on the finalizer path. The base is called with false, so
                // it touches only its native holder.
                try
                {
                    Dispose_Allocated_Data();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }


    /// <summary>
    /// Class that provides the creation of a new frame buffer for the FrameQueueSink.
    /// </summary>
    public sealed class FrameQueueBuffer
    {
        /// <summary>
        /// Returns the list of newly allocated FrameQueueBffer objects.
        /// 
        /// Newly created frame queue items have to be added to FrameQueueSink.QueueBuffer()
        /// to enable frames arrive callbacks.
        /// </summary>
        /// <param name="type">Frame type to allocate buffers for.</param>
        /// <param name="count">Number of buffers to allocate.</param>
        public static IFrameQueueBuffer[] Create(FrameType type, int count)
        {
            // The type is checked here so that a count of 0 with a null type still throws. A count
            // of 0 returns an empty array, and a negative count makes the array allocation throw
            // OverflowException.
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            IFrameQueueBuffer[] result = new IFrameQueueBuffer[count];
            for (int i = 0; i < count; ++i)
            {
                // Each element is a separate FrameQueueBufferImpl with its own block of
                // type.BufferSize bytes.
                result[i] = FrameQueueBuffer.Create(type);
            }
            return result;
        }
        /// <summary>
        /// Returns a newly allocated FrameQueueBffer object.
        /// 
        /// Newly created frame queue items have to be added to FrameQueueSink.QueueBuffer()
        /// to enable frames arrive callbacks.
        /// </summary>
        /// <param name="type">Frame type to allocate buffers for.</param>
        public static IFrameQueueBuffer Create(FrameType type)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }
            // The buffer's memory is allocated here with the size of the frame type and is freed
            // only by disposing the buffer.
            return new FrameQueueBufferImpl(type);
        }
    }
}
