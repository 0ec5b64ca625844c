namespace BRARERIX.Imaging
{
    using System;
    using DShowLib;

    /// <summary>
    /// Implementation of the MediaSampleInfo structure.
    /// </summary>
    public partial class MediaSampleInfo
    {
        ulong driver_frame_number;
        ulong driver_frame_first_packet_time;
        ulong driver_frame_last_packet_time;
        ulong device_time_stamp;
        ulong device_frame_number;

        /// <summary>
        /// The driver assigned frame number. This number is a sequential numbering,
        /// starting with '1'.
        /// </summary>
        [Obsolete("Use IFrame.FrameMetadata.DriverFrameNumber")]
        public ulong DriverFrameNumber { get { return driver_frame_number; } }

        /// <summary>
        /// The timestamp when the first packet arrived at the driver.
        /// </summary>
        [Obsolete("Use IFrame.FrameMetadata.DriverFirstPacketTime")]
        public TimeSpan DriverFirstPacketTime
        {
            // The native value is multiplied by 10 to get 100-nanosecond ticks, i.e. it is taken
            // as microseconds. For example, 1500 gives 15,000 ticks, or 1.5 ms.
            get { return TimeSpan.FromTicks((long)driver_frame_first_packet_time * 10L); }
        }

        /// <summary>
        /// The timestamp when the last packet arrived at the driver.
        /// </summary>
        [Obsolete("Use IFrame.FrameMetadata.DriverLastPacketTime")]
        public TimeSpan DriverLastPacketTime
        {
            get { return TimeSpan.FromTicks((long)driver_frame_last_packet_time * 10L); }
        }

        /// <summary>
        /// A sequential numbering of frames assigned by the device.
        /// </summary>
        [Obsolete("Use IFrame.FrameMetadata.DeviceFrameNumber")]
        public ulong DeviceFrameNumber { get { return device_frame_number; } }

        /// <summary>
        /// Some devices assign a time stamp to each frame.
        /// </summary>
        [Obsolete("Use IFrame.FrameMetadata.DeviceTimeStamp")]
        public TimeSpan DeviceTimeStamp
        {
            get { return TimeSpan.FromTicks((long)device_time_stamp * 10L); }
        }

        /// <summary>
        /// All values are copied, so this object stays valid after the native structure goes away.
        /// </summary>
        internal unsafe MediaSampleInfo(DShowLib.MediaSampleInfo* msi)
        {
            driver_frame_number = msi->driver_frame_number;
            driver_frame_first_packet_time = msi->driver_frame_first_packet_time;
            driver_frame_last_packet_time = msi->driver_frame_last_packet_time;
            device_time_stamp = msi->device_time_stamp;
            device_frame_number= msi->device_frame_number;
        }
    }

    public partial class MultiFrameSetMediaSampleInfo : MediaSampleInfo
    {
        uint frame_set;
        uint frame_id;

        public uint FrameSet { get { return frame_set; } }
        public uint FrameID { get { return frame_id; } }

    }
}
