/*
 * Tests overlay bitmaps on the first simulated camera: drawing onto the sink path's overlay and
 * finding the drawing in a snapped image, drawing from the OverlayUpdate event on the device path,
 * and the options that cannot change while live. Each test gets its own control, opened in the
 * constructor with live display off. Dispose stops live if it is running or still prepared, then
 * disposes the control in finally. SnapImage starts live on first use and returns the active
 * buffer's bitmap, and IsCameraPixel recognises an untouched camera pixel by its blue value.
 */
using System;
using System.Drawing;
using Xunit;

#pragma warning disable 618 // MemorySnapImage / ImageActiveBuffer are obsolete, but still part of the API

namespace BRARERIX.Imaging.Tests
{
    /// <summary>Overlays of the simulated camera: drawing on the overlay bitmap of a path, the OverlayUpdate event.</summary>
    [Collection("SimCam")]
    public class OverlayTests : IDisposable
    {
        // RGB24 640x480; pixel (x, y) of the camera image has blue = (x ^ y) & 255 at the default brightness
        private const string Camera = "DFK SimCam 1";

        /// <summary>
        /// One control per test instance, since xUnit creates a new OverlayTests for each case.
        /// </summary>
        private readonly ICImagingControl ic = new ICImagingControl();

        public OverlayTests()
        {
            ic.Device = Camera;
            ic.LiveDisplay = false;
        }

        public void Dispose()
        {
            try
            {
                // IsLivePrepared also covers the suspended state that the last test leaves behind.
                if (ic.LiveVideoRunning || ic.IsLivePrepared)
                    ic.LiveStop();
            }
            finally
            {
                ic.Dispose();
            }
        }

        private Bitmap SnapImage()
        {
            // Live is started only once, so repeated snaps reuse the running stream.
            if (!ic.LiveVideoRunning)
                ic.LiveStart();
            ic.MemorySnapImage(2000);
            return ic.ImageActiveBuffer.Bitmap;
        }

        private static bool IsCameraPixel(Bitmap img, int x, int y) => img.GetPixel(x, y).B == ((x ^ y) & 255);

        [Theory]
        [InlineData(true, false)]
        [InlineData(true, true)]   // FlipVertical: the overlay's origin is the lower left corner
        [InlineData(false, false)] // disabled: the image is the camera's
        public void LineOnSinkOverlay_AppearsInSnappedImage(bool enable, bool flip)
        {
            // The overlay is placed on the sink path, so it is drawn into the snapped buffer.
            ic.OverlayBitmapPosition = PathPositions.Sink;
            OverlayBitmap ov = ic.OverlayBitmapAtPath[PathPositions.Sink];
            // Magenta is the drop-out colour: overlay pixels of that colour let the camera image
            // through, so filling the overlay with it clears it.
            ov.DropOutColor = Color.Magenta;
            ov.Fill(Color.Magenta);
            ov.DrawLine(Color.Red, 0, 100, 639, 100);
            // Drawing with Graphics happens between GetGraphics and ReleaseGraphics.
            Graphics g = ov.GetGraphics();
            g.FillRectangle(Brushes.Lime, 200, 300, 10, 10);
            ov.ReleaseGraphics(g);
            ov.FlipVertical = flip;
            ov.Enable = enable;

            using (Bitmap img = SnapImage())
            {
                // With FlipVertical on, the overlay's row y lands on image row 479 - y, so the
                // line at row 100 appears at row 379.
                int row(int y) => flip ? 479 - y : y;
                if (enable)
                {
                    Assert.Equal(Color.Red.ToArgb(), img.GetPixel(50, row(100)).ToArgb());
                    Assert.Equal(Color.Lime.ToArgb(), img.GetPixel(205, row(305)).ToArgb());
                }
                else
                {
                    Assert.True(IsCameraPixel(img, 50, 100));
                    Assert.True(IsCameraPixel(img, 205, 305));
                }
                // Row 200 of the overlay is only magenta, so the camera shows through in every
                // case.
                Assert.True(IsCameraPixel(img, 50, row(200))); // drop-out colour: the camera shows through
            }
        }

        [Fact]
        public void DrawingInOverlayUpdate_AppearsInNextFrame()
        {
            // The device path's overlay is enabled, and the OverlayUpdate event must pass this
            // same overlay to the handler.
            OverlayBitmap device = ic.OverlayBitmapAtPath[PathPositions.Device];
            device.Enable = true;
            int calls = 0;
            ic.OverlayUpdate += (s, e) =>
            {
                Assert.Same(device, e.overlay);
                Assert.True(e.sampleEndTime > e.sampleStartTime);
                // On each call the handler clears the overlay and draws a blue line at row 50,
                // which then shows in the snapped image.
                e.overlay.Fill(e.overlay.DropOutColor);
                e.overlay.DrawLine(Color.Blue, 0, 50, 639, 50);
                calls++;
            };

            using (Bitmap img = SnapImage())
                Assert.Equal(Color.Blue.ToArgb(), img.GetPixel(10, 50).ToArgb());
            Assert.True(calls > 0);

            // Once OverlayUpdateEventEnable is off, the first snap is not counted, and the call
            // count must not grow across the second snap.
            ic.OverlayUpdateEventEnable = false;
            SnapImage().Dispose();
            int before = calls;
            SnapImage().Dispose();
            Assert.Equal(before, calls);
        }

        [Fact]
        public void PathPositionAndColorMode_AreRefusedWhileLive()
        {
            ic.LiveStart();
            // Changing the path position or a path's colour mode while live throws ICException.
            ICException e = Assert.Throws<ICException>(() => ic.OverlayBitmapPosition = PathPositions.Display);
            Assert.Equal(ICException.ErrorCodes.OptionNotAvailableInLiveMode, e.ErrorCode);
            Assert.Throws<ICException>(() => ic.OverlayBitmapAtPath[PathPositions.Display].ColorMode = OverlayColorModes.Grayscale);

            // Suspended live stays prepared and still refuses the change, and the position stays
            // at Device, the value it had at the start.
            ic.LiveSuspend(); // still prepared
            Assert.Throws<ICException>(() => ic.OverlayBitmapPosition = PathPositions.Display);
            Assert.Equal(PathPositions.Device, ic.OverlayBitmapPosition);
        }
    }
}
