using System;

namespace BRARERIX.Imaging
{
    /// <summary>
    /// String values of the video capture device interface, property and element Guids.
    /// </summary>
    public static partial class VCDIDs
    {
        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.Range interface
        /// </summary>
        public static String VCDInterface_Range             = "{99B44940-BFE1-4083-ADA1-BE703F4B8E03}";

        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.Switch interface
        /// </summary>
        public static String VCDInterface_Switch            = "{99B44940-BFE1-4083-ADA1-BE703F4B8E04}";

        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.Button interface
        /// </summary>
        public static String VCDInterface_Button            = "{99B44940-BFE1-4083-ADA1-BE703F4B8E05}";

        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.MapStrings interface
        /// </summary>
        public static String VCDInterface_MapStrings        = "{99B44940-BFE1-4083-ADA1-BE703F4B8E06}";

        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.AbsoluteValue interface
        /// </summary>
        public static String VCDInterface_AbsoluteValue     = "{99B44940-BFE1-4083-ADA1-BE703F4B8E08}";

        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.ValueElement element
        /// </summary>
        public static String VCDElement_Value               = "{B57D3000-0AC6-4819-A609-272A33140ACA}";
             
        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.AutoElement element
        /// </summary>
        public static String VCDElement_Auto                = "{B57D3001-0AC6-4819-A609-272A33140ACA}";

        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.OnePushElement element
        /// </summary>
        public static String VCDElement_OnePush             = "{B57D3002-0AC6-4819-A609-272A33140ACA}";

        // Property GUIDs

        // Camera properties
        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.Brightness property
        /// </summary>
        public static String VCDID_Brightness               = "{284C0E06-010B-45BF-8291-09D90A459B28}";

        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.Contrast property
        /// </summary>
        public static String VCDID_Contrast                 = "{284C0E07-010B-45BF-8291-09D90A459B28}";

        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.Hue property
        /// </summary>
        public static String VCDID_Hue                      = "{284C0E08-010B-45BF-8291-09D90A459B28}";

        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.Saturation property
        /// </summary>
        public static String VCDID_Saturation               = "{284C0E09-010B-45BF-8291-09D90A459B28}";

        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.Sharpness property
        /// </summary>
        public static String VCDID_Sharpness                = "{284C0E0A-010B-45BF-8291-09D90A459B28}";

        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.Gamma property
        /// </summary>
        public static String VCDID_Gamma                    = "{284C0E0B-010B-45BF-8291-09D90A459B28}";

        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.ColorEnable property
        /// </summary>
        public static String VCDID_ColorEnable              = "{284C0E0C-010B-45BF-8291-09D90A459B28}";

        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.WhiteBalance property
        /// </summary>
        public static String VCDID_WhiteBalance             = "{284C0E0D-010B-45BF-8291-09D90A459B28}";
        
        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.BacklightCompensation property
        /// </summary>
        public static String VCDID_BacklightCompensation    = "{284C0E0E-010B-45BF-8291-09D90A459B28}";

        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.Gain property
        /// </summary>
        public static String VCDID_Gain                     = "{284C0E0F-010B-45BF-8291-09D90A459B28}";

        /// <summary>  
        /// Guid value for the BRARERIX.DShowLib.Pan property
        /// </summary> 
        public static String VCDID_Pan                      = "{90D5702A-E43B-4366-AAEB-7A7A10B448B4}";

        /// <summary>  
        /// Guid value for the BRARERIX.DShowLib.Tilt property
        /// </summary> 
        public static String VCDID_Tilt                     = "{90D5702B-E43B-4366-AAEB-7A7A10B448B4}";

        /// <summary>  
        /// Guid value for the BRARERIX.DShowLib.Roll property
        /// </summary> 
        public static String VCDID_Roll                     = "{90D5702C-E43B-4366-AAEB-7A7A10B448B4}";

        /// <summary>  
        /// Guid value for the BRARERIX.DShowLib.Zoom property
        /// </summary> 
        public static String VCDID_Zoom                     = "{90D5702D-E43B-4366-AAEB-7A7A10B448B4}";

        /// <summary>  
        /// Guid value for the BRARERIX.DShowLib.Exposure property
        /// </summary> 
        public static String VCDID_Exposure                 = "{90D5702E-E43B-4366-AAEB-7A7A10B448B4}";

        /// <summary>  
        /// Guid value for the BRARERIX.DShowLib.Iris property
        /// </summary> 
        public static String VCDID_Iris                     = "{90D5702F-E43B-4366-AAEB-7A7A10B448B4}";

        /// <summary>  
        /// Guid value for the BRARERIX.DShowLib.Focus property
        /// </summary> 
        public static String VCDID_Focus                    = "{90D57030-E43B-4366-AAEB-7A7A10B448B4}";
        /// <summary>  
        /// Guid value for the BRARERIX.DShowLib.TriggerMode property
        /// </summary> 
        public static String VCDID_TriggerMode              = "{90D57031-E43B-4366-AAEB-7A7A10B448B4}";
        
        /// <summary>  
        /// Guid value for the BRARERIX.DShowLib.VCRCompatibilityMode property
        /// </summary> 
        public static String VCDID_VCRCompatibilityMode     = "{90D57032-E43B-4366-AAEB-7A7A10B448B4}";
        
        /// <summary>  
        /// Guid value for the BRARERIX.DShowLib.SignalDetected property
        /// </summary> 
        public static String VCDID_SignalDetected           = "{90D57033-E43B-4366-AAEB-7A7A10B448B4}";

        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.TestPattern property
        /// </summary>
        public static String VCDID_TestPattern              = "{F7EAA79E-90FA-4969-B05F-9BDAF1A4328F}";
        
        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.MultiSlope property
        /// </summary>
        public static String VCDID_MultiSlope               = "{630B1F3E-4A0A-4963-89B1-86BA8FDA2990}";
        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.SlopeValue_0 element of the BRARERIX.DShowLib.MultiSlope property
        /// </summary>
        public static String VCDElement_MultiSlope_SlopeValue0         = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3090}";
        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.ResetValue_0 element of the BRARERIX.DShowLib.MultiSlope property
        /// </summary>
        public static String VCDElement_MultiSlope_ResetValue0         = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3091}";
        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.SlopeValue_1 element of the BRARERIX.DShowLib.MultiSlope property
        /// </summary>
        public static String VCDElement_MultiSlope_SlopeValue1         = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3190}";
        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.ResetValue_1 element of the BRARERIX.DShowLib.MultiSlope property
        /// </summary>
        public static String VCDElement_MultiSlope_ResetValue1         = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3191}";
        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.SlopeValue_2 element of the BRARERIX.DShowLib.MultiSlope property
        /// </summary>
        public static String VCDElement_MultiSlope_SlopeValue2         = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3290}";
        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.ResetValue_2 element of the BRARERIX.DShowLib.MultiSlope property
        /// </summary>
        public static String VCDElement_MultiSlope_ResetValue2         = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3291}";
        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.SlopeValue_3 element of the BRARERIX.DShowLib.MultiSlope property
        /// </summary>
        public static String VCDElement_MultiSlope_SlopeValue3         = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3390}";
        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.ResetValue_3 element of the BRARERIX.DShowLib.MultiSlope property
        /// </summary>
        public static String VCDElement_MultiSlope_ResetValue3         = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3391}";
        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.SlopeValue_4 element of the BRARERIX.DShowLib.MultiSlope property
        /// </summary>
        public static String VCDElement_MultiSlope_SlopeValue4         = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3490}";
        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.ResetValue_4 element of the BRARERIX.DShowLib.MultiSlope property
        /// </summary>
        public static String VCDElement_MultiSlope_ResetValue4         = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3491}";
        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.SlopeValue_5 element of the BRARERIX.DShowLib.MultiSlope property
        /// </summary>
        public static String VCDElement_MultiSlope_SlopeValue5         = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3590}";
        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.ResetValue_5 element of the BRARERIX.DShowLib.MultiSlope property
        /// </summary>
        public static String VCDElement_MultiSlope_ResetValue5         = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3591}";
        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.SlopeValue_6 element of the BRARERIX.DShowLib.MultiSlope property
        /// </summary>
        public static String VCDElement_MultiSlope_SlopeValue6         = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3690}";
        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.ResetValue_6 element of the BRARERIX.DShowLib.MultiSlope property
        /// </summary>
        public static String VCDElement_MultiSlope_ResetValue6         = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3691}";
        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.SlopeValue_7 element of the BRARERIX.DShowLib.MultiSlope property
        /// </summary>
        public static String VCDElement_MultiSlope_SlopeValue7         = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3790}";
        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.ResetValue_7 element of the BRARERIX.DShowLib.MultiSlope property
        /// </summary>
        public static String VCDElement_MultiSlope_ResetValue7         = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3791}";

        /// <summary>
        /// Guid value for the blue element of the BRARERIX.DShowLib.WhiteBalance property
        /// </summary>
        public static String VCDElement_WhiteBalanceBlue        = "{6519038A-1AD8-4E91-9021-66D64090CC85}";

        /// <summary>
        /// Guid value for the red element of the BRARERIX.DShowLib.WhiteBalance property
        /// </summary>
        public static String VCDElement_WhiteBalanceRed         = "{6519038B-1AD8-4E91-9021-66D64090CC85}";

        /// <summary>  
        /// Guid value for the BRARERIX.DShowLib.AutoReference element
        /// </summary> 
        public static String VCDElement_AutoReference           = "{6519038C-1AD8-4E91-9021-66D64090CC85}";

        /// <summary>  
        /// Guid value for the BRARERIX.DShowLib.TriggerPolarity element
        /// </summary> 
        public static String VCDElement_TriggerPolarity         = "{6519038D-1AD8-4E91-9021-66D64090CC85}";

        /// <summary>  
        /// Guid value for the BRARERIX.DShowLib.TriggerMode element
        /// </summary> 
        public static String VCDElement_TriggerMode            = "{6519038E-1AD8-4E91-9021-66D64090CC85}";

        /// <summary>  
        /// Guid value for the BRARERIX.DShowLib.AutoMaxValue element
        /// </summary> 
        public static String VCDElement_AutoMaxValue            = "{6519038F-1AD8-4E91-9021-66D64090CC85}";

        /// <summary>  
        /// Guid value for the BRARERIX.DShowLib.AutoMaxValueAuto element
        /// </summary> 
        public static String VCDElement_AutoMaxValueAuto            = "{65190390-1AD8-4E91-9021-66D64090CC85}";

        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.ResetValue element
        /// </summary>
        public static String VCDElement_ResetValue              = "{B57D3003-0AC6-4819-A609-272A33140ACA}";

        // GPIO
        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.GPIO property
        /// </summary>
        public static String VCDID_GPIO                         = "{86D89D69-9880-4618-9BF6-DED5E8383449}";
        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.GPIOIn element
        /// </summary>
        public static String VCDElement_GPIOIn                  = "{7D006621-761D-4B88-9C5F-8B906857A500}";
        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.GPIOOut element
        /// </summary>
        public static String VCDElement_GPIOOut                 = "{7D006621-761D-4B88-9C5F-8B906857A501}";
        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.GPIOWrite element
        /// </summary>
        public static String VCDElement_GPIOWrite               = "{7D006621-761D-4B88-9C5F-8B906857A502}";
        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.GPIORead element
        /// </summary>
        public static String VCDElement_GPIORead                = "{7D006621-761D-4B88-9C5F-8B906857A503}";

        // Strobe
        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.Strobe property
        /// </summary>
        public static String VCDID_Strobe                       = "{DC320EDE-DF2E-4A90-B926-71417C71C57C}";
        
        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.StrobePolarity element of the BRARERIX.DShowLib.Strobe property
        /// </summary>
        public static String VCDElement_StrobePolarity          = "{B41DB628-0975-43F8-A9D9-7E0380580ACA}";
        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.StrobeDuration element of the BRARERIX.DShowLib.Strobe property
        /// </summary>
        public static String VCDElement_StrobeDuration          = "{B41DB628-0975-43F8-A9D9-7E0380580ACB}";
        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.StrobeDelay element of the BRARERIX.DShowLib.Strobe property
        /// </summary>
        public static String VCDElement_StrobeDelay             = "{B41DB628-0975-43F8-A9D9-7E0380580ACC}";
        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.StrobeMode element of the BRARERIX.DShowLib.Strobe property
        /// </summary>
        public static String VCDElement_StrobeMode              = "{B41DB628-0975-43F8-A9D9-7E0380580ACD}";

        // Color Enhancement
        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.ColorEnhancement property
        /// </summary>
        public static String VCDID_ColorEnhancement             = "{3A3A8F77-6440-46cc-940A-8752B02E6C29}";

        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.WhiteBalanceGreen element of the BRARERIX.DShowLib.WhiteBalance property
        /// </summary>
        public static String VCDElement_WhiteBalanceGreen       = "{8407E480-175A-498c-8171-08BD987CC1AC}";

        // Partial scan offset
        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.PartialScanOffset property
        /// </summary>
        public static String VCDID_PartialScanOffset            = "{2CED6FD6-AB4D-4C74-904C-D682E53B9CC5}";
        
        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.PartialScanOffsetX element of the BRARERIX.DShowLib.PartialScanOffset property
        /// </summary>
        public static String VCDElement_PartialScanOffsetX      = "{5E59F654-7B47-4458-B4C6-5D4F0D175FC1}";
        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.PartialScanOffsetY element of the BRARERIX.DShowLib.PartialScanOffset property
        /// </summary>
        public static String VCDElement_PartialScanOffsetY      = "{87FB6C02-98A8-46B0-B18D-6442D9775CD3}";
        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.PartialScanOffsetAutoCenter element of the BRARERIX.DShowLib.PartialScanOffset property
        /// </summary>
        public static String VCDElement_PartialScanAutoCenter      = "{36EAA683-3321-44BE-9D73-E1FD4C3FdB87}";
        /// <summary>
        /// Guid value for the BRARERIX.DShowLib.SoftwareTrigger element
        /// </summary>
        public static String VCDElement_SoftwareTrigger         = "{FDB4003C-552C-4faa-B87B-42E888D54147}";
    }
}
