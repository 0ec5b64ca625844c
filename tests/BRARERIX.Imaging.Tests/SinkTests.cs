/*
 * Checks the frame sinks, user frames, frame types and sample metadata against the simulated
 * camera. Open sets up an RGB24 320x240 camera at 30 fps with a sink, and each live test starts
 * video, polls with WaitFor until its callbacks have collected enough frames, then stops video in
 * a finally block so the device is stopped even if an assertion fails. Callback lists are filled
 * under a lock that the polling condition also takes, and the collected frames are checked
 * afterwards: strictly rising driver frame numbers, negotiated types, buffer sizes, and pixel
 * bytes compared with the value Gray predicts for that frame number.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Xunit;
using static BRARERIX.Imaging.Tests.DeviceTests;

#pragma warning disable 618 // the obsolete MediaSampleInfo is one of the jobs under test

namespace BRARERIX.Imaging.Tests
{
    /// <summary>Issue 5: the 3.5 sinks (FrameNotificationSink, FrameQueueSink, FrameSnapSink), user frames, frame types and metadata.</summary>
    [Collection("SimCam")]
    public class SinkTests
    {
        // An RGB24 320x240 camera at 30 fps with the sink attached.
        private static ICImagingControl Open(BaseSink sink)
        {
            var ic = new ICImagingControl();
            ic.Device = Cam1;
            ic.VideoFormat = "RGB24 (320x240)";
            ic.DeviceFrameRate = 30f;
            // The sink is attached before returning, and the caller starts live video itself, so a
            // test can check the sink's state before the stream runs.
            ic.Sink = sink;
            return ic;
        }

        /// <summary>
        /// Polls the condition every 10 ms and returns false once more than ms milliseconds have
        /// passed, so callers wrap it in Assert.True; with the default 5000 ms that is about 500
        /// polls before giving up.
        /// </summary>
        private static bool WaitFor(Func<bool> cond, int ms = 5000)
        {
            var sw = Stopwatch.StartNew();
            while (!cond())
            {
                if (sw.ElapsedMilliseconds > ms) return false;
                Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>
        /// Each number must be strictly greater than the one before, so repeated frame numbers also
        /// fail; an empty or single-entry list passes. The failure message lists every number.
        /// </summary>
        private static void AssertIncreasing(IList<ulong> numbers)
        {
            for (int i = 1; i < numbers.Count; i++)
                Assert.True(numbers[i] > numbers[i - 1], "frame numbers " + string.Join(",", numbers));
        }

        // The gray value of the simulated camera's frame n at (x, y) (Brightness 128, test pattern off, no flip).
        private static byte Gray(ulong n, int x, int y)
        {
            // The weights 77, 150 and 29 sum to 256, so the shift by 8 gives a weighted average of
            // r, g and b. For n = 1 at (0, 0): r = 1, g = 2, b = 0, and (77 + 300) >> 8 = 1. For n
            // = 0 at (5, 239): r = 5, g = 239, b = 5 ^ 239 = 234, and 43021 >> 8 = 168. The & 255
            // wraps r and g as n grows.
            int r = (int)(((ulong)x + n) & 255), g = (int)(((ulong)y + 2 * n) & 255), b = (x ^ y) & 255;
            return (byte)((77 * r + 150 * g + 29 * b) >> 8);
        }

        /// <summary>
        /// Records what the notification sink reports: the connected frame type, how many
        /// disconnects happened, and each frame's type and driver frame number.
        /// </summary>
        private class NotificationListener : IFrameNotificationSinkListener
        {
            public FrameType Connected;
            public int Disconnected;
            public readonly List<ulong> FrameNumbers = new List<ulong>();
            public readonly List<FrameType> Types = new List<FrameType>();

            public void SinkConnected(FrameType frameType) => Connected = frameType;
            public void SinkDisconnected() => Disconnected++;
            public void FrameReceived(IFrame frame)
            {
                // One lock on FrameNumbers guards both lists, and the test's polling condition
                // takes the same lock while it counts frames.
                lock (FrameNumbers)
                {
                    Types.Add(frame.FrameType);
                    FrameNumbers.Add(frame.FrameMetadata.DriverFrameNumber);
                }
            }
        }

        /// <summary>
        /// The sink asks for RGB32 while the device delivers RGB24, so the connected type must be
        /// the requested subtype at the device's 320x240 size, and every frame must carry exactly
        /// that type.
        /// </summary>
        [Fact]
        public void NotificationSinkListenerReceivesEveryFrameInTheNegotiatedType()
        {
            var listener = new NotificationListener();
            using (var sink = new FrameNotificationSink(listener, MediaSubtypes.RGB32))
            using (var ic = Open(sink))
            {
                try
                {
                    ic.LiveStart();
                    Assert.True(WaitFor(() => { lock (listener.FrameNumbers) return listener.FrameNumbers.Count >= 4; }));
                }
                finally
                {
                    ic.LiveStop();
                }
                Assert.Equal(MediaSubtypes.RGB32, listener.Connected.Subtype);
                Assert.Equal(new System.Drawing.Size(320, 240), listener.Connected.Size);
                Assert.All(listener.Types, t => Assert.True(t == listener.Connected));
                AssertIncreasing(listener.FrameNumbers);
                // LiveStop must disconnect the sink exactly once.
                Assert.Equal(1, listener.Disconnected);
            }
        }

        [Fact]
        public void NotificationSinkActionSeesTheFrameData()
        {
            // Each entry holds a frame number and the bytes of pixels (0, 0) and (5, 239) of that
            // frame.
            var grays = new List<(ulong n, byte top, byte bottom)>();
            // Y800 is top-down: row 0 is the top row of the image.
            unsafe void Received(IFrame f)
            {
                // Y800 is one byte per pixel with 320 bytes per line, so offset 239 * 320 + 5 =
                // 76485 is pixel (5, 239) in the bottom row.
                lock (grays) grays.Add((f.FrameMetadata.DriverFrameNumber, f.Ptr[0], f.Ptr[239 * 320 + 5]));
            }
            using (var sink = new FrameNotificationSink((Action<IFrame>)Received, MediaSubtypes.Y800))
            using (var ic = Open(sink))
            {
                try
                {
                    ic.LiveStart();
                    Assert.True(WaitFor(() => { lock (grays) return grays.Count >= 2; }));
                }
                finally
                {
                    ic.LiveStop();
                }
                // Each recorded frame is checked against the pattern Gray predicts for its own
                // frame number, so dropped frames in between do not matter.
                foreach (var (n, top, bottom) in grays)
                {
                    Assert.Equal(Gray(n, 0, 0), top);
                    Assert.Equal(Gray(n, 5, 239), bottom);
                }
            }
        }

        /// <summary>
        /// The sink gets three buffers and no subtype, and its callback always returns ReQueue.
        /// Each filled buffer therefore goes straight back to be filled again, so the three buffers
        /// are reused in turn.
        /// </summary>
        [Fact]
        public void QueueSinkCyclesItsBuffers()
        {
            var seen = new List<IFrameQueueBuffer>();
            var numbers = new List<ulong>();
            var sizes = new List<int>();
            var sink = new FrameQueueSink(buf =>
            {
                // The buffer identity, its data size and its frame number are recorded together
                // under one lock, so the three lists stay index-aligned.
                lock (seen)
                {
                    sizes.Add(buf.ActualDataSize);
                    seen.Add(buf);
                    numbers.Add(buf.FrameMetadata.DriverFrameNumber);
                }
                return FrameQueuedResult.ReQueue;
            }, 3);
            using (sink)
            using (var ic = Open(sink))
            {
                try
                {
                    ic.LiveStart();
                    // Seven callbacks are enough to see more than two full rounds of the three
                    // buffers.
                    Assert.True(WaitFor(() => { lock (seen) return seen.Count >= 7; }));
                }
                finally
                {
                    ic.LiveStop();
                }
                // Only three distinct buffers appear, each holding 320 * 240 * 3 = 230400 bytes,
                // which is the device's RGB24 format. The second group of three must repeat the
                // first group's order.
                Assert.Equal(3, seen.Distinct().Count());
                Assert.All(sizes, n => Assert.Equal(320 * 240 * 3, n));
                Assert.Equal(seen.Take(3), seen.Skip(3).Take(3));
                AssertIncreasing(numbers);
                // After LiveStop the sink reports a cancel request and both of its queues are
                // empty.
                Assert.True(sink.IsCancelRequested);
                Assert.Equal(0, sink.InputQueueSize + sink.OutputQueueSize);
            }
        }

        /// <summary>
        /// On connect it allocates and queues just two buffers. It counts FramesQueued calls with
        /// Interlocked because they come from the sink, and it keeps the buffers handed back at
        /// disconnect.
        /// </summary>
        private class HoldingListener : IFrameQueueSinkListener
        {
            public FrameType Connected;
            public IFrameQueueBuffer[] Dequeued;
            public int Queued;

            public void SinkConnected(FrameQueueSink sink, FrameType frameType)
            {
                Connected = frameType;
                sink.AllocAndQueueBuffers(2);
            }
            public void SinkDisconnected(FrameQueueSink sink, IFrameQueueBuffer[] dequeuedBuffers) => Dequeued = dequeuedBuffers;
            public void FramesQueued(FrameQueueSink sink) => Interlocked.Increment(ref Queued);
        }

        /// <summary>
        /// No buffer is ever requeued by a callback here. Both buffers fill and wait in the output
        /// queue, further frames find no free buffer and are counted as dropped, and frames resume
        /// only when the test queues a buffer back.
        /// </summary>
        [Fact]
        public void QueueSinkKeepsFilledBuffersUntilPoppedAndDropsFramesWhenEmpty()
        {
            var listener = new HoldingListener();
            using (var sink = new FrameQueueSink(listener, MediaSubtypes.Y800))
            using (var ic = Open(sink))
            {
                try
                {
                    ic.LiveStart();
                    Assert.Equal(MediaSubtypes.Y800, sink.OutputFrameType.Subtype);
                    Assert.True(sink.OutputFrameType == listener.Connected);
                    // Waiting for two dropped frames ensures both buffers are already full before
                    // the queue sizes are checked.
                    Assert.True(WaitFor(() => ic.DeviceCountOfFramesDropped >= 2));
                    Assert.Equal(2, listener.Queued);
                    Assert.Equal(0, sink.InputQueueSize);
                    Assert.Equal(2, sink.OutputQueueSize);
                    Assert.False(sink.IsCancelRequested);

                    IFrameQueueBuffer first = sink.PopOutputQueueBuffer(), second = sink.PopOutputQueueBuffer();
                    // With both filled buffers popped, a third pop returns null instead of
                    // blocking.
                    Assert.Null(sink.PopOutputQueueBuffer());
                    Assert.True(second.FrameMetadata.DriverFrameNumber > first.FrameMetadata.DriverFrameNumber);
                    // Requeuing one buffer gives the sink room for exactly one more frame, which
                    // raises the FramesQueued count to 3.
                    sink.QueueBuffer(first);
                    Assert.True(WaitFor(() => listener.Queued == 3));
                }
                finally
                {
                    ic.LiveStop();
                }
                // At stop only the requeued buffer is still inside the sink, because the test
                // holds second. So exactly one buffer is handed to SinkDisconnected, and the
                // output queue ends empty.
                Assert.True(sink.IsCancelRequested);
                Assert.Single(listener.Dequeued);
                Assert.Equal(0, sink.OutputQueueSize);
            }
        }

        [Fact]
        public void SnapSinkSnapsASequenceAndASingleFrame()
        {
            using (var sink = new FrameSnapSink(MediaSubtypes.Y800))
            using (var ic = Open(sink))
            {
                try
                {
                    ic.LiveStart();
                    // The three-frame sequence and the later single snap must all follow one
                    // another in frame order.
                    IFrameQueueBuffer[] seq = sink.SnapSequence(3, TimeSpan.FromSeconds(5));
                    IFrameQueueBuffer single = sink.SnapSingle(TimeSpan.FromSeconds(5));

                    var numbers = seq.Concat(new[] { single }).Select(b => b.FrameMetadata.DriverFrameNumber).ToList();
                    AssertIncreasing(numbers);
                    foreach (IFrameQueueBuffer b in seq.Concat(new[] { single }))
                    {
                        Assert.True(b.FrameType == sink.OutputFrameType);
                        // Y800 320x240 is 76800 bytes. Offset 3 * 320 + 7 = 967 is pixel (7, 3),
                        // checked against Gray for each buffer's own frame number.
                        Assert.Equal(320 * 240, b.ActualDataSize);
                        unsafe { Assert.Equal(Gray(b.FrameMetadata.DriverFrameNumber, 7, 3), b.Ptr[3 * 320 + 7]); }
                    }
                }
                finally
                {
                    ic.LiveStop();
                }
            }
        }

        [Fact]
        public void SnapErrors()
        {
            // Before live video the sink has no frame type, so both SnapSingle overloads fail with
            // SinkNotConnected, including the one given a correctly typed buffer.
            using (var sink = new FrameSnapSink(MediaSubtypes.RGB24))
            using (var ic = Open(sink))
            {
                // not live: the sink has no frame type yet
                var e = Assert.Throws<ICException>(() => sink.SnapSingle(TimeSpan.FromSeconds(1)));
                Assert.Equal(ICException.ErrorCodes.SinkNotConnected, e.ErrorCode);
                var wrapped = FrameQueueBuffer.Create(new FrameType(MediaSubtypes.RGB24, 320, 240));
                e = Assert.Throws<ICException>(() => sink.SnapSingle(wrapped, TimeSpan.FromSeconds(1)));
                Assert.Equal(ICException.ErrorCodes.SinkNotConnected, e.ErrorCode);

                // trigger mode without a trigger: no frame comes
                ic.DeviceTrigger = true;
                try
                {
                    ic.LiveStart();
                    e = Assert.Throws<ICException>(() => sink.SnapSequence(2, TimeSpan.FromMilliseconds(100)));
                    Assert.Equal(ICException.ErrorCodes.TimeoutElapsed, e.ErrorCode);
                    // A Y800 buffer on an RGB24 sink is reported as a type mismatch rather than a
                    // timeout, even though no frame would arrive within the 100 ms.
                    e = Assert.Throws<ICException>(() => sink.SnapSingle(FrameQueueBuffer.Create(new FrameType(MediaSubtypes.Y800, 320, 240)), TimeSpan.FromMilliseconds(100)));
                    Assert.Equal(ICException.ErrorCodes.SinkFrameTypeMismatch, e.ErrorCode);
                }
                finally
                {
                    ic.LiveStop();
                    // Trigger mode is switched off again in the finally block, so later tests that
                    // use this camera get free-running frames.
                    ic.DeviceTrigger = false;
                }
                // After LiveStop the sink is disconnected again and rejects snaps just as it did
                // before the start.
                e = Assert.Throws<ICException>(() => sink.SnapSingle(wrapped, TimeSpan.FromSeconds(1)));
                Assert.Equal(ICException.ErrorCodes.SinkNotConnected, e.ErrorCode);
            }
        }

        [Fact]
        public void QueueSinkRefusesBuffersOfAnotherFrameType()
        {
            var listener = new HoldingListener();
            using (var sink = new FrameQueueSink(listener, MediaSubtypes.RGB24))
            using (var ic = Open(sink))
            {
                // Before live video there is no output type at all, so reading it throws instead
                // of returning a default.
                var e = Assert.Throws<ICException>(() => sink.OutputFrameType);
                Assert.Equal(ICException.ErrorCodes.SinkNotConnected, e.ErrorCode);
                try
                {
                    ic.LiveStart();
                    // The subtype matches but 640x480 differs from the connected 320x240, and that
                    // alone counts as a mismatch.
                    e = Assert.Throws<ICException>(() => sink.QueueBuffer(FrameQueueBuffer.Create(new FrameType(MediaSubtypes.RGB24, 640, 480))));
                    Assert.Equal(ICException.ErrorCodes.SinkFrameTypeMismatch, e.ErrorCode);
                }
                finally
                {
                    ic.LiveStop();
                }
            }
        }

        [Fact]
        public unsafe void UserFrameWrapsUserMemoryAndCopiesAFrame()
        {
            var type = new FrameType(MediaSubtypes.Y800, 320, 240);
            // The array is sized to the frame type's buffer size, 320 * 240 = 76800 bytes for
            // Y800.
            byte[] memory = new byte[type.BufferSize];
            using (var sink = new FrameSnapSink(type))
            using (var ic = Open(sink))
            {
                IFrameQueueBuffer snapped;
                try
                {
                    ic.LiveStart();
                    snapped = sink.SnapSingle(TimeSpan.FromSeconds(5));
                }
                finally
                {
                    ic.LiveStop();
                }
                // fixed pins the array for as long as the UserFrame using its pointer exists. The
                // using block is nested inside fixed, so the frame is disposed before the pin is
                // released.
                fixed (byte* p = memory)
                using (var frame = new UserFrame(type, p))
                {
                    // CopyFrom carries over the metadata as well as the pixel bytes, so the frame
                    // number and start time must match the snapped buffer.
                    frame.CopyFrom(snapped);
                    Assert.Equal(snapped.FrameMetadata.DriverFrameNumber, frame.FrameMetadata.DriverFrameNumber);
                    Assert.Equal(snapped.FrameMetadata.SampleStartTime, frame.FrameMetadata.SampleStartTime);
                    Assert.Equal(type.BufferSize, frame.ActualDataSize);
                    // Reading the managed array directly at 20 * 320 + 10 = 6410 shows the copied
                    // data landed in the user's own memory.
                    Assert.Equal(Gray(frame.FrameMetadata.DriverFrameNumber, 10, 20), memory[20 * 320 + 10]);

                    using (var other = FrameQueueBuffer.Create(new FrameType(MediaSubtypes.RGB24, 320, 240)))
                    {
                        // Copying a Y800 frame into an RGB24 buffer fails with
                        // SinkFrameTypeMismatch.
                        var e = Assert.Throws<ICException>(() => other.CopyFrom(frame));
                        Assert.Equal(ICException.ErrorCodes.SinkFrameTypeMismatch, e.ErrorCode);
                    }
                }
            }
        }

        [Fact]
        public void FrameTypeComputesItsLayout()
        {
            // RGB24 at 640x480 is 3 bytes per pixel, so 640 * 3 = 1920 bytes per line and 921600
            // bytes in total, stored bottom-up.
            var rgb = new FrameType(MediaSubtypes.RGB24, 640, 480);
            Assert.Equal(640 * 480 * 3, rgb.BufferSize);
            Assert.Equal(1920, rgb.BytesPerLine);
            Assert.True(rgb.IsBottomUp);
            Assert.Equal(System.Drawing.Imaging.PixelFormat.Format24bppRgb, rgb.PixelFormat);
            var y16 = new FrameType(MediaSubtypes.Y16, 640, 480);
            Assert.Equal(16, y16.BitsPerPixel);
            Assert.False(y16.IsBottomUp);
            // The FourCC is always four characters, so the three-letter Y16 name is padded with a
            // trailing space.
            Assert.Equal("Y16 ", y16.FourCC);
            // Equality includes the buffer size: an explicit 921600 matches the computed size,
            // while 100 makes otherwise identical types unequal.
            Assert.True(rgb == new FrameType(MediaSubtypes.RGB24, 640, 480, 640 * 480 * 3));
            Assert.True(rgb != new FrameType(MediaSubtypes.RGB24, 640, 480, 100));
            Assert.True(rgb != y16);
        }

        [Fact]
        public void MediaSampleInfoOfARingBufferImage()
        {
            using (var ic = new ICImagingControl())
            {
                ic.Device = Cam1;
                ic.VideoFormat = "RGB24 (320x240)";
                try
                {
                    ic.MemorySnapImage();
                }
                finally
                {
                    ic.LiveStop();
                }
                ImageBuffer buffer = ic.ImageActiveBuffer;
                MediaSampleInfo info = MediaSampleInfo.Query(buffer);
                Assert.Equal(buffer.FrameMetadata.DriverFrameNumber, info.DriverFrameNumber);
                // A TimeSpan tick is 100 ns, so multiplying the device timestamp by 10 treats it
                // as microseconds.
                Assert.Equal(TimeSpan.FromTicks((long)buffer.FrameMetadata.DeviceTimeStamp * 10), info.DeviceTimeStamp);
                Assert.True(info.DeviceTimeStamp > TimeSpan.Zero);
                // TryQuery must succeed on the same buffer and report the same device frame number
                // as Query.
                Assert.True(MediaSampleInfo.TryQuery(buffer, out MediaSampleInfo again));
                Assert.Equal(info.DeviceFrameNumber, again.DeviceFrameNumber);
            }
        }
    }
}
