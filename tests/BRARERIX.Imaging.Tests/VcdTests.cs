/*
 * Exercises the simulated camera's properties: finding items by GUID, by name and by interface
 * type, the range, switch, button and string-map interfaces, the simple-property helper and the
 * category map. Each test gets a fresh instance, whose constructor saves the camera's property
 * tree to an XML element and opens the camera. Dispose stops live video if it is running, disposes
 * the control and then reloads the saved tree, so a value changed by one test does not carry into
 * the next. Some tests also check the effect on real frames by snapping one.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;
using BRARERIX.Imaging.VCDHelpers;
using Xunit;

#pragma warning disable 618 // VCDIDs and the string lookups are obsolete, but still part of the API

namespace BRARERIX.Imaging.Tests
{
    /// <summary>Camera properties (VCD) of the simulated camera: the property tree, its interfaces, the helpers.</summary>
    [Collection("SimCam")]
    public class VcdTests : IDisposable
    {
        /// <summary>
        /// The same name finds the simulated camera's property tree and opens it as the device.
        /// </summary>
        private const string Camera = "DFK SimCam 1";

        private readonly ICImagingControl ic = new ICImagingControl();
        private readonly SimVcdTree tree = SimLibrary.Find(Camera).Vcd;
        private readonly XmlElement saved = new XmlDocument().CreateElement("device");

        public VcdTests()
        {
            tree.Save(saved); // the property values belong to the camera: restore them after each test
            ic.Device = Camera;
        }

        public void Dispose()
        {
            try
            {
                if (ic.LiveVideoRunning)
                    ic.LiveStop();
                ic.Dispose();
            }
            finally
            {
                // The reload sits in finally so the saved values come back even if stopping or
                // disposing throws.
                tree.Load(saved);
            }
        }

        /// <summary>Mean byte value of the next frame of the camera.</summary>
        private double MeanOfNextFrame()
        {
            ImageBuffer buffer = NextFrame();
            // BytesPerLine times Lines covers every byte of the frame, including any padding at
            // the end of each line.
            byte[] data = new byte[buffer.BytesPerLine * buffer.Lines];
            Marshal.Copy(buffer.GetImageDataPtr(), data, 0, data.Length);
            return data.Average(b => (double)b);
        }

        private ImageBuffer NextFrame()
        {
            // Live video is started once per test, without display, on the first snap. Later calls
            // only snap.
            if (!ic.LiveVideoRunning)
            {
                ic.LiveDisplay = false;
                ic.LiveStart();
            }
            ic.MemorySnapImage(2000);
            return ic.ImageActiveBuffer;
        }

        [Fact]
        public void Brightness_FoundByGuidAndByName_SetValue_NextFrameIsBrighter()
        {
            VCDPropertyItems items = ic.VCDPropertyItems;
            VCDPropertyItem byGuid = items.FindItem(VCDGUIDs.VCDID_Brightness);
            VCDPropertyItem byName = items.FindItem("Brightness");
            // The GUID lookup and the name lookup must reach the same item.
            Assert.Equal(byGuid.ItemGUID, byName.ItemGUID);
            Assert.Equal("Brightness", byGuid.Name);

            var brightness = byName.Find<VCDRangeProperty>(VCDGUIDs.VCDElement_Value);
            Assert.Equal(0, brightness.RangeMin);
            Assert.Equal(255, brightness.RangeMax);
            double before = MeanOfNextFrame();

            // Raising brightness by 60 above its default must lift the mean byte value by more
            // than 30.
            brightness.Value = brightness.Default + 60;

            Assert.Equal(brightness.Default + 60, brightness.Value);
            Assert.True(MeanOfNextFrame() > before + 30);
        }

        [Fact]
        public void ExposureAuto_SwitchedOn_SetsTheExposureAndMakesItReadOnly()
        {
            VCDPropertyItems items = ic.VCDPropertyItems;
            var exposure = items.Find<VCDAbsoluteValueProperty>(VCDGUIDs.VCDID_Exposure, VCDGUIDs.VCDElement_Value);
            var auto = items.Find<VCDSwitchProperty>(VCDGUIDs.VCDID_Exposure, VCDGUIDs.VCDElement_Auto);
            Assert.Equal("s", exposure.DimType);
            exposure.Value = 0.5;
            Assert.Equal(0.5, exposure.Value);
            Assert.False(exposure.ReadOnly);

            auto.Switch = true;
            // Switching auto on changes the exposure, so Update re-reads the value before it is
            // checked.
            exposure.Update();

            Assert.True(auto.Switch);
            Assert.True(exposure.Available);
            Assert.True(exposure.ReadOnly);
            // Auto exposure must settle between the range minimum and 0.1 s, and the value becomes
            // read-only while auto is on.
            Assert.InRange(exposure.Value, exposure.RangeMin, 0.1);
        }

        [Fact]
        public void WhiteBalanceOnePush_BalancesRedAndBlue()
        {
            VCDPropertyItems items = ic.VCDPropertyItems;
            var red = (VCDRangeProperty)items.FindInterface(VCDGUIDs.VCDID_WhiteBalance, VCDGUIDs.VCDElement_WhiteBalanceRed, VCDGUIDs.VCDInterface_Range);
            var blue = (VCDRangeProperty)items.FindInterface(VCDGUIDs.VCDID_WhiteBalance, VCDGUIDs.VCDElement_WhiteBalanceBlue, VCDGUIDs.VCDInterface_Range);
            // Red and blue start far apart at 10 and 200. One push must make them equal, at a
            // value strictly between the two starting values.
            red.Value = 10;
            blue.Value = 200;

            items.Find<VCDButtonProperty>(VCDGUIDs.VCDID_WhiteBalance, VCDGUIDs.VCDElement_OnePush).Push();

            Assert.Equal(red.Value, blue.Value);
            Assert.InRange(red.Value, 11, 199);
        }

        [Fact]
        public void TestPattern_ChooseMapString_FramesShowIt()
        {
            VCDPropertyElement element = ic.VCDPropertyItems.FindElement("Test Pattern", "Value");
            var pattern = (VCDMapStringsProperty)element.FindInterface(VCDGUIDs.VCDInterface_MapStrings);
            // Single requires exactly one entry other than Off, and that entry is chosen.
            string ramp = pattern.Strings.Single(s => s != "Off");

            pattern.String = ramp;

            Assert.Equal(ramp, pattern.String);
            ImageBuffer frame = NextFrame(); // RGB24: a gray ramp from left to right
            // For a row of W pixels, (W - 1) * 3 is the byte offset of the last pixel's first
            // channel. Equal channels there mean gray, and that pixel must be brighter than the
            // second pixel, at byte 3.
            int right = (frame.PixelPerLine - 1) * 3;
            Assert.Equal(frame[right, 0], frame[right + 1, 0]);
            Assert.Equal(frame[right, 0], frame[right + 2, 0]);
            Assert.True(frame[right, 0] > frame[3, 0]);
        }

        [Fact]
        public void SimpleProperty_ByVcdIdsString_SetsRangeAndAuto()
        {
            VCDSimpleProperty simple = VCDSimpleModule.GetSimplePropertyContainer(ic.VCDPropertyItems);

            // The simple helper addresses items by string IDs, and it both sets and reads back
            // range values and auto switches.
            simple.RangeValue[VCDIDs.VCDID_Brightness] = 100;
            simple.Automation[VCDIDs.VCDID_Gain] = true;

            Assert.Equal(100, simple.RangeValue[VCDIDs.VCDID_Brightness]);
            Assert.Equal(255, simple.RangeMax(VCDIDs.VCDID_Brightness));
            Assert.True(simple.Automation[VCDIDs.VCDID_Gain]);
            Assert.True(simple.AutoAvailable(VCDIDs.VCDID_Exposure));
        }

        [Fact]
        public void CategoryMap_ListsTheItemsOfEachCategory()
        {
            VCDPropertyItems items = ic.VCDPropertyItems;
            VCDCategoryMap map = items.CategoryMap;

            Assert.Contains("Exposure", map.Categories);
            // The Exposure category must hold exactly Gain and then Exposure, in that order.
            Assert.Equal(new[] { VCDGUIDs.VCDID_Gain, VCDGUIDs.VCDID_Exposure }, map["Exposure"]);
            // ItemIDs has one entry per category. Every ID listed in it must resolve to an item.
            Assert.Equal(map.Categories.Length, map.ItemIDs.Count);
            foreach (Guid id in map.ItemIDs.Values.SelectMany(ids => ids))
                Assert.NotNull(items.FindItem(id));
            Assert.Equal(VCDIDs.VCDID_Brightness, map.Items["Image"][0]);
        }

        [Fact]
        public void SetValue_OutsideTheRange_ThrowsAndKeepsTheValue()
        {
            var brightness = ic.VCDPropertyItems.Find<VCDRangeProperty>(VCDGUIDs.VCDID_Brightness, VCDGUIDs.VCDElement_Value);
            int before = brightness.Value;

            // RangeMax + 1 is rejected with VCDPropertySetFailed, and the stored value stays as it
            // was.
            var e = Assert.Throws<ICException>(() => brightness.Value = brightness.RangeMax + 1);

            Assert.Equal(ICException.ErrorCodes.VCDPropertySetFailed, e.ErrorCode);
            Assert.Equal(before, brightness.Value);
        }

        [Fact]
        public void Interface_TheItemDoesNotHave_IsNullAndTheHelperThrows()
        {
            VCDPropertyItems items = ic.VCDPropertyItems;

            // Exposure's value element is an absolute-value interface, not a range, so the typed
            // Find returns null while the checked helper throws ArgumentException.
            Assert.Null(items.Find<VCDRangeProperty>(VCDGUIDs.VCDID_Exposure, VCDGUIDs.VCDElement_Value));
            Assert.Throws<ArgumentException>(() => VCDSimpleModule.fetchCheckedRangeItf(VCDGUIDs.VCDID_Exposure, items));
        }

        [Fact]
        public void NoDeviceOpen_PropertiesAndDialogThrow()
        {
            using (var closed = new ICImagingControl())
            {
                // A control without a device fails with NoDeviceOpen when its properties are read,
                // and its property dialog also throws.
                var e = Assert.Throws<ICException>(() => closed.VCDPropertyItems);
                Assert.Equal(ICException.ErrorCodes.NoDeviceOpen, e.ErrorCode);
                Assert.Throws<ICException>(() => closed.ShowPropertyDialog());
            }
        }
    }
}
