using System;

namespace BRARERIX.Imaging{
    /// <summary>
    /// Collects all capture meta data for a captured Image Frame
    /// </summary>
    public class FrameMetadata {
        /// <summary>
        /// Sample times are kept in 100 ns units; 15,000,000 reads as 1.5 seconds.
        /// </summary>
        internal ulong SampleStartTimeValue;
        internal ulong SampleEndTimeValue;
        internal UInt32 SampleFlagsValue;

        /// <summary>
        /// Holds the driver's frame number of this image. 
        /// 
        /// 
        /// The driver frame number is a continuous counting number which can be used
        /// to determine missing frames. A gap between frames indicates that frames are
        /// missing.
        /// 
        /// Cameras without frame counter, the driver may use its internal counter.
        /// 
        /// A true hardware frame number is obVideoCaptureDevice only when the device provides a
        /// counter. The device framework writes the hardware frame number always to 
        /// <see cref="FrameMetadata.DeviceFrameNumber"/>, but if no counter is available, it sets the value to 0. To use this 
        /// information, set the IC_DRIVER_DETECT_LOST_FRAMES in the data stream.
        /// 
        /// If no driver internal counter is available. <see cref="FrameMetadata.DriverFrameNumber"/> always returns 0.
        /// </summary>
        public ulong DriverFrameNumber
        {
            get { return DriverFrameNumberValue; }
        }

        internal ulong DriverFrameNumberValue;
        /// <summary>
        /// Packet times are kept in microseconds and are turned into TimeSpan ticks only when read.
        /// </summary>
        internal ulong DriverFrameFirstPacketTimeValue;
        internal ulong DriverFrameLastPacketTimeValue;
        internal ulong DeviceTimeStampValue;
        internal ulong DeviceFrameNumberValue;

        internal UInt32 MediaSampleInfoFlagsValue;
        /// <summary>
        /// The begin of the recorded image, in seconds since the stream has started.
        /// </summary>
        public double SampleStartTime
        {
            // The cast to Int64 comes before the division, so a raw value above Int64.MaxValue
            // reads as negative seconds.
            get { return ((Int64)SampleStartTimeValue) / 1E7; }
        }
        /// <summary>
        /// The end of the recorded image, in seconds since the stream has started.
        /// </summary>
        public double SampleEndTime
        {
            get { return ((Int64)SampleEndTimeValue) / 1E7; }
        }
        public uint SampleFlags
        {
            get { return SampleFlagsValue; }
        }
        public TimeSpan DriverFrameFirstPacketTime
        {
            // One microsecond is 10 ticks, so 1,500 becomes 15,000 ticks, which is 1.5 ms. The
            // multiplication is unchecked, so raw values above Int64.MaxValue / 10 wrap.
            get { return TimeSpan.FromTicks(((Int64)DriverFrameFirstPacketTimeValue) * 10); }
        }
        public TimeSpan DriverFrameLastPacketTime
        {
            get { return TimeSpan.FromTicks(((Int64)DriverFrameLastPacketTimeValue) * 10); }
        }
        /// <summary>
        /// Contains the camera internal timestamp when this frame was captured in microseconds since power-up of the device.  
        /// 
        /// Instead of the standard time stamps, hardware time stamps based on a more accurate clock
        /// present inside the device can be used: The GenICam property ExposureStartTimestamp() identifies the moment one
        /// has to look at. Use <see cref="VideoCaptureDevice.TimeStampFrequency"/> to determine the frequency of the counter of the video capture
        /// device on which timestamps are counted. This allows to calculate the precise time the media sample was captured.
        /// 
        /// 
        /// If the camera does not provide hardware timestamps 0 is returned.
        /// 
        /// </summary>
        public ulong DeviceTimeStamp {
            // Returned as raw counter units with no scaling; converting it needs the device's
            // counter frequency.
            get { return DeviceTimeStampValue; }
        }
        /// <summary>
        /// Returns the camera frame counter value.
        /// 
        /// The frame counter is read from the camera.
        /// A true hardware frame number is the camera's build in frame counter, which
        /// runs continuously, starting with 0 on power up.
        /// 
        /// The device framework writes the hardware frame number always to 
        /// <see cref="FrameMetadata.DeviceFrameNumber"/>, If no counter is available, it sets the value to 0.
        /// 
        /// 
        /// See Also:  For more details, see also "GetUserBuffersInfo".
        /// </summary>
        public ulong DeviceFrameNumber { 
            // Returned unchanged, so 0 can mean either no counter or a real first frame.
            get { return DeviceFrameNumberValue; }
        }

        public uint MediaSampleInfoFlags
        {
            get { return MediaSampleInfoFlagsValue; }
        }
    }
}
