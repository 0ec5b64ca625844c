/*
 * Tests that recording live video from the simulated camera writes AVI files, which are read back
 * byte by byte with a small RIFF parser and checked against the camera's pixel pattern. Each
 * recording test opens the camera in trigger mode and attaches a sink, either directly or through
 * AviStartCapture. It then fires Shoot once for each wanted frame, stops live video and parses the
 * file. Frame numbers decoded from the pixels show which camera frames reached the file and in
 * what order. The remaining tests check the codec and container lists, codec configuration data
 * and argument checks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Xunit;

namespace BRARERIX.Imaging.Tests
{
    /// <summary>Issue 6: record live video into an AVI file.</summary>
    [Collection("SimCam")]
    public class AviTests
    {
        /// <summary>
        /// Tests in the SimCam xUnit collection run one after another, so only one test at a time
        /// drives this camera's trigger.
        /// </summary>
        private const string Cam = DeviceTests.Cam1;
        private const string Format = "RGB24 (320x240)";

        /// <summary>The parts of an AVI file that the tests look at.</summary>
        private sealed class Avi
        {
            /// <summary>
            /// Filled from the avih, strh and strf chunks; a field stays 0 or null when its chunk
            /// is absent.
            /// </summary>
            public int Width, Height, TotalFrames, StreamLength, BitCount;
            public string Handler, Compression;
            /// <summary>
            /// Chunks found inside the movi list: the four-character id, the chunk's offset from
            /// the movi list-type fourcc (the base that idx1 offsets use) and its payload.
            /// </summary>
            public readonly List<(string id, int offset, byte[] data)> Frames = new List<(string, int, byte[])>();
            /// <summary>
            /// Entries of idx1, 16 bytes each: the id, the chunk offset and the chunk length; the
            /// flags word at +4 is skipped.
            /// </summary>
            public readonly List<(string id, int offset, int size)> Index = new List<(string, int, int)>();

            public static Avi Read(string path)
            {
                byte[] b = File.ReadAllBytes(path);
                Assert.Equal("RIFF", Id(b, 0));
                Assert.Equal("AVI ", Id(b, 8));
                // The RIFF size field counts everything after the id and the size field, so it
                // must equal the file length minus 8.
                Assert.Equal(b.Length - 8, I(b, 4));
                var avi = new Avi();
                // Chunks start after the 12-byte RIFF header; -1 means no movi list has been
                // entered yet, so chunks found outside it are not taken as frames.
                avi.Walk(b, 12, b.Length, -1);
                return avi;
            }

            private void Walk(byte[] b, int pos, int end, int movi)
            {
                // Each chunk has an 8-byte header (fourcc, then size); the loop stops when fewer
                // than 8 bytes remain before end.
                while (pos + 8 <= end)
                {
                    string id = Id(b, pos);
                    int size = I(b, pos + 4), data = pos + 8;
                    // A LIST's payload begins with its 4-byte list type, so its children start at
                    // data + 4 and end at data + size; entering a movi list passes the position of
                    // its type as the base for frame offsets, and any other list keeps the base it
                    // got.
                    if (id == "LIST")
                        Walk(b, data + 4, data + size, Id(b, data) == "movi" ? data : movi);
                    else if (id == "avih")
                    {
                        // AVIMAINHEADER layout: total frames at +16, width at +32, height at +36.
                        TotalFrames = I(b, data + 16);
                        Width = I(b, data + 32);
                        Height = I(b, data + 36);
                    }
                    else if (id == "strh")
                    {
                        // AVISTREAMHEADER layout: handler fourcc at +4, stream length in frames at
                        // +32.
                        Handler = Id(b, data + 4);
                        StreamLength = I(b, data + 32);
                    }
                    else if (id == "strf")
                    {
                        // BITMAPINFOHEADER layout: the bit count is a 16-bit field at +14 and the
                        // compression at +16, where 0 means uncompressed BI_RGB and any other
                        // value is read as a fourcc.
                        BitCount = BitConverter.ToInt16(b, data + 14);
                        Compression = I(b, data + 16) == 0 ? "BI_RGB" : Id(b, data + 16);
                    }
                    else if (id == "idx1")
                        for (int i = data; i < data + size; i += 16)
                            Index.Add((Id(b, i), I(b, i + 8), I(b, i + 12)));
                    else if (movi >= 0)
                        Frames.Add((id, pos - movi, b.Skip(data).Take(size).ToArray()));
                    // Chunks are padded to an even length, so an odd size skips one more byte: a
                    // 5-byte payload starting at data 20 moves pos to 26.
                    pos = data + size + (size & 1);
                }
            }

            private static string Id(byte[] b, int pos) => Encoding.ASCII.GetString(b, pos, 4);
            private static int I(byte[] b, int pos) => BitConverter.ToInt32(b, pos);
        }

        /// <summary>A control with the camera open in trigger mode; the caller resets the trigger mode.</summary>
        private static ICImagingControl OpenCamera()
        {
            var ic = new ICImagingControl();
            ic.Device = Cam;
            ic.VideoFormat = Format;
            // In trigger mode the camera delivers a frame only when Shoot fires the software
            // trigger, so a test decides exactly how many frames reach the sink.
            ic.DeviceTrigger = true;
            return ic;
        }

        private static void Close(ICImagingControl ic)
        {
            // LiveStop is called only while live video runs, because Close also runs after a test
            // has already stopped it.
            if (ic.LiveVideoRunning)
                ic.LiveStop();
            ic.DeviceTrigger = false;
            ic.Dispose();
        }

        /// <summary>Push the software trigger and wait until the grabber has handed the frame on.</summary>
        private static void Shoot(ICImagingControl ic)
        {
            // Waits for the not-dropped counter to move rather than for a fixed time; the counter
            // is polled every 2 ms, and the test fails if no frame arrives within 10 seconds.
            int before = ic.DeviceCountOfFramesNotDropped;
            SimLibrary.Trigger(Cam);
            var until = DateTime.Now.AddSeconds(10);
            while (ic.DeviceCountOfFramesNotDropped == before)
            {
                Assert.True(DateTime.Now < until, "no frame");
                Thread.Sleep(2);
            }
        }

        /// <summary>
        /// Each call gives a new name in the temp folder, so no two tests share or reuse a file.
        /// </summary>
        private static string TempAvi() => Path.Combine(Path.GetTempPath(), "avitest-" + Guid.NewGuid().ToString("N") + ".avi");

        /// <summary>
        /// The frame number of a recorded 24-bit DIB frame, after checking each pixel against the camera's pattern
        /// R=(x+n), G=(y+2n), B=(x^y) (bottom-up rows).
        /// </summary>
        private static int FrameNumber(byte[] dib, int w, int h)
        {
            // DIB rows are padded to a multiple of 4 bytes: width 320 gives 960 bytes, already
            // aligned, while width 3 would give 9, rounded up to 12.
            int stride = (w * 3 + 3) & ~3;
            Assert.Equal(stride * h, dib.Length);
            // Rows are stored bottom-up, so the last row in the buffer is image row 0.
            int top = (h - 1) * stride;
            // The red byte of pixel (0,0) is x + n = n; it sits at +2 because each pixel is stored
            // blue, green, red, and n is a single byte from 0 to 255.
            int n = dib[top + 2];
            // The whole expected frame is built from n and compared in one go, so any wrong pixel
            // fails the test, not only the byte that was read.
            var expected = new byte[dib.Length];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    // Image row y is buffer row h-1-y; with h = 240, y = 0 starts at 239 * stride.
                    int p = (h - 1 - y) * stride + 3 * x;
                    expected[p] = (byte)(x ^ y);
                    expected[p + 1] = (byte)(y + 2 * n);
                    expected[p + 2] = (byte)(x + n);
                }
            Assert.True(expected.SequenceEqual(dib), "frame " + n + " does not hold the camera's pattern");
            return n;
        }

        [Fact]
        public void ListCodecsAndContainers()
        {
            AviCompressor[] codecs = AviCompressor.AviCompressors;
            // The order matters: later tests take index 0 as Uncompressed and index 1 as MJPEG.
            Assert.Equal(new[] { "Uncompressed", "MJPEG Compressor" }, codecs.Select(c => c.Name));
            MediaStreamContainer[] containers = MediaStreamContainer.MediaStreamContainers;
            Assert.Equal("AVI", Assert.Single(containers).Name);
            Assert.True(containers[0].IsCustomCodecSupported);

            using (var ic = new ICImagingControl())
            {
#pragma warning disable 618
                // Warning CS0618 is off here because these legacy members are marked obsolete;
                // they must list the same names, with each codec entry cast to string.
                Assert.Equal(codecs.Select(c => c.Name), ic.AviCompressors.Select(c => (string)c));
                Assert.Equal("AVI", Assert.Single(ic.MediaStreamContainers).ToString());
#pragma warning restore 618
            }
        }

        [Fact]
        public void RecordFramesThroughMediaStreamSink()
        {
            string file = TempAvi();
            ICImagingControl ic = OpenCamera();
            // Container 0 is AVI and compressor 0 is Uncompressed, as ListCodecsAndContainers
            // checks.
            var sink = new MediaStreamSink(MediaStreamContainer.MediaStreamContainers[0], AviCompressor.AviCompressors[0], file);
            try
            {
                // Frames pass through the inverting filter before they are written, so each byte
                // in the file is the complement of the camera's byte.
                sink.FrameFilters.Add(ic.FrameFilterCreate(InvertFilter.FilterName));
                ic.Sink = sink;
                ic.LiveStart();
                // The filter list is locked while live video runs.
                Assert.Throws<InvalidOperationException>(() => sink.FrameFilters.Clear());
                for (int i = 0; i < 3; i++)
                    Shoot(ic);
                ic.LiveStop();

                Avi avi = Avi.Read(file);
                Assert.Equal((320, 240, 24, "BI_RGB"), (avi.Width, avi.Height, avi.BitCount, avi.Compression));
                Assert.Equal(3, avi.TotalFrames);
                Assert.Equal(3, avi.StreamLength);
                // Uncompressed DIB frames of stream 0 use the chunk id 00db.
                Assert.Equal(new[] { "00db", "00db", "00db" }, avi.Frames.Select(f => f.id));
                // The idx1 entries must match the movi chunks in order, with the same id, offset
                // and payload length.
                Assert.Equal(avi.Frames.Select(f => (f.id, f.offset, f.data.Length)), avi.Index);
                // Inverting the bytes back restores the camera pattern before the frame number is
                // read.
                int[] numbers = avi.Frames.Select(f => FrameNumber(f.data.Select(b => (byte)~b).ToArray(), 320, 240)).ToArray();
                // Each Shoot gives one frame, so the three numbers follow one another.
                Assert.Equal(new[] { numbers[0], numbers[0] + 1, numbers[0] + 2 }, numbers);

                // a container that cannot be written is refused when live starts, and nothing is written
                File.Delete(file);
                // The sink accepts the OGM container here, and the refusal comes only from
                // LiveStart; AVI is the only entry in MediaStreamContainers.
                sink.StreamContainer = new MediaStreamContainer(MediaStreamContainer.StandardContainer.OGMContainer);
                Assert.Equal(ICException.ErrorCodes.DataIncompatible, Assert.Throws<ICException>(() => ic.LiveStart()).ErrorCode);
                Assert.False(File.Exists(file));
            }
            finally
            {
                // Close stops live video and disposes the control before the sink is disposed, and
                // the file is deleted last.
                Close(ic);
                sink.Dispose();
                File.Delete(file);
            }
        }

        [Fact]
        public void NoFramesAreWrittenWhileTheSinkIsPaused()
        {
            string file = TempAvi();
            ICImagingControl ic = OpenCamera();
            var sink = new MediaStreamSink(AviCompressor.AviCompressors[0], file);
            try
            {
                ic.Sink = sink;
                ic.LiveStart();
                Shoot(ic);
                // Clearing SinkModeRunning pauses writing, and the legacy LiveCapturePause reports
                // the same state.
                sink.SinkModeRunning = false;
#pragma warning disable 618
                Assert.True(ic.LiveCapturePause);
                // These two frames reach the grabber and are counted by the camera, but they are
                // not written.
                Shoot(ic);
                Shoot(ic);
                // Resuming through the legacy property works as well.
                ic.LiveCapturePause = false;
#pragma warning restore 618
                Shoot(ic);
                ic.LiveStop();

                Avi avi = Avi.Read(file);
                Assert.Equal(2, avi.TotalFrames);
                int first = FrameNumber(avi.Frames[0].data, 320, 240);
                // The second frame written came three triggers after the first, because the two
                // frames shot while paused were skipped.
                Assert.Equal(first + 3, FrameNumber(avi.Frames[1].data, 320, 240));
            }
            finally
            {
                Close(ic);
                sink.Dispose();
                File.Delete(file);
            }
        }

#pragma warning disable 618
        [Fact]
        public void AviStartCaptureRecordsUntilAviStopCapture()
        {
            string file = TempAvi();
            ICImagingControl ic = OpenCamera();
            try
            {
                // AviStartCapture puts its own MediaStreamSink in place, and AviStopCapture must
                // bring back this sink.
                BaseSink before = ic.Sink;
                // This call also starts live video.
                ic.AviStartCapture(file, "Uncompressed");
                Assert.True(ic.LiveVideoRunning);
                Assert.IsType<MediaStreamSink>(ic.Sink);
                Shoot(ic);
                Shoot(ic);
                ic.AviStopCapture();
                Assert.False(ic.LiveVideoRunning);
                Assert.Same(before, ic.Sink);

                Avi avi = Avi.Read(file);
                Assert.Equal((320, 240, 2), (avi.Width, avi.Height, avi.TotalFrames));
                Assert.Equal(FrameNumber(avi.Frames[0].data, 320, 240) + 1, FrameNumber(avi.Frames[1].data, 320, 240));
            }
            finally
            {
                Close(ic);
                File.Delete(file);
            }
        }

        [Fact]
        public void AviStartCaptureWithTheMjpegCompressorWritesJpegFrames()
        {
            string file = TempAvi();
            ICImagingControl ic = OpenCamera();
            AviCompressor mjpeg = AviCompressor.AviCompressors.Single(c => c.Name == "MJPEG Compressor");
            try
            {
                // CompressorDataSize is 4 for this codec, so its data is set to one 32-bit value.
                mjpeg.CompressorData = BitConverter.GetBytes(100);
                ic.AviStartCapture(file, mjpeg);
                Shoot(ic);
                ic.AviStopCapture();

                Avi avi = Avi.Read(file);
                // Both the stream handler and the bitmap header's compression fourcc name the
                // codec.
                Assert.Equal(("MJPG", "MJPG", 1), (avi.Handler, avi.Compression, avi.TotalFrames));
                // Compressed frames use the chunk id 00dc.
                Assert.Equal("00dc", avi.Frames[0].id);
                // Each frame chunk is a complete JPEG image that Bitmap can decode, top row first.
                using (var bmp = new Bitmap(new MemoryStream(avi.Frames[0].data)))
                {
                    Assert.Equal(new Size(320, 240), bmp.Size);
                    Color c = bmp.GetPixel(100, 50);
                    // Blue is x ^ y whatever the frame number, here 100 ^ 50 = 86; JPEG is lossy,
                    // so 8 either way is allowed.
                    Assert.InRange(c.B, (100 ^ 50) - 8, (100 ^ 50) + 8);
                }
            }
            finally
            {
                Close(ic);
                // Compressor objects taken from AviCompressors are disposed by the test that takes
                // them.
                mjpeg.Dispose();
                File.Delete(file);
            }
        }

        [Fact]
        public void AviStartCaptureChecksItsArguments()
        {
            using (var ic = new ICImagingControl())
            {
                // Each argument check names its parameter: a name that matches no codec gives an
                // ArgumentException, and a null gives an ArgumentNullException.
                var e = Assert.Throws<ArgumentException>(() => ic.AviStartCapture(TempAvi(), "No such codec"));
                Assert.Equal("AviCompressorName", e.ParamName);
                Assert.Equal("AviCompressorName", Assert.Throws<ArgumentNullException>(() => ic.AviStartCapture(TempAvi(), (string)null)).ParamName);
                Assert.Equal("filename", Assert.Throws<ArgumentNullException>(() => ic.AviStartCapture(null, "Uncompressed")).ParamName);
                Assert.Equal("aviComp", Assert.Throws<ArgumentNullException>(() => ic.AviStartCapture(TempAvi(), (AviCompressor)null)).ParamName);
                using (AviCompressor uncompressed = AviCompressor.AviCompressors[0])
                    Assert.Equal("filename", Assert.Throws<ArgumentNullException>(() => ic.AviStartCapture(null, uncompressed)).ParamName);
            }
        }
#pragma warning restore 618

        [Fact]
        public void ReadAndSetTheCodecConfiguration()
        {
            AviCompressor[] codecs = AviCompressor.AviCompressors;
            AviCompressor mjpeg = codecs[1];
            // MJPEG carries 4 bytes of configuration.
            Assert.Equal(4, mjpeg.CompressorDataSize);
            byte[] data = mjpeg.CompressorData;
            // Flipping the low four bits of the first byte gives data that differs from the
            // current data, so the round trip shows that the setter stores it.
            data[0] ^= 0x0F;
            mjpeg.CompressorData = data;
            Assert.Equal(data, mjpeg.CompressorData);
            Assert.False(mjpeg.PropertyPageAvailable);
            // Every codec object from AviCompressors is disposed, not only the one used.
            foreach (AviCompressor c in codecs)
                c.Dispose();
        }

        [Fact]
        public void CodecConfigurationErrors()
        {
            AviCompressor[] codecs = AviCompressor.AviCompressors;
            AviCompressor uncompressed = codecs[0], mjpeg = codecs[1];
            try
            {
                Assert.Empty(uncompressed.CompressorData);
                Assert.Equal(0, uncompressed.CompressorDataSize);
                Assert.False(uncompressed.PropertyPageAvailable);
                // Uncompressed has no configuration, so setting data or showing a property page
                // fails with OptionNotAvailable.
                Assert.Equal(ICException.ErrorCodes.OptionNotAvailable, Assert.Throws<ICException>(() => uncompressed.CompressorData = new byte[4]).ErrorCode);
                Assert.Equal(ICException.ErrorCodes.OptionNotAvailable, Assert.Throws<ICException>(() => uncompressed.ShowPropertyPage()).ErrorCode);
                Assert.Throws<ArgumentNullException>(() => mjpeg.CompressorData = null);
                // Data of the wrong length, 2 bytes where CompressorDataSize is 4, fails with
                // DataIncompatible.
                Assert.Equal(ICException.ErrorCodes.DataIncompatible, Assert.Throws<ICException>(() => mjpeg.CompressorData = new byte[] { 1, 2 }).ErrorCode);
            }
            finally
            {
                foreach (AviCompressor c in codecs)
                    c.Dispose();
            }
        }
    }
}
