using System;


namespace BRARERIX.Imaging
{
    static public class VCDGUIDs
    {
        public static Guid VCDInterface_Range = new Guid("{99B44940-BFE1-4083-ADA1-BE703F4B8E03}");
        public static Guid VCDInterface_Switch = new Guid("{99B44940-BFE1-4083-ADA1-BE703F4B8E04}");
        public static Guid VCDInterface_Button = new Guid("{99B44940-BFE1-4083-ADA1-BE703F4B8E05}");
        public static Guid VCDInterface_MapStrings = new Guid("{99B44940-BFE1-4083-ADA1-BE703F4B8E06}");
        public static Guid VCDInterface_AbsoluteValue = new Guid("{99B44940-BFE1-4083-ADA1-BE703F4B8E08}");

        public static Guid VCDElement_Value = new Guid("{B57D3000-0AC6-4819-A609-272A33140ACA}");
        public static Guid VCDElement_Auto = new Guid("{B57D3001-0AC6-4819-A609-272A33140ACA}");
        public static Guid VCDElement_OnePush = new Guid("{B57D3002-0AC6-4819-A609-272A33140ACA}");

        public static Guid VCDID_Brightness = new Guid("{284C0E06-010B-45BF-8291-09D90A459B28}");
        public static Guid VCDID_Contrast = new Guid("{284C0E07-010B-45BF-8291-09D90A459B28}");
        public static Guid VCDID_Hue = new Guid("{284C0E08-010B-45BF-8291-09D90A459B28}");
        public static Guid VCDID_Saturation = new Guid("{284C0E09-010B-45BF-8291-09D90A459B28}");
        public static Guid VCDID_Sharpness = new Guid("{284C0E0A-010B-45BF-8291-09D90A459B28}");
        public static Guid VCDID_Gamma = new Guid("{284C0E0B-010B-45BF-8291-09D90A459B28}");
        public static Guid VCDID_ColorEnable = new Guid("{284C0E0C-010B-45BF-8291-09D90A459B28}");
        public static Guid VCDID_WhiteBalance = new Guid("{284C0E0D-010B-45BF-8291-09D90A459B28}");
        public static Guid VCDID_BacklightCompensation = new Guid("{284C0E0E-010B-45BF-8291-09D90A459B28}");
        public static Guid VCDID_Gain = new Guid("{284C0E0F-010B-45BF-8291-09D90A459B28}");
        public static Guid VCDID_Pan = new Guid("{90D5702A-E43B-4366-AAEB-7A7A10B448B4}");
        public static Guid VCDID_Tilt = new Guid("{90D5702B-E43B-4366-AAEB-7A7A10B448B4}");
        public static Guid VCDID_Roll = new Guid("{90D5702C-E43B-4366-AAEB-7A7A10B448B4}");
        public static Guid VCDID_Zoom = new Guid("{90D5702D-E43B-4366-AAEB-7A7A10B448B4}");
        public static Guid VCDID_Exposure = new Guid("{90D5702E-E43B-4366-AAEB-7A7A10B448B4}");
        public static Guid VCDID_Iris = new Guid("{90D5702F-E43B-4366-AAEB-7A7A10B448B4}");
        public static Guid VCDID_Focus = new Guid("{90D57030-E43B-4366-AAEB-7A7A10B448B4}");
        public static Guid VCDID_TriggerMode = new Guid("{90D57031-E43B-4366-AAEB-7A7A10B448B4}");
        public static Guid VCDID_VCRCompatibilityMode = new Guid("{90D57032-E43B-4366-AAEB-7A7A10B448B4}");
        public static Guid VCDID_SignalDetected = new Guid("{90D57033-E43B-4366-AAEB-7A7A10B448B4}");
        public static Guid VCDID_TestPattern = new Guid("{F7EAA79E-90FA-4969-B05F-9BDAF1A4328F}");
        public static Guid VCDID_MultiSlope = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA2990}");
        public static Guid VCDElement_MultiSlope_SlopeValue0 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3090}");
        public static Guid VCDElement_MultiSlope_ResetValue0 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3091}");
        public static Guid VCDElement_MultiSlope_SlopeValue1 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3190}");
        public static Guid VCDElement_MultiSlope_ResetValue1 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3191}");
        public static Guid VCDElement_MultiSlope_SlopeValue2 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3290}");
        public static Guid VCDElement_MultiSlope_ResetValue2 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3291}");
        public static Guid VCDElement_MultiSlope_SlopeValue3 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3390}");
        public static Guid VCDElement_MultiSlope_ResetValue3 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3391}");
        public static Guid VCDElement_MultiSlope_SlopeValue4 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3490}");
        public static Guid VCDElement_MultiSlope_ResetValue4 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3491}");
        public static Guid VCDElement_MultiSlope_SlopeValue5 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3590}");
        public static Guid VCDElement_MultiSlope_ResetValue5 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3591}");
        public static Guid VCDElement_MultiSlope_SlopeValue6 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3690}");
        public static Guid VCDElement_MultiSlope_ResetValue6 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3691}");
        public static Guid VCDElement_MultiSlope_SlopeValue7 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3790}");
        public static Guid VCDElement_MultiSlope_ResetValue7 = new Guid("{630B1F3E-4A0A-4963-89B1-86BA8FDA3791}");
        public static Guid VCDElement_WhiteBalanceBlue = new Guid("{6519038A-1AD8-4E91-9021-66D64090CC85}");
        public static Guid VCDElement_WhiteBalanceRed = new Guid("{6519038B-1AD8-4E91-9021-66D64090CC85}");
        public static Guid VCDElement_AutoReference = new Guid("{6519038C-1AD8-4E91-9021-66D64090CC85}");
        public static Guid VCDElement_TriggerPolarity = new Guid("{6519038D-1AD8-4E91-9021-66D64090CC85}");
        public static Guid VCDElement_TriggerMode = new Guid("{6519038E-1AD8-4E91-9021-66D64090CC85}");
        public static Guid VCDElement_AutoMaxValue = new Guid("{6519038F-1AD8-4E91-9021-66D64090CC85}");
        public static Guid VCDElement_AutoMaxValueAuto = new Guid("{65190390-1AD8-4E91-9021-66D64090CC85}");
        public static Guid VCDElement_ResetValue = new Guid("{B57D3003-0AC6-4819-A609-272A33140ACA}");

        public static Guid VCDID_GPIO = new Guid("{86D89D69-9880-4618-9BF6-DED5E8383449}"); 
        public static Guid VCDElement_GPIOIn = new Guid("{7D006621-761D-4B88-9C5F-8B906857A500}"); 
        public static Guid VCDElement_GPIOOut = new Guid("{7D006621-761D-4B88-9C5F-8B906857A501}"); 
        public static Guid VCDElement_GPIOWrite = new Guid("{7D006621-761D-4B88-9C5F-8B906857A502}");
        public static Guid VCDElement_GPIORead = new Guid("{7D006621-761D-4B88-9C5F-8B906857A503}");

        public static Guid VCDID_Strobe = new Guid("{DC320EDE-DF2E-4A90-B926-71417C71C57C}"); 
        public static Guid VCDElement_StrobePolarity = new Guid("{B41DB628-0975-43F8-A9D9-7E0380580ACA}"); 
        public static Guid VCDElement_StrobeDuration = new Guid("{B41DB628-0975-43F8-A9D9-7E0380580ACB}"); 
        public static Guid VCDElement_StrobeDelay = new Guid("{B41DB628-0975-43F8-A9D9-7E0380580ACC}"); 
        public static Guid VCDElement_StrobeMode = new Guid("{B41DB628-0975-43F8-A9D9-7E0380580ACD}");

        public static Guid VCDID_ColorEnhancement = new Guid("{3A3A8F77-6440-46cc-940A-8752B02E6C29}");
        public static Guid VCDElement_WhiteBalanceGreen = new Guid("{8407E480-175A-498c-8171-08BD987CC1AC}"); 

        public static Guid VCDID_PartialScanOffset = new Guid("{2CED6FD6-AB4D-4C74-904C-D682E53B9CC5}"); 
        public static Guid VCDElement_PartialScanOffsetX = new Guid("{5E59F654-7B47-4458-B4C6-5D4F0D175FC1}");
        public static Guid VCDElement_PartialScanOffsetY = new Guid("{87FB6C02-98A8-46B0-B18D-6442D9775CD3}");
        public static Guid VCDElement_PartialScanAutoCenter = new Guid("{36EAA683-3321-44BE-9D73-E1FD4C3FdB87}");

        public static Guid VCDElement_SoftwareTrigger = new Guid("{FDB4003C-552C-4faa-B87B-42E888D54147}");
        public static Guid VCDElement_TriggerDelay = new Guid("{C337CFB8-EA08-4E69-A655-586937B6AFEC}");
        public static Guid VCDElement_TriggerOperation = new Guid("{859A76B9-E289-472B-AB05-C9B3F26DCAA0}");

        public static Guid VCDElement_OnePushRunning = new Guid("{07D2DD39-3F10-4E0F-8EE5-3EED067A53C6}");
        public static Guid VCDElement_WhiteBalanceCY = new Guid("{8C3430E8-0E35-4535-8015-EB17A740D44F}");
        public static Guid VCDElement_WhiteBalanceMG = new Guid("{7747C873-614C-4492-BC93-CC9547698854}");

        public static Guid VCDElement_AutoRoiEnable = new Guid("{8CA6642E-D3E5-4ED8-95A1-B13D7131B465}");
        public static Guid VCDElement_AutoRoiLeft = new Guid("{8CA6642F-D3E5-4ED8-95A1-B13D7131B465}");
        public static Guid VCDElement_AutoRoiTop = new Guid("{8CA66430-D3E5-4ED8-95A1-B13D7131B465}");
        public static Guid VCDElement_AutoRoiRight = new Guid("{8CA66431-D3E5-4ED8-95A1-B13D7131B465}");
        public static Guid VCDElement_AutoRoiBottom = new Guid("{8CA66432-D3E5-4ED8-95A1-B13D7131B465}");
        public static Guid VCDElement_AutoRoiLeftRelative = new Guid("{49E806F3-7CDA-48BA-A67B-CDEDE8728C99}");
        public static Guid VCDElement_AutoRoiTopRelative = new Guid("{9333F45C-1AFC-42B0-80F7-6DFF083C86FD}");
        public static Guid VCDElement_AutoRoiWidthRelative = new Guid("{67E6E9BC-8544-4CC8-A9C3-E463BE699B1E}");
        public static Guid VCDElement_AutoRoiHeightRelative = new Guid("{8EC2ED61-B33A-4590-9E62-C43228953B59}");

        public static Guid VCDElement_WhiteBalanceMode = new Guid("{AB98F78D-18A6-4EB2-A556-C11010EC9DF7}");
        public static Guid VCDElement_Auto_Preset = new Guid("{E5F037C5-A466-4F80-A717-3E506053274A}");

        public static Guid VCDElement_Auto_TemperaturePreset = new Guid("{88143B6D-A1C5-45D6-BF7F-95F6447AB1BE}");
        public static Guid VCDElement_Temperature = new Guid("{B8D65671-94E0-4DBB-9275-0C29D4F6BA87}");

        public static Guid VCDID_Denoise = new Guid("{C3C9944A-E6F6-4E25-A0BE-53C066AB65D8}");
        public static Guid VCDID_Highlightreduction = new Guid("{546541AD-C815-4D82-AFA9-9D59AF9F399E}");
        public static Guid VCDID_IRCutFilter = new Guid("{7608DD7D-A1F8-4BB4-8A73-8884209E9019}");
    }

    static public class VCDIDs
    {
        public static String VCDInterface_Range = "{99B44940-BFE1-4083-ADA1-BE703F4B8E03}";
        public static String VCDInterface_Switch = "{99B44940-BFE1-4083-ADA1-BE703F4B8E04}";
        public static String VCDInterface_Button = "{99B44940-BFE1-4083-ADA1-BE703F4B8E05}";
        public static String VCDInterface_MapStrings = "{99B44940-BFE1-4083-ADA1-BE703F4B8E06}";
        public static String VCDInterface_AbsoluteValue = "{99B44940-BFE1-4083-ADA1-BE703F4B8E08}";


        public static String VCDElement_Value = "{B57D3000-0AC6-4819-A609-272A33140ACA}";
        public static String VCDElement_Auto = "{B57D3001-0AC6-4819-A609-272A33140ACA}";
        public static String VCDElement_OnePush = "{B57D3002-0AC6-4819-A609-272A33140ACA}";

        public static String VCDID_Brightness = "{284C0E06-010B-45BF-8291-09D90A459B28}";
        public static String VCDID_Contrast = "{284C0E07-010B-45BF-8291-09D90A459B28}";
        public static String VCDID_Hue = "{284C0E08-010B-45BF-8291-09D90A459B28}";
        public static String VCDID_Saturation = "{284C0E09-010B-45BF-8291-09D90A459B28}";
        public static String VCDID_Sharpness = "{284C0E0A-010B-45BF-8291-09D90A459B28}";
        public static String VCDID_Gamma = "{284C0E0B-010B-45BF-8291-09D90A459B28}";
        public static String VCDID_ColorEnable = "{284C0E0C-010B-45BF-8291-09D90A459B28}";
        public static String VCDID_WhiteBalance = "{284C0E0D-010B-45BF-8291-09D90A459B28}";
        public static String VCDID_BacklightCompensation = "{284C0E0E-010B-45BF-8291-09D90A459B28}";
        public static String VCDID_Gain = "{284C0E0F-010B-45BF-8291-09D90A459B28}";
        public static String VCDID_Pan = "{90D5702A-E43B-4366-AAEB-7A7A10B448B4}";
        public static String VCDID_Tilt = "{90D5702B-E43B-4366-AAEB-7A7A10B448B4}";
        public static String VCDID_Roll = "{90D5702C-E43B-4366-AAEB-7A7A10B448B4}";
        public static String VCDID_Zoom = "{90D5702D-E43B-4366-AAEB-7A7A10B448B4}";
        public static String VCDID_Exposure = "{90D5702E-E43B-4366-AAEB-7A7A10B448B4}";
        public static String VCDID_Iris = "{90D5702F-E43B-4366-AAEB-7A7A10B448B4}";
        public static String VCDID_Focus = "{90D57030-E43B-4366-AAEB-7A7A10B448B4}";
        public static String VCDID_TriggerMode = "{90D57031-E43B-4366-AAEB-7A7A10B448B4}";
        public static String VCDID_VCRCompatibilityMode = "{90D57032-E43B-4366-AAEB-7A7A10B448B4}";
        public static String VCDID_SignalDetected = "{90D57033-E43B-4366-AAEB-7A7A10B448B4}";
        public static String VCDID_TestPattern = "{F7EAA79E-90FA-4969-B05F-9BDAF1A4328F}";
        public static String VCDID_MultiSlope = "{630B1F3E-4A0A-4963-89B1-86BA8FDA2990}";
        public static String VCDElement_MultiSlope_SlopeValue0 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3090}";
        public static String VCDElement_MultiSlope_ResetValue0 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3091}";
        public static String VCDElement_MultiSlope_SlopeValue1 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3190}";
        public static String VCDElement_MultiSlope_ResetValue1 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3191}";
        public static String VCDElement_MultiSlope_SlopeValue2 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3290}";
        public static String VCDElement_MultiSlope_ResetValue2 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3291}";
        public static String VCDElement_MultiSlope_SlopeValue3 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3390}";
        public static String VCDElement_MultiSlope_ResetValue3 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3391}";
        public static String VCDElement_MultiSlope_SlopeValue4 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3490}";
        public static String VCDElement_MultiSlope_ResetValue4 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3491}";
        public static String VCDElement_MultiSlope_SlopeValue5 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3590}";
        public static String VCDElement_MultiSlope_ResetValue5 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3591}";
        public static String VCDElement_MultiSlope_SlopeValue6 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3690}";
        public static String VCDElement_MultiSlope_ResetValue6 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3691}";
        public static String VCDElement_MultiSlope_SlopeValue7 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3790}";
        public static String VCDElement_MultiSlope_ResetValue7 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3791}";
        public static String VCDElement_WhiteBalanceBlue = "{6519038A-1AD8-4E91-9021-66D64090CC85}";
        public static String VCDElement_WhiteBalanceRed = "{6519038B-1AD8-4E91-9021-66D64090CC85}";
        public static String VCDElement_AutoReference = "{6519038C-1AD8-4E91-9021-66D64090CC85}";
        public static String VCDElement_TriggerPolarity = "{6519038D-1AD8-4E91-9021-66D64090CC85}";
        public static String VCDElement_TriggerMode = "{6519038E-1AD8-4E91-9021-66D64090CC85}";
        public static String VCDElement_AutoMaxValue = "{6519038F-1AD8-4E91-9021-66D64090CC85}";
        public static String VCDElement_AutoMaxValueAuto = "{65190390-1AD8-4E91-9021-66D64090CC85}";
        public static String VCDElement_ResetValue = "{B57D3003-0AC6-4819-A609-272A33140ACA}";
        public static String VCDID_GPIO = "{86D89D69-9880-4618-9BF6-DED5E8383449}";
        public static String VCDElement_GPIOIn = "{7D006621-761D-4B88-9C5F-8B906857A500}";
        public static String VCDElement_GPIOOut = "{7D006621-761D-4B88-9C5F-8B906857A501}";
        public static String VCDElement_GPIOWrite = "{7D006621-761D-4B88-9C5F-8B906857A502}";
        public static String VCDElement_GPIORead = "{7D006621-761D-4B88-9C5F-8B906857A503}";
        public static String VCDID_Strobe = "{DC320EDE-DF2E-4A90-B926-71417C71C57C}";
        public static String VCDElement_StrobePolarity = "{B41DB628-0975-43F8-A9D9-7E0380580ACA}";
        public static String VCDElement_StrobeDuration = "{B41DB628-0975-43F8-A9D9-7E0380580ACB}";
        public static String VCDElement_StrobeDelay = "{B41DB628-0975-43F8-A9D9-7E0380580ACC}";
        public static String VCDElement_StrobeMode = "{B41DB628-0975-43F8-A9D9-7E0380580ACD}";
        public static String VCDID_ColorEnhancement = "{3A3A8F77-6440-46cc-940A-8752B02E6C29}";
        public static String VCDElement_WhiteBalanceGreen = "{8407E480-175A-498c-8171-08BD987CC1AC}";
        public static String VCDID_PartialScanOffset = "{2CED6FD6-AB4D-4C74-904C-D682E53B9CC5}";
        public static String VCDElement_PartialScanOffsetX = "{5E59F654-7B47-4458-B4C6-5D4F0D175FC1}";
        public static String VCDElement_PartialScanOffsetY = "{87FB6C02-98A8-46B0-B18D-6442D9775CD3}";
        public static String VCDElement_PartialScanAutoCenter = "{36EAA683-3321-44BE-9D73-E1FD4C3FdB87}";
        public static String VCDElement_SoftwareTrigger = "{FDB4003C-552C-4faa-B87B-42E888D54147}";
        public static String VCDElement_TriggerDelay = "{C337CFB8-EA08-4E69-A655-586937B6AFEC}";
        public static String VCDElement_TriggerOperation = "{859A76B9-E289-472B-AB05-C9B3F26DCAA0}";
        public static String VCDElement_OnePushRunning = "{07D2DD39-3F10-4E0F-8EE5-3EED067A53C6}";
        public static String VCDElement_WhiteBalanceCY = "{8C3430E8-0E35-4535-8015-EB17A740D44F}";
        public static String VCDElement_WhiteBalanceMG = "{7747C873-614C-4492-BC93-CC9547698854}";
        public static String VCDElement_AutoRoiEnable = "{8CA6642E-D3E5-4ED8-95A1-B13D7131B465}";
        public static String VCDElement_AutoRoiLeft = "{8CA6642F-D3E5-4ED8-95A1-B13D7131B465}";
        public static String VCDElement_AutoRoiTop = "{8CA66430-D3E5-4ED8-95A1-B13D7131B465}";
        public static String VCDElement_AutoRoiRight = "{8CA66431-D3E5-4ED8-95A1-B13D7131B465}";
        public static String VCDElement_AutoRoiBottom = "{8CA66432-D3E5-4ED8-95A1-B13D7131B465}";
        public static String VCDElement_AutoRoiLeftRelative = "{49E806F3-7CDA-48BA-A67B-CDEDE8728C99}";
        public static String VCDElement_AutoRoiTopRelative = "{9333F45C-1AFC-42B0-80F7-6DFF083C86FD}";
        public static String VCDElement_AutoRoiWidthRelative = "{67E6E9BC-8544-4CC8-A9C3-E463BE699B1E}";
        public static String VCDElement_AutoRoiHeightRelative = "{8EC2ED61-B33A-4590-9E62-C43228953B59}";
        public static String VCDElement_WhiteBalanceMode = "{AB98F78D-18A6-4EB2-A556-C11010EC9DF7}";
        public static String VCDElement_Auto_Preset = "{E5F037C5-A466-4F80-A717-3E506053274A}";
        public static String VCDElement_Auto_TemperaturePreset = "{88143B6D-A1C5-45D6-BF7F-95F6447AB1BE}";
        public static String VCDElement_Temperature = "{B8D65671-94E0-4DBB-9275-0C29D4F6BA87}";
        public static String VCDID_Denoise = "{C3C9944A-E6F6-4E25-A0BE-53C066AB65D8}";
        public static String VCDID_Highlightreduction = "{546541AD-C815-4D82-AFA9-9D59AF9F399E}";
        public static String VCDID_IRCutFilter = "{7608DD7D-A1F8-4BB4-8A73-8884209E9019}";
    }
}
