using System;

namespace BRARERIX.Imaging
{
    /// <summary> 
    /// Guid values of the video capture device interfaces, properties and elements. 
    /// </summary> 
    public static partial class VCDGUIDs
    {
        /// <summary>
        /// Interface delivering intervals.
        /// </summary>
        public static Guid VCDInterface_Range = new Guid("{99B44940-BFE1-4083-ADA1-BE703F4B8E03}");

        /// <summary>
        /// Interface delivering on/off state.
        /// </summary>
        public static Guid VCDInterface_Switch = new Guid("{99B44940-BFE1-4083-ADA1-BE703F4B8E04}");

        /// <summary>
        /// Interface used to implement buttons like One Push.
        /// </summary>
        public static Guid VCDInterface_Button = new Guid("{99B44940-BFE1-4083-ADA1-BE703F4B8E05}");

        /// <summary>
        /// The map strings interface support an enumeration like access to properties.
        /// </summary>
        public static Guid VCDInterface_MapStrings = new Guid("{99B44940-BFE1-4083-ADA1-BE703F4B8E06}");

        /// <summary>
        /// The absolute value access.
        /// </summary>
        public static Guid VCDInterface_AbsoluteValue = new Guid("{99B44940-BFE1-4083-ADA1-BE703F4B8E08}");

        /// <summary>
        /// Value of a property element.
        /// </summary>
        public static Guid VCDElement_Value = new Guid("{B57D3000-0AC6-4819-A609-272A33140ACA}");

        /// <summary>
        /// Enable auto function of a property.
        /// </summary>
        public static Guid VCDElement_Auto = new Guid("{B57D3001-0AC6-4819-A609-272A33140ACA}");

        /// <summary>
        /// Value of the One Push property.
        /// </summary>
        public static Guid VCDElement_OnePush = new Guid("{B57D3002-0AC6-4819-A609-272A33140ACA}");

        /// <summary>
        /// Guid of the Brightness property.
        /// </summary>
        public static Guid VCDID_Brightness = new Guid("{284C0E06-010B-45BF-8291-09D90A459B28}");

        /// <summary>
        /// Guid of the contrast property.
        /// </summary>
        public static Guid VCDID_Contrast = new Guid("{284C0E07-010B-45BF-8291-09D90A459B28}");
        /// <summary>
        /// Guid of the hue property.
        /// </summary>
        public static Guid VCDID_Hue = new Guid("{284C0E08-010B-45BF-8291-09D90A459B28}");

        /// <summary>
        /// Guid of the saturation property.
        /// </summary>
        public static Guid VCDID_Saturation = new Guid("{284C0E09-010B-45BF-8291-09D90A459B28}");

        /// <summary>
        /// Guid of the sharpness property.
        /// </summary>
        public static Guid VCDID_Sharpness = new Guid("{284C0E0A-010B-45BF-8291-09D90A459B28}");

        /// <summary>
        /// Guid of the gamma property.
        /// </summary>
        public static Guid VCDID_Gamma = new Guid("{284C0E0B-010B-45BF-8291-09D90A459B28}");

        /// <summary>
        /// Guid of the color enabled property.
        /// </summary>
        public static Guid VCDID_ColorEnable = new Guid("{284C0E0C-010B-45BF-8291-09D90A459B28}");

        /// <summary>
        /// Guid of the white balance property.
        /// </summary>
        public static Guid VCDID_WhiteBalance = new Guid("{284C0E0D-010B-45BF-8291-09D90A459B28}");

        /// <summary>
        /// Guid of the back light compensation property.
        /// </summary>
        public static Guid VCDID_BacklightCompensation = new Guid("{284C0E0E-010B-45BF-8291-09D90A459B28}");

        /// <summary>
        /// Guid of the gain property.
        /// </summary>
        public static Guid VCDID_Gain = new Guid("{284C0E0F-010B-45BF-8291-09D90A459B28}");

        /// <summary>
        /// Guid of the pan property.
        /// </summary>
        public static Guid VCDID_Pan = new Guid("{90D5702A-E43B-4366-AAEB-7A7A10B448B4}");

        /// <summary>
        /// Guid of the tilt property.
        /// </summary>
        public static Guid VCDID_Tilt = new Guid("{90D5702B-E43B-4366-AAEB-7A7A10B448B4}");

        /// <summary>
        /// Guid of the roll property.
        /// </summary>
        public static Guid VCDID_Roll = new Guid("{90D5702C-E43B-4366-AAEB-7A7A10B448B4}");

        /// <summary>
        /// Guid of the zoom property.
        /// </summary>
        public static Guid VCDID_Zoom = new Guid("{90D5702D-E43B-4366-AAEB-7A7A10B448B4}");

        /// <summary>
        /// Guid of the exposure property.
        /// </summary>
        public static Guid VCDID_Exposure = new Guid("{90D5702E-E43B-4366-AAEB-7A7A10B448B4}");

        /// <summary>
        /// Guid of the iris property.
        /// </summary>
        public static Guid VCDID_Iris = new Guid("{90D5702F-E43B-4366-AAEB-7A7A10B448B4}");

        /// <summary>
        /// Guid of the Focus property.
        /// </summary>
        public static Guid VCDID_Focus = new Guid("{90D57030-E43B-4366-AAEB-7A7A10B448B4}");

        ///<summary>
        /// Guid of the trigger mode property.
        ///</summary>
        public static Guid VCDID_TriggerMode = new Guid("{90D57031-E43B-4366-AAEB-7A7A10B448B4}");

        /// <summary>
        /// Guid of the VCR compatibility mode property.
        /// </summary>
        public static Guid VCDID_VCRCompatibilityMode = new Guid("{90D57032-E43B-4366-AAEB-7A7A10B448B4}");

        /// <summary>
        /// Guid of the signal detection property, i.e. television cameras.
        /// </summary>
        public static Guid VCDID_SignalDetected = new Guid("{90D57033-E43B-4366-AAEB-7A7A10B448B4}");

        /// <summary>
        /// Guid of the test pattern property.
        /// </summary>
        public static Guid VCDID_TestPattern = new Guid("{F7EAA79E-90FA-4969-B05F-9BDAF1A4328F}");

        /// <summary>
        /// Guid of the Multi Slope property that defines the black response.
        /// </summary>
        [Obsolete]
        public static Guid VCDID_MultiSlope = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA2990}");

        /// <summary>
        /// Property element of the Multi Slope property for threshold 0.
        /// </summary>
        [Obsolete]
        public static Guid VCDElement_MultiSlope_SlopeValue0 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3090}");

        /// <summary>
        /// Property element of the Multi Slope property for response 0.
        /// </summary>
        [Obsolete]
        public static Guid VCDElement_MultiSlope_ResetValue0 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3091}");

        /// <summary>
        /// Property element of the Multi Slope property for threshold 1.
        /// </summary>
        [Obsolete]
        public static Guid VCDElement_MultiSlope_SlopeValue1 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3190}");

        /// <summary>
        /// Property element of the Multi Slope property for response 1.
        /// </summary>
        [Obsolete]
        public static Guid VCDElement_MultiSlope_ResetValue1 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3191}");

        /// <summary>
        /// Property element of the Multi Slope property for threshold 2
        /// </summary>
        [Obsolete]
        public static Guid VCDElement_MultiSlope_SlopeValue2 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3290}");

        /// <summary>
        /// Property element of the Multi Slope property for response 2.
        /// </summary>
        [Obsolete]
        public static Guid VCDElement_MultiSlope_ResetValue2 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3291}");

        /// <summary>
        /// Property element of the Multi Slope property for threshold 3.
        /// </summary>
        [Obsolete]
        public static Guid VCDElement_MultiSlope_SlopeValue3 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3390}");

        /// <summary>
        /// Property element of the Multi Slope property for response 3.
        /// </summary>
        [Obsolete]
        public static Guid VCDElement_MultiSlope_ResetValue3 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3391}");

        /// <summary>
        /// Property element of the Multi Slope property for threshold 4.
        /// </summary>
        [Obsolete]
        public static Guid VCDElement_MultiSlope_SlopeValue4 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3490}");

        /// <summary>
        /// Property element of the Multi Slope property for response 4.
        /// </summary>
        [Obsolete]
        public static Guid VCDElement_MultiSlope_ResetValue4 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3491}");

        /// <summary>
        /// Property element of the Multi Slope property for threshold 5.
        /// </summary>
        [Obsolete]
        public static Guid VCDElement_MultiSlope_SlopeValue5 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3590}");

        /// <summary>
        /// Property element of the Multi Slope property for response 5.
        /// </summary>
        [Obsolete]
        public static Guid VCDElement_MultiSlope_ResetValue5 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3591}");

        /// <summary>
        /// Property element of the Multi Slope property for threshold 6.
        /// </summary>
        [Obsolete]
        public static Guid VCDElement_MultiSlope_SlopeValue6 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3690}");

        /// <summary>
        /// Property element of the Multi Slope property for response 6.
        /// </summary>
        [Obsolete]
        public static Guid VCDElement_MultiSlope_ResetValue6 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3691}");

        /// <summary>
        /// Property element of the Multi Slope property for threshold 7.
        /// </summary>
        [Obsolete]
        public static Guid VCDElement_MultiSlope_SlopeValue7 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3790}");

        /// <summary>
        /// Property element of the Multi Slope property for response 7.
        /// </summary>
        [Obsolete]
        public static Guid VCDElement_MultiSlope_ResetValue7 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3791}");

        /// <summary>
        /// The white balance blue element of the white balance property.
        /// </summary>
        public static Guid VCDElement_WhiteBalanceBlue = new Guid("{6519038A-1AD8-4E91-9021-66D64090CC85}");

        /// <summary>
        /// The white balance red element of the white balance property.
        /// </summary>
        public static Guid VCDElement_WhiteBalanceRed = new Guid("{6519038B-1AD8-4E91-9021-66D64090CC85}");

        /// <summary>
        /// The reference value in case of range based white balance.
        /// </summary>
        public static Guid VCDElement_AutoReference = new Guid("{6519038C-1AD8-4E91-9021-66D64090CC85}");

        /// <summary>
        /// If exposure triggered: rising edge, falling edge.
        /// </summary>
        public static Guid VCDElement_TriggerPolarity = new Guid("{6519038D-1AD8-4E91-9021-66D64090CC85}");

        /// <summary>
        /// If exposure triggered: invariant, free running, smart, single shot, software.
        /// </summary>
        public static Guid VCDElement_TriggerMode = new Guid("{6519038E-1AD8-4E91-9021-66D64090CC85}");

        /// <summary>
        /// Maximum exposure time for auto exposure. Clock cycles.
        /// </summary>
        public static Guid VCDElement_AutoMaxValue = new Guid("{6519038F-1AD8-4E91-9021-66D64090CC85}");

        /// <summary>
        /// Maximum exposure time for auto exposure. Automatic adjustment by camera.
        /// </summary>
        public static Guid VCDElement_AutoMaxValueAuto = new Guid("{65190390-1AD8-4E91-9021-66D64090CC85}");

        /// <summary>
        /// Set the property to its default value.
        /// </summary>
        [Obsolete]
        public static Guid VCDElement_ResetValue = new Guid("{B57D3003-0AC6-4819-A609-272A33140ACA}");

        /// <summary>
        /// General Purpose Input Output (GPIO) property.
        /// </summary>
        public static Guid VCDID_GPIO = new Guid("{86D89D69-9880-4618-9BF6-DED5E8383449}");

        /// <summary>
        /// Read bit pattern from GPIO.
        /// </summary>
        public static Guid VCDElement_GPIOIn = new Guid("{7D006621-761D-4B88-9C5F-8B906857A500}");

        /// <summary>
        /// Write bit pattern to GPIO.
        /// </summary>
        public static Guid VCDElement_GPIOOut = new Guid("{7D006621-761D-4B88-9C5F-8B906857A501}");

        /// <summary>
        /// Indicate direction of single GPIOs - read or write.
        /// </summary>
        public static Guid VCDElement_GPIOWrite = new Guid("{7D006621-761D-4B88-9C5F-8B906857A502}");

        /// <summary>
        /// Poll GPIOs.
        /// </summary>
        public static Guid VCDElement_GPIORead = new Guid("{7D006621-761D-4B88-9C5F-8B906857A503}");

        /// <summary>
        /// External flash unit.
        /// </summary>
        public static Guid VCDID_Strobe = new Guid("{DC320EDE-DF2E-4A90-B926-71417C71C57C}");

        /// <summary>
        /// Polarity of strobe pulse. 0: active low, 1: active high. 
        /// </summary>
        public static Guid VCDElement_StrobePolarity = new Guid("{B41DB628-0975-43F8-A9D9-7E0380580ACA}");

        /// <summary>
        /// Length of strobe pulse
        /// </summary>
        public static Guid VCDElement_StrobeDuration = new Guid("{B41DB628-0975-43F8-A9D9-7E0380580ACB}");

        /// <summary>
        /// Delay of strobe pulse relative to image exposure start.
        /// </summary>
        public static Guid VCDElement_StrobeDelay = new Guid("{B41DB628-0975-43F8-A9D9-7E0380580ACC}");

        /// <summary>
        /// Strobe operation mode: invariant, pre exposure, duration of exposure, post exposure.
        /// </summary>
        public static Guid VCDElement_StrobeMode = new Guid("{B41DB628-0975-43F8-A9D9-7E0380580ACD}");

        /// <summary>
        /// Color enhancement property.
        /// </summary>
        public static Guid VCDID_ColorEnhancement = new Guid("{3A3A8F77-6440-46cc-940A-8752B02E6C29}");

        /// <summary>
        /// White balance green value.
        /// </summary>
        public static Guid VCDElement_WhiteBalanceGreen = new Guid("{8407E480-175A-498c-8171-08BD987CC1AC}");

        /// <summary>
        /// Use a smaller rectangle than maximum image size. User can set frame rate.
        /// </summary>
        public static Guid VCDID_PartialScanOffset = new Guid("{2CED6FD6-AB4D-4C74-904C-D682E53B9CC5}");

        /// <summary>
        /// Offset of the partial scan frame, x value.
        /// </summary>
        public static Guid VCDElement_PartialScanOffsetX = new Guid("{5E59F654-7B47-4458-B4C6-5D4F0D175FC1}");

        /// <summary>
        /// Offset of the partial scan frame, y value.
        /// </summary>
        public static Guid VCDElement_PartialScanOffsetY = new Guid("{87FB6C02-98A8-46B0-B18D-6442D9775CD3}");

        /// <summary>
        /// Enable partial scan offset active area to be automatically centered.
        /// </summary>
        public static Guid VCDElement_PartialScanAutoCenter = new Guid("{36EAA683-3321-44BE-9D73-E1FD4C3FdB87}");

        /// <summary>
        /// Issue a software trigger.
        /// </summary>
        public static Guid VCDElement_SoftwareTrigger = new Guid("{FDB4003C-552C-4faa-B87B-42E888D54147}");
    }
}
