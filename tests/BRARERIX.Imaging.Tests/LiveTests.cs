/*
 * Exercises live video on the first simulated camera: starting, pausing, suspending and stopping,
 * snapping into the FrameHandlerSink ring buffer, the ImageAvailable event, saving images, showing
 * a chosen buffer, sink colour formats, and the errors for a missing device, a missing sink, an
 * unpushed trigger and changes made while live. Open gives each test its own control at a fixed
 * format and 30 fps. Expected computes the pixel the camera draws for a given frame number, so
 * snapped pixels can be checked exactly. Tests that need painting put the control in a shown form
 * and use WaitFor, which pumps messages while it polls, and PixelShown, which renders the control
 * into a bitmap.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static BRARERIX.Imaging.Tests.DeviceTests;

#pragma warning disable 618 // the obsolete Memory* calls are the jobs under test

namespace BRARERIX.Imaging.Tests
{
    /// <summary>Issue 4: live video, the FrameHandlerSink ring buffer, saving images, display of a buffer.</summary>
    [Collection("SimCam")]
    public class LiveTests
    {
        /// <summary>
        /// Opens the first camera with the given format at 30 frames per second; the caller must
        /// dispose the control.
        /// </summary>
        private static ICImagingControl Open(string format = "RGB24 (320x240)")
        {
            var ic = new ICImagingControl();
            ic.Device = Cam1;
            ic.VideoFormat = format;
            ic.DeviceFrameRate = 30f;
            return ic;
        }

        // The simulated camera's picture of frame n at (x, y) (Brightness 128, test pattern off, no flip).
        private static Color Expected(ulong n, int x, int y) => Color.FromArgb((int)((ulong)x + n) & 255, (int)((ulong)y + 2 * n) & 255, (x ^ y) & 255);

        /// <summary>
        /// Polls cond every 10 ms and pumps window messages in between so the form can paint. Gives
        /// up after ms milliseconds and returns whether cond became true.
        /// </summary>
        private static bool WaitFor(Func<bool> cond, int ms = 5000)
        {
            var sw = Stopwatch.StartNew();
            while (!cond())
            {
                if (sw.ElapsedMilliseconds > ms) return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>
        /// Renders the control into a bitmap of its own size and reads one pixel. This is what the
        /// control draws, not what the image buffer holds.
        /// </summary>
        private static Color PixelShown(Control c, int x, int y)
        {
            using (var bmp = new Bitmap(c.Width, c.Height))
            {
                c.DrawToBitmap(bmp, new Rectangle(0, 0, c.Width, c.Height));
                return bmp.GetPixel(x, y);
            }
        }

        /// <summary>
        /// White is what the control shows when no image is displayed, as the clear test checks.
        /// </summary>
        private static bool IsWhite(Color c) => c.R == 255 && c.G == 255 && c.B == 255;

        [Fact]
        public void LiveStartPauseSuspendStopShownInControl()
        {
            using (var form = new Form { ClientSize = new Size(400, 300) })
            using (var ic = Open())
            {
                ic.Dock = DockStyle.Fill;
                form.Controls.Add(ic);
                form.Show();
                try
                {
                    ic.LiveStart();
                    Assert.True(ic.LiveVideoRunning && ic.IsLivePrepared);
                    // Live counts as running once at least three frames have arrived and the
                    // control shows something other than white at (5, 5).
                    Assert.True(WaitFor(() => ic.DeviceCountOfFramesNotDropped >= 3 && !IsWhite(PixelShown(ic, 5, 5))));

                    // Pausing must freeze the frame count: after 50 ms to settle, the count must
                    // not change for 200 ms.
                    ic.LivePause = true;
                    Thread.Sleep(50);
                    int paused = ic.DeviceCountOfFramesNotDropped;
                    Thread.Sleep(200);
                    Assert.Equal(paused, ic.DeviceCountOfFramesNotDropped);
                    ic.LivePause = false;

                    // LiveSuspend stops the stream but keeps it prepared, so LiveStart can resume
                    // it.
                    ic.LiveSuspend();
                    Assert.False(ic.LiveVideoRunning);
                    Assert.True(ic.IsLivePrepared);
                    ic.LiveStart();
                    Assert.True(ic.LiveVideoRunning);
                }
                finally
                {
                    ic.LiveStop();
                }
                // LiveStop both stops the stream and unprepares it.
                Assert.False(ic.LiveVideoRunning || ic.IsLivePrepared);
            }
        }

        [Fact]
        public void SnapAndSaveImages()
        {
            // A unique temporary directory for this run, removed in finally.
            string dir = Path.Combine(Path.GetTempPath(), "brarerix-live-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            using (var ic = Open())
            {
                try
                {
                    // Snaps two frames; afterwards live is no longer running.
                    ic.MemorySnapImageSequence(2);
                    Assert.False(ic.LiveVideoRunning);
                    // ImageBuffers holds one buffer per ring slot.
                    Assert.Equal(ic.ImageRingBufferSize, ic.ImageBuffers.Length);
                    ImageBuffer last = ic.ImageActiveBuffer;
                    ulong n = last.FrameMetadata.DeviceFrameNumber;
                    Assert.Equal(24, ic.ImageBitsPerPixel);
                    // Picks a buffer that holds a different frame than the last one. CopyFrom then
                    // carries the frame metadata over too, so the frame number matches afterwards.
                    ImageBuffer other = Array.Find(ic.ImageBuffers, b => b.FrameMetadata.DeviceFrameNumber != n);
                    other.CopyFrom(last);
                    Assert.Equal(n, other.FrameMetadata.DeviceFrameNumber);

                    string bmpFile = Path.Combine(dir, "snap.bmp");
                    // Saves the active buffer (the last snapped frame) as a BMP, whose pixels must
                    // equal Expected for frame n. For example, frame 10 at (17, 3) gives R 27, G
                    // 23, B 18.
                    ic.MemorySaveImage(bmpFile);
                    using (var bmp = new Bitmap(bmpFile))
                    {
                        Assert.Equal(new Size(320, 240), bmp.Size);
                        foreach (var p in new[] { new Point(0, 0), new Point(17, 3), new Point(319, 239), new Point(200, 100) })
                            Assert.Equal(Expected(n, p.X, p.Y).ToArgb(), bmp.GetPixel(p.X, p.Y).ToArgb());
                    }

                    // JPEG is lossy, so only the file formats are checked here, plus the TIFF
                    // size.
                    last.SaveAsJpeg(Path.Combine(dir, "snap.jpg"), 90);
                    last.SaveAsTiff(Path.Combine(dir, "snap.tif"));
                    using (var jpg = Image.FromFile(Path.Combine(dir, "snap.jpg")))
                    using (var tif = Image.FromFile(Path.Combine(dir, "snap.tif")))
                    {
                        Assert.Equal(ImageFormat.Jpeg.Guid, jpg.RawFormat.Guid);
                        Assert.Equal(ImageFormat.Tiff.Guid, tif.RawFormat.Guid);
                        Assert.Equal(new Size(320, 240), tif.Size);
                    }
                }
                finally
                {
                    ic.LiveStop();
                    Directory.Delete(dir, true);
                }
            }
        }

        [Fact]
        public void ImageAvailableGivesTheFilledBuffer()
        {
            using (var ic = Open())
            {
                int count = 0;
                bool allMatch = true;
                // Continuous capture makes ImageAvailable fire for frames while live runs.
                ic.LiveCaptureContinuous = true;
                ic.ImageAvailable += (s, e) =>
                {
                    // allMatch records whether the event's buffer, index and frame number agree
                    // with ImageBuffers. The counter is shared with the test thread, so it is
                    // incremented with Interlocked and read with Volatile.
                    allMatch &= e.ImageBuffer == ic.ImageBuffers[e.bufferIndex] && e.ImageBuffer.Index == e.bufferIndex
                        && e.ImageBuffer.FrameMetadata.DeviceFrameNumber == (ulong)e.frameNumber;
                    Interlocked.Increment(ref count);
                };
                try
                {
                    ic.LiveStart();
                    Assert.True(WaitFor(() => Volatile.Read(ref count) >= 3));
                }
                finally
                {
                    ic.LiveStop();
                }
                Assert.True(allMatch);
            }
        }

        [Fact]
        public void DisplayChosenBufferAndClear()
        {
            using (var form = new Form { ClientSize = new Size(400, 300) })
            using (var ic = Open())
            {
                ic.Dock = DockStyle.Fill;
                form.Controls.Add(ic);
                form.Show();
                // Live display is off, so the snap does not change what the control shows.
                ic.LiveDisplay = false;
                ic.MemorySnapImageSequence(2);
                ImageBuffer first = ic.ImageBuffers[0];
                ulong n = first.FrameMetadata.DeviceFrameNumber;

                // Shows buffer 0 in the control; its pixel at (30, 20) must be the camera's pixel
                // for that frame.
                ic.DisplayImageBuffer(first);
                Assert.Equal(Expected(n, 30, 20).ToArgb(), PixelShown(ic, 30, 20).ToArgb());

                // After clearing, the control shows white.
                ic.DisplayImageBufferClear();
                Assert.True(IsWhite(PixelShown(ic, 30, 20)));

                ic.LiveDisplay = true;
                ic.LiveStart();
                Assert.True(WaitFor(() => ic.DeviceCountOfFramesNotDropped >= 3));
                ic.LiveStop();
                // After live stops, the control still shows the last frame, which is the active
                // buffer.
                ImageBuffer last = ic.ImageActiveBuffer;
                Assert.Equal(Expected(last.FrameMetadata.DeviceFrameNumber, 30, 20).ToArgb(), PixelShown(ic, 30, 20).ToArgb());
                // Overwrites every byte of the buffer with 77. Display repaints from the buffer,
                // so the pixel becomes grey (77, 77, 77).
                for (int y = 0; y < last.Lines; y++)
                    for (int x = 0; x < last.BytesPerLine; x++)
                        last[x, y] = 77;
                ic.Display();
                Assert.Equal(Color.FromArgb(77, 77, 77).ToArgb(), PixelShown(ic, 30, 20).ToArgb());
            }
        }

        [Fact]
        public void ChooseSinkColorFormat()
        {
            using (var ic = Open())
            {
                // ICY800 makes the sink deliver 8-bit grey images.
                ic.MemoryCurrentGrabberColorformat = ICImagingControlColorformats.ICY800;
                ic.MemorySnapImage();
                Assert.Equal(ICImagingControlColorformats.ICY800, ic.MemoryCurrentGrabberColorformat);
                Assert.Equal(8, ic.ImageBitsPerPixel);
                ImageBuffer b = ic.ImageActiveBuffer;
                Color c = Expected(b.FrameMetadata.DeviceFrameNumber, 7, 9);
                // Grey is (77 R + 150 G + 29 B) >> 8, and the weights sum to 256, so white stays
                // 255. For example, R 100, G 50, B 10 gives (7700 + 7500 + 290) >> 8 = 60.
                Assert.Equal((77 * c.R + 150 * c.G + 29 * c.B) >> 8, b[7, 9]);

                // Setting a PixelFormat selects the matching colour format: Format32bppRgb reads
                // back as ICRGB32.
                ic.MemoryPixelFormat = PixelFormat.Format32bppRgb;
                ic.MemorySnapImage();
                Assert.Equal(ICImagingControlColorformats.ICRGB32, ic.MemoryCurrentGrabberColorformat);
                Assert.Equal(32, ic.ImageBitsPerPixel);

                // ICY16 gives 16 bits per pixel.
                ic.MemoryCurrentGrabberColorformat = ICImagingControlColorformats.ICY16;
                ic.MemorySnapImage();
                Assert.Equal(16, ic.ImageBitsPerPixel);
            }
        }

        [Fact]
        public void SnapWithoutDeviceOrWithoutFrameHandlerSink()
        {
            using (var ic = new ICImagingControl())
            {
                // Without a device, snapping fails with NoDeviceOpen.
                var e = Assert.Throws<ICException>(() => ic.MemorySnapImage());
                Assert.Equal(ICException.ErrorCodes.NoDeviceOpen, e.ErrorCode);

                ic.Device = Cam1;
                // With the sink removed, snapping fails because it needs a FrameHandlerSink.
                ic.Sink = null;
                e = Assert.Throws<ICException>(() => ic.MemorySnapImage());
                Assert.Equal(ICException.ErrorCodes.OptionNotAvailableWithoutFrameHandlerSink, e.ErrorCode);
            }
        }

        [Fact]
        public void SnapTimesOutWhileTheTriggerIsNotPushed()
        {
            using (var ic = Open())
            {
                // With trigger mode on and no trigger pushed, no frames arrive, so a one-frame
                // snap with a 100 ms timeout throws TimeoutElapsed.
                ic.DeviceTrigger = true;
                try
                {
                    ic.LiveStart();
                    var e = Assert.Throws<ICException>(() => ((FrameHandlerSink)ic.Sink).SnapImageSequence(1, 100));
                    Assert.Equal(ICException.ErrorCodes.TimeoutElapsed, e.ErrorCode);
                }
                finally
                {
                    ic.LiveStop();
                    // Trigger mode is switched off again after live stops.
                    ic.DeviceTrigger = false;
                }
            }
        }

        [Fact]
        public void LiveStopInsideImageAvailableIsRefused()
        {
            using (var ic = Open())
            {
                Exception refused = null;
                ic.LiveCaptureContinuous = true;
                ic.ImageAvailable += (s, e) =>
                {
                    // Only the first call tries LiveStop. The exception is stored so that the test
                    // thread can check its type.
                    if (refused == null)
                    {
                        try { ic.LiveStop(); }
                        catch (Exception ex) { refused = ex; }
                    }
                };
                try
                {
                    ic.LiveStart();
                    Assert.True(WaitFor(() => refused != null));
                    // The refused stop leaves live running.
                    Assert.True(ic.LiveVideoRunning);
                }
                finally
                {
                    ic.LiveStop();
                }
                Assert.IsType<InvalidOperationException>(refused);
            }
        }

        [Fact]
        public void SinkAndExecutionModeCannotChangeWhileLive()
        {
            using (var ic = Open())
            {
                try
                {
                    ic.LiveStart();
                    // While live, setting either Sink or ImageAvailableExecutionMode throws
                    // OptionNotAvailableInLiveMode.
                    var e = Assert.Throws<ICException>(() => ic.Sink = new FrameHandlerSink());
                    Assert.Equal(ICException.ErrorCodes.OptionNotAvailableInLiveMode, e.ErrorCode);
                    e = Assert.Throws<ICException>(() => ic.ImageAvailableExecutionMode = EventExecutionMode.Invoke);
                    Assert.Equal(ICException.ErrorCodes.OptionNotAvailableInLiveMode, e.ErrorCode);
                }
                finally
                {
                    ic.LiveStop();
                }
            }
        }
    }
}
