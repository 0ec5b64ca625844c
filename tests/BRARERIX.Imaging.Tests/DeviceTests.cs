/*
 * Exercises device handling of ICImagingControl against the simulated cameras: listing devices,
 * opening and closing them by name, choosing the video format, norm, input channel, frame rate,
 * flip and trigger, copying device state onto a second control, and the errors and events for
 * unknown, missing and unplugged devices. Each test builds its own control in a using block, so
 * the device is released when the test ends. The Collection attribute puts these tests in one
 * xUnit collection with the other SimCam classes, so they never run in parallel against the shared
 * simulated cameras.
 */
using System;
using System.Linq;
using Xunit;

namespace BRARERIX.Imaging.Tests
{
    /// <summary>Issue 3: start the control and open a device of the simulated camera.</summary>
    [Collection("SimCam")]
    public class DeviceTests
    {
        /// <summary>
        /// Names of the two simulated cameras, also used by LiveTests through its using static
        /// import. Tests open the cameras by these exact strings.
        /// </summary>
        internal const string Cam1 = "DFK SimCam 1";
        internal const string Cam2 = "DMK SimCam 2";

        [Fact]
        public void OpenAndCloseDeviceByName()
        {
            using (var ic = new ICImagingControl())
            {
                Device[] devices = ic.Devices;
                Assert.True(devices.Length >= 2);
                // Device names must be unique, because the control selects a device by its name.
                Assert.Equal(devices.Length, devices.Select(d => d.Name).Distinct().Count());
                Assert.NotEqual(devices[0].GetSerialNumber(), devices[1].GetSerialNumber());
                // A fresh control has no device open until Device is set.
                Assert.False(ic.DeviceValid);

                // Setting Device to a listed name is what opens that device.
                ic.Device = devices[1].Name;
                Assert.True(ic.DeviceValid);
                Assert.Equal(devices[1].Name, ic.Device);

                // An empty name closes the device instead of raising DeviceNotFound, and Device
                // then reads back as empty.
                ic.Device = "";
                Assert.False(ic.DeviceValid);
                Assert.Equal("", ic.Device);
            }
        }

        [Fact]
        public void ChooseVideoFormat()
        {
            using (var ic = new ICImagingControl())
            {
                ic.Device = Cam1;
                // The format list is read only after a device is open; without one, queries throw
                // NoDeviceOpen, as UnknownDeviceNameOrNoDevice checks.
                string[] formats = ic.VideoFormats.Select(f => f.Name).ToArray();
                Assert.Contains("RGB24 (320x240)", formats);
                Assert.True(formats.Length > 1);

                ic.VideoFormat = "RGB24 (320x240)";
                Assert.Equal("RGB24 (320x240)", ic.VideoFormat);
                // The live display's output width follows the chosen format's width.
                Assert.Equal(320, ic.LiveDisplayOutputWidth);

                // a region of interest made from the format description
                VideoFormatDesc desc = ic.VideoFormatDescs.First(d => d.Name == "Y800");
                // CreateVideoFormat builds a format of the given width and height from the Y800
                // description. Its Name, Y800 (200x100), is then selected like any listed format.
                ic.VideoFormat = desc.CreateVideoFormat(200, 100).Name;
                Assert.Equal("Y800 (200x100)", ic.VideoFormat);
                Assert.Equal(100, ic.LiveDisplayOutputHeight);
            }
        }

        [Fact]
        public void ChooseNormChannelFrameRateFlipAndTrigger()
        {
            using (var ic = new ICImagingControl())
            {
                ic.Device = Cam2;
                Assert.True(ic.VideoNormAvailable && ic.InputChannelAvailable);
                // Index 1 of this camera's norm list is expected to be PAL_B.
                ic.VideoNorm = ic.VideoNorms[1].Name;
                Assert.Equal("PAL_B", ic.VideoNorm);
                ic.InputChannel = "S-Video";
                // The S-Video channel must sit at index 1 of InputChannels.
                Assert.Equal(1, ic.InputChannels.First(c => c.Name == ic.InputChannel).Index);

                // Each optional feature's Available flag is checked before the feature is set; the
                // second camera reports all of them.
                Assert.True(ic.DeviceFrameRateAvailable);
                ic.DeviceFrameRate = 60f;
                Assert.Equal(60f, ic.DeviceFrameRate);

                Assert.True(ic.DeviceFlipHorizontalAvailable && ic.DeviceFlipVerticalAvailable);
                ic.DeviceFlipHorizontal = true;
                ic.DeviceFlipVertical = true;
                Assert.True(ic.DeviceFlipHorizontal && ic.DeviceFlipVertical);

                Assert.True(ic.DeviceTriggerAvailable);
                ic.DeviceTrigger = true;
                Assert.True(ic.DeviceTrigger);
                // Trigger mode is switched off again before the control is disposed.
                ic.DeviceTrigger = false;
            }
        }

        [Fact]
        public void DeviceStateRoundTripOntoSecondControl()
        {
            using (var a = new ICImagingControl())
            using (var b = new ICImagingControl())
            {
                a.Device = Cam1;
                a.VideoFormat = "Y800 (640x480)";
                a.DeviceFrameRate = 7.5f;
                a.DeviceFlipVertical = true;
                // DeviceState is a single string that holds the device, format, frame rate and
                // flip. Assigning it to another control reopens that device with the same
                // settings.
                string state = a.DeviceState;

                b.DeviceState = state;
                Assert.Equal(Cam1, b.Device);
                Assert.Equal("Y800 (640x480)", b.VideoFormat);
                Assert.Equal(7.5f, b.DeviceFrameRate);
                Assert.True(b.DeviceFlipVertical);
                // Reading the state back from b gives the identical string, so the round trip
                // loses nothing.
                Assert.Equal(state, b.DeviceState);

                // An empty state string closes the device, just as an empty Device name does.
                b.DeviceState = "";
                Assert.False(b.DeviceValid);
            }
        }

        [Fact]
        public void UnknownDeviceNameOrNoDevice()
        {
            using (var ic = new ICImagingControl())
            {
                // An unknown name throws ICException with DeviceNotFound and leaves no device
                // open.
                var e = Assert.Throws<ICException>(() => ic.Device = "No such camera");
                Assert.Equal(ICException.ErrorCodes.DeviceNotFound, e.ErrorCode);
                Assert.False(ic.DeviceValid);

                // Reading VideoFormat with no device open throws NoDeviceOpen instead of returning
                // a value.
                e = Assert.Throws<ICException>(() => ic.VideoFormat);
                Assert.Equal(ICException.ErrorCodes.NoDeviceOpen, e.ErrorCode);
            }
        }

        [Fact]
        public void UnpluggedDeviceIsLostAndTheListChanges()
        {
            using (var ic = new ICImagingControl())
            {
                ic.Device = Cam2;
                int lost = 0, changed = 0;
                string lostName = null;
                // The counting handlers are attached after the device is opened, so only the
                // unplug and replug events are counted.
                ic.DeviceLost += (s, e) => { lost++; lostName = e.Device.Name; };
                ic.DeviceListChanged += (s, e) => changed++;
                try
                {
                    // The asserts follow Unplug directly, so DeviceLost (once, naming the camera)
                    // and DeviceListChanged (once) must be raised before Unplug returns.
                    SimLibrary.Unplug(Cam2);
                    Assert.Equal(1, lost);
                    Assert.Equal(Cam2, lostName);
                    Assert.Equal(1, changed);
                    Assert.DoesNotContain(ic.Devices, d => d.Name == Cam2);
                    // Queries on the lost device fail with DeviceLost, an error code distinct from
                    // NoDeviceOpen.
                    var e = Assert.Throws<ICException>(() => ic.VideoFormat);
                    Assert.Equal(ICException.ErrorCodes.DeviceLost, e.ErrorCode);
                }
                finally
                {
                    // Replug runs in finally, so a failed assert does not leave the camera missing
                    // for the later SimCam tests. It raises DeviceListChanged a second time.
                    SimLibrary.Replug(Cam2);
                }
                Assert.Equal(2, changed);
                Assert.Contains(ic.Devices, d => d.Name == Cam2);
            }
        }
    }
}
