/*
 * Tests frame filters written in .NET. Two sample filters derive from FrameFilterImpl, and the
 * test class lists, creates, inserts and persists them on a control opened on the first simulated
 * camera at RGB24 320x240. InvertFilter XORs every byte with a mask and records the frame type it
 * was started with and whether it was stopped, so tests can see when NotifyStart and NotifyStop
 * are called. xUnit creates a new FilterTests for each test: the constructor opens the device, and
 * Dispose stops live video and disposes the control. The camera's blue channel is x ^ y, so
 * inversion can be checked at a few sampled pixels.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

#pragma warning disable 618 // MemorySnapImage is obsolete, but still part of the API

namespace BRARERIX.Imaging.Tests
{
    /// <summary>A .NET frame filter as a user writes one: inverts the bits that its Mask parameter selects.</summary>
    [FilterInfo(InvertFilter.FilterName)]
    public class InvertFilter : FrameFilterImpl
    {
        /// <summary>
        /// The name under which the filter is listed and created. The FilterInfo attribute and the
        /// tests use this same constant.
        /// </summary>
        public const string FilterName = "Invert (test)";

        /// <summary>
        /// The byte mask XORed into each byte. The default 0xFF inverts all bits, so 0x4B becomes
        /// 0xB4.
        /// </summary>
        private int mask = 0xFF;

        /// <summary>
        /// Set by NotifyStart and NotifyStop, so tests can read what the filter was started with
        /// and whether it was stopped.
        /// </summary>
        public FrameType StartedWith;
        public bool Stopped;

        public InvertFilter()
        {
            // Registers Mask as a filter parameter whose setter and getter work on the field.
            // SaveFilterData and LoadFilterData go through this registration.
            AddIntParam("Mask", value => mask = value, () => mask);
        }

        /// <summary>
        /// A direct accessor on the same field. The test wraps changes to it in
        /// BeginParameterTransfer and EndParameterTransfer.
        /// </summary>
        public int Mask
        {
            get { return mask; }
            set { mask = value; }
        }

        /// <summary>
        /// Only these three input formats are offered; the test camera's RGB24 is one of them.
        /// </summary>
        public override void GetSupportedInputTypes(ArrayList frameTypes)
        {
            frameTypes.Add(new FrameType(MediaSubtypes.RGB24));
            frameTypes.Add(new FrameType(MediaSubtypes.RGB32));
            frameTypes.Add(new FrameType(MediaSubtypes.Y800));
        }

        /// <summary>
        /// The output type equals the input type, so the source and destination frames have the
        /// same format and the same byte size.
        /// </summary>
        public override bool GetTransformOutputTypes(FrameType inType, ArrayList outTypes)
        {
            outTypes.Add(inType);
            return true;
        }

        public override void NotifyStart(FrameType inType, FrameType outType)
        {
            StartedWith = inType;
            Stopped = false;
        }

        public override void NotifyStop()
        {
            Stopped = true;
        }

        /// <summary>
        /// XORs each source byte into the destination over ActualDataSize, treating the frame as
        /// raw bytes regardless of pixel layout. With mask 0xFF, a byte 0x00 becomes 0xFF. The
        /// destination size is set to the source size, which fits because the output type equals
        /// the input type.
        /// </summary>
        public override unsafe bool Transform(IFrame src, IFrame dest)
        {
            byte* s = src.Ptr, d = dest.Ptr;
            byte m = (byte)mask;
            int n = src.ActualDataSize;
            for (int i = 0; i < n; i++)
                d[i] = (byte)(s[i] ^ m);
            dest.ActualDataSize = n;
            return true;
        }
    }

    /// <summary>A second filter, with another parameter.</summary>
    [FilterInfo("Gain (test)")]
    public class GainFilter : FrameFilterImpl
    {
        /// <summary>
        /// Gain is only registered as a parameter; Transform copies the frame unchanged.
        /// </summary>
        private float gain = 1f;

        public GainFilter()
        {
            // Gain is this filter's only parameter. LoadFilterData_OfAnotherFilter relies on
            // InvertFilter having no parameter of that name.
            AddFloatParam("Gain", value => gain = value, () => gain);
        }

        public override void GetSupportedInputTypes(ArrayList frameTypes)
        {
            frameTypes.Add(new FrameType(MediaSubtypes.Y800));
        }

        public override bool GetTransformOutputTypes(FrameType inType, ArrayList outTypes)
        {
            outTypes.Add(inType);
            return true;
        }

        public override bool Transform(IFrame src, IFrame dest)
        {
            dest.CopyFrom(src);
            return true;
        }
    }

    /// <summary>Frame filters: listed, created, put into the device, sink and display paths, their parameters saved and loaded.</summary>
    [Collection("SimCam")]
    public class FilterTests : IDisposable
    {
        private const string Camera = "DFK SimCam 1";
        /// <summary>
        /// The module name reported for filters defined in this test assembly.
        /// </summary>
        private const string Module = "BRARERIX.Imaging.Tests";

        /// <summary>
        /// One control per test instance, disposed in Dispose.
        /// </summary>
        private readonly ICImagingControl ic = new ICImagingControl();

        public FilterTests()
        {
            ic.Device = Camera;
            ic.VideoFormat = "RGB24 (320x240)";
            // Live display is off, so snaps need no visible window; the display test turns it back
            // on.
            ic.LiveDisplay = false;
        }

        public void Dispose()
        {
            // Live video is stopped before disposing, because several tests leave it running.
            if (ic.LiveVideoRunning)
                ic.LiveStop();
            ic.Dispose();
        }

        private ImageBuffer Snap()
        {
            // Starts live video and waits up to 2000 ms for a frame; the active buffer then holds
            // the snapped frame.
            ic.LiveStart();
            ic.MemorySnapImage(2000);
            return ic.ImageActiveBuffer;
        }

        /// <summary>
        /// Sample coordinates inside 320x240; 239 is the last line.
        /// </summary>
        private static readonly int[] Samples = { 0, 5, 100, 239 };

        /// <summary>The camera's blue channel at (x, y) is x ^ y; an inverted frame holds its complement.</summary>
        private static int InvertedBlue(int x, int y) => 255 - ((x ^ y) & 255);

        private static void AssertInverted(ImageBuffer buffer)
        {
            // At 24 bits per pixel each pixel is 3 bytes with blue first, so byte x * 3 of a line
            // is pixel x's blue.
            Assert.Equal(24, buffer.BitsPerPixel);
            foreach (int x in Samples)
            {
                foreach (int line in Samples)
                {
                    int y = buffer.FrameType.IsBottomUp ? buffer.Lines - 1 - line : line;
                    Assert.Equal(InvertedBlue(x, y), buffer[x * 3, line]);
                }
            }
        }

        private static bool DisplayShowsInverted(Control control)
        {
            // Lets the form process pending paint messages before the control is drawn into a
            // bitmap.
            Application.DoEvents();
            using (Bitmap shown = new Bitmap(control.Width, control.Height))
            {
                control.DrawToBitmap(shown, new Rectangle(0, 0, control.Width, control.Height));
                // All 16 sample points must show the inverted blue. Control coordinates are
                // compared directly with image coordinates.
                return Samples.All(x => Samples.All(y => shown.GetPixel(x, y).B == InvertedBlue(x, y)));
            }
        }

        [Fact]
        public void FrameFilterInfos_ListTheTestFilter_CreatedFromInfoByNameAndFromImpl()
        {
            // Single fails if the test filter is listed zero times or more than once.
            FrameFilterInfo info = ic.FrameFilterInfos.Single(i => i.Name == InvertFilter.FilterName);
            Assert.Equal(Module, info.ModuleName);

            // Creates the same filter four ways: from its info, by name, by name within a module,
            // and around an existing implementation. Each must report the same name and module.
            using (FrameFilter fromInfo = ic.FrameFilterCreate(info))
            using (FrameFilter byName = ic.FrameFilterCreate(InvertFilter.FilterName))
            using (FrameFilter byNameInModule = ic.FrameFilterCreate(InvertFilter.FilterName, Module))
            using (FrameFilter fromImpl = ic.FrameFilterCreate(new InvertFilter()))
            {
                foreach (FrameFilter f in new[] { fromInfo, byName, byNameInModule, fromImpl })
                {
                    Assert.Equal(InvertFilter.FilterName, f.Name);
                    Assert.Equal(Module, f.FilterInfo.ModuleName);
                }
            }
        }

        [Fact]
        public void DeviceFrameFilter_StartedWithTheVideoFormat_InvertsTheFrames_StoppedWithLive()
        {
            InvertFilter impl = new InvertFilter();
            // Filters in DeviceFrameFilters are started when live starts, with the device's video
            // format as their input type.
            ic.DeviceFrameFilters.Add(ic.FrameFilterCreate(impl));

            AssertInverted(Snap());
            Assert.Equal(MediaSubtypes.RGB24, impl.StartedWith.Subtype);
            Assert.Equal(new Size(320, 240), impl.StartedWith.Size);

            // Stopping live must call NotifyStop on the filter.
            ic.LiveStop();
            Assert.True(impl.Stopped);
        }

        [Fact]
        public void SinkFrameFilter_InvertsTheFramesOfTheRingBuffer()
        {
            // The default sink is a FrameHandlerSink; the cast would throw for any other sink
            // type.
            FrameHandlerSink sink = (FrameHandlerSink)ic.Sink;
            sink.FrameFilters.Add(ic.FrameFilterCreate(InvertFilter.FilterName));

            AssertInverted(Snap());
        }

        [Fact]
        public void DisplayFrameFilter_InvertsTheLiveDisplay()
        {
            // The control is placed in a shown form so that the live display paints.
            using (Form form = new Form { ClientSize = new Size(400, 300) })
            {
                ic.Dock = DockStyle.Fill;
                form.Controls.Add(ic);
                form.Show();
                try
                {
                    ic.DisplayFrameFilters.Add(ic.FrameFilterCreate(InvertFilter.FilterName));
                    ic.LiveDisplay = true;
                    ic.LiveStart();

                    Stopwatch watch = Stopwatch.StartNew();
                    // Polls for up to 5 s, because frames reach the display asynchronously. The
                    // check after the loop reports a failure.
                    while (!DisplayShowsInverted(ic) && watch.ElapsedMilliseconds < 5000)
                        Thread.Sleep(10);
                    Assert.True(DisplayShowsInverted(ic));
                }
                finally
                {
                    ic.LiveStop();
                    // The control is removed before the form is disposed, because the test class
                    // disposes the control separately in Dispose.
                    form.Controls.Remove(ic);
                }
            }
        }

        [Fact]
        public void FilterParameter_SetThroughItsAccessor_SavedAndLoadedOntoANewFilter()
        {
            string file = Path.GetTempFileName();
            try
            {
                InvertFilter impl = new InvertFilter();
                using (FrameFilter filter = ic.FrameFilterCreate(impl))
                {
                    // Mask is changed between BeginParameterTransfer and EndParameterTransfer.
                    impl.BeginParameterTransfer();
                    impl.Mask = 0x0F;
                    impl.EndParameterTransfer();
                    // Saves the filter's registered parameters, now Mask = 0x0F, to the temporary
                    // file.
                    filter.SaveFilterData(file);
                }

                InvertFilter restored = new InvertFilter();
                using (FrameFilter filter = ic.FrameFilterCreate(restored))
                {
                    // Loading writes Mask through the setter registered in the constructor, which
                    // sets the field on restored.
                    filter.LoadFilterData(file);
                }
                // Checked after the wrapper is disposed, because the value is held in the
                // InvertFilter object itself.
                Assert.Equal(0x0F, restored.Mask);
            }
            finally
            {
                // GetTempFileName creates the file, so it is deleted whatever the outcome.
                File.Delete(file);
            }
        }

        [Fact]
        public void FrameFilterCreate_UnknownName_ThrowsFrameFilterNotFound()
        {
            ICException e = Assert.Throws<ICException>(() => ic.FrameFilterCreate("No such filter"));
            Assert.Equal(ICException.ErrorCodes.FrameFilterNotFound, e.ErrorCode);
            // A known filter name in an unknown module gives the same error as an unknown name.
            e = Assert.Throws<ICException>(() => ic.FrameFilterCreate(InvertFilter.FilterName, "NoSuchModule"));
            Assert.Equal(ICException.ErrorCodes.FrameFilterNotFound, e.ErrorCode);
        }

        [Fact]
        public void LoadFilterData_OfAnotherFilter_ThrowsFrameFilterParamNotFound()
        {
            string file = Path.GetTempFileName();
            try
            {
                using (FrameFilter gain = ic.FrameFilterCreate("Gain (test)"))
                    gain.SaveFilterData(file);
                using (FrameFilter invert = ic.FrameFilterCreate(InvertFilter.FilterName))
                {
                    // The file holds only Gain, which InvertFilter does not register, so loading
                    // fails with FrameFilterParamNotFound.
                    ICException e = Assert.Throws<ICException>(() => invert.LoadFilterData(file));
                    Assert.Equal(ICException.ErrorCodes.FrameFilterParamNotFound, e.ErrorCode);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void FrameFilterLists_WhileLive_CannotBeChanged()
        {
            FrameHandlerSink sink = (FrameHandlerSink)ic.Sink;
            FrameFilter filter = ic.FrameFilterCreate(InvertFilter.FilterName);
            ic.DisplayFrameFilters.Add(filter);
            ic.LiveStart();

            // While live, adding to, removing from or clearing any of the three filter lists
            // throws InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => ic.DeviceFrameFilters.Add(filter));
            Assert.Throws<InvalidOperationException>(() => sink.FrameFilters.Add(filter));
            Assert.Throws<InvalidOperationException>(() => ic.DisplayFrameFilters.Remove(filter));
            Assert.Throws<InvalidOperationException>(() => ic.DisplayFrameFilters.Clear());

            // Once live is stopped, the same filter can be added to the device list while it is
            // still in the display list, and the lists can be cleared.
            ic.LiveStop();
            ic.DeviceFrameFilters.Add(filter);
            ic.DisplayFrameFilters.Clear();
        }
    }
}
