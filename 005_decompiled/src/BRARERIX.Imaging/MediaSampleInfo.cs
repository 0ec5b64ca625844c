using System;

namespace BRARERIX.Imaging
{
    public unsafe class MediaSampleInfo
    {
        private UInt64 driver_frame_number;
        private UInt64 driver_frame_first_packet_time;
        private UInt64 driver_frame_last_packet_time;
        private UInt64 device_time_stamp;
        private UInt64 device_frame_number;


        /// <param name="buffer">Buffer, the meta data blob is requested for.</param>
        public static MediaSampleInfo Query(ImageBuffer buffer)
        {
            if (buffer == null) throw new ArgumentNullException("buffer");

            DShowLib.MediaSampleInfoDataStore* mmds = buffer.get_msids();

            if (mmds == null) throw ICException.create(ICException.ErrorCodes.MediaSampleInfoNotAvailable);

            DShowLib.MediaSampleInfo* msi = DShowLib.MediaSampleInfoDataStore.queryMSI(mmds);

            MediaSampleInfo info = msi == null ? null : new MediaSampleInfo(msi);

            if (null == info) throw ICException.create(ICException.ErrorCodes.MediaSampleInfoNotAvailable);
            return info;
        }

        public static bool TryQuery(ImageBuffer buffer, out MediaSampleInfo result)
        {
            result = null;
            if (buffer == null) throw new ArgumentNullException("buffer");

            DShowLib.MediaSampleInfoDataStore* mmds = buffer.get_msids();

            if (mmds == null) return false;

            DShowLib.MediaSampleInfo* msi = DShowLib.MediaSampleInfoDataStore.queryMSI(mmds);

            MediaSampleInfo info = msi == null ? null : new MediaSampleInfo(msi);

            if (null == info) return false;

            result = info;
            return true;
        }

        /// <summary>
        /// The driver assigned frame number. This number is a sequential numbering, 
        /// starting with '1'.
        /// </summary>
        public UInt64 DriverFrameNumber
        {
            get { return driver_frame_number; }
        }
        /// <summary>
        /// The timestamp when the first packet arrived at the driver.
        /// </summary>
        public TimeSpan DriverFirstPacketTime
        {
            get { return TimeSpan.FromTicks(unchecked((Int64)driver_frame_first_packet_time * 10)); }
        }

        /// <summary>
        /// The timestamp when the last packet arrived at the driver.
        /// </summary>
        public TimeSpan DriverLastPacketTime
        {
            get { return TimeSpan.FromTicks(unchecked((Int64)driver_frame_last_packet_time * 10)); }
        }

        /// <summary>
        /// A sequential numbering of frames assigned by the device.
        /// </summary>
        public UInt64 DeviceFrameNumber
        {
            get { return device_frame_number; }
        }

        /// <summary>
        /// Some devices assign a time stamp to each frame.
        /// </summary>
        public TimeSpan DeviceTimeStamp
        {
            get { return TimeSpan.FromTicks(unchecked((Int64)device_time_stamp * 10)); }
        }
        internal MediaSampleInfo(DShowLib.MediaSampleInfo* msi)
        {
            driver_frame_number = unchecked((UInt64)msi->driver_frame_number);
            driver_frame_first_packet_time = unchecked((UInt64)msi->driver_frame_first_packet_time);
            driver_frame_last_packet_time = unchecked((UInt64)msi->driver_frame_last_packet_time);
            device_time_stamp = unchecked((UInt64)msi->device_time_stamp);
            device_frame_number = unchecked((UInt64)msi->device_frame_number);
        }
    }
}
