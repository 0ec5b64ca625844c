/*
 * Gives each of a set of device element and property identifiers two public static forms: a Guid
 * in VCDGUIDs and the same braced text as a String in VCDIDs. Both classes are partial, so these
 * fields join members declared elsewhere under the same class names. Nothing links the two forms
 * at run time, so a twin pair stays equal only when both are edited together.
 */
using System;

namespace BRARERIX.Imaging
{
    static public partial class VCDGUIDs
    {

        /// <summary>
        /// Each Guid here is parsed from its braced string once, when VCDGUIDs is first used; a
        /// malformed literal would make that type initialization throw, leaving every field of the
        /// class unusable.
        /// </summary>
        public static Guid VCDElement_TriggerDelay = new Guid("{C337CFB8-EA08-4E69-A655-586937B6AFEC}");
        public static Guid VCDElement_TriggerOperation = new Guid("{859A76B9-E289-472B-AB05-C9B3F26DCAA0}");

        public static Guid VCDElement_OnePushRunning = new Guid("{07D2DD39-3F10-4E0F-8EE5-3EED067A53C6}");
        /// <summary>
        /// Obsolete marks only the Guid forms of the CY and MG white balances; their String twins
        /// in VCDIDs carry no such mark.
        /// </summary>
        [Obsolete]
        public static Guid VCDElement_WhiteBalanceCY = new Guid("{8C3430E8-0E35-4535-8015-EB17A740D44F}");
        [Obsolete]
        public static Guid VCDElement_WhiteBalanceMG = new Guid("{7747C873-614C-4492-BC93-CC9547698854}");

        /// <summary>
        /// The five absolute region fields share every group but the first, whose values run
        /// 8CA6642E to 8CA66432 in field order; the four relative fields use unrelated values.
        /// </summary>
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

        /// <summary>
        /// These three use the VCDID_ prefix rather than VCDElement_ and are matched by the last
        /// three fields of VCDIDs.
        /// </summary>
        public static Guid VCDID_Denoise = new Guid("{C3C9944A-E6F6-4E25-A0BE-53C066AB65D8}");
        public static Guid VCDID_Highlightreduction = new Guid("{546541AD-C815-4D82-AFA9-9D59AF9F399E}");
        public static Guid VCDID_IRCutFilter = new Guid("{7608DD7D-A1F8-4BB4-8A73-8884209E9019}");
    }

    static public partial class VCDIDs
    {

        /// <summary>
        /// Strings here hold exactly the text passed to the matching VCDGUIDs constructor, braces
        /// included, so comparing one with Guid.ToString() needs the "B" format and a
        /// case-insensitive match, since the default format drops the braces and writes lowercase
        /// hex.
        /// </summary>
        public static String VCDElement_TriggerDelay = "{C337CFB8-EA08-4E69-A655-586937B6AFEC}";
        public static String VCDElement_TriggerOperation = "{859A76B9-E289-472B-AB05-C9B3F26DCAA0}";
        public static String VCDElement_OnePushRunning = "{07D2DD39-3F10-4E0F-8EE5-3EED067A53C6}";
        // all other white balances
        public static String VCDElement_WhiteBalanceCY = "{8C3430E8-0E35-4535-8015-EB17A740D44F}";
        public static String VCDElement_WhiteBalanceMG = "{7747C873-614C-4492-BC93-CC9547698854}";
        // auto roi for exposure etc
        public static String VCDElement_AutoRoiEnable = "{8CA6642E-D3E5-4ED8-95A1-B13D7131B465}";
        public static String VCDElement_AutoRoiLeft = "{8CA6642F-D3E5-4ED8-95A1-B13D7131B465}";
        public static String VCDElement_AutoRoiTop = "{8CA66430-D3E5-4ED8-95A1-B13D7131B465}";
        public static String VCDElement_AutoRoiRight = "{8CA66431-D3E5-4ED8-95A1-B13D7131B465}";
        public static String VCDElement_AutoRoiBottom = "{8CA66432-D3E5-4ED8-95A1-B13D7131B465}";
        /// <summary>
        /// The relative fields are named left, top, width and height, while the absolute ones are
        /// named right and bottom for their last two edges.
        /// </summary>
        public static String VCDElement_AutoRoiLeftRelative = "{49E806F3-7CDA-48BA-A67B-CDEDE8728C99}";
        public static String VCDElement_AutoRoiTopRelative = "{9333F45C-1AFC-42B0-80F7-6DFF083C86FD}";
        public static String VCDElement_AutoRoiWidthRelative = "{67E6E9BC-8544-4CC8-A9C3-E463BE699B1E}";
        public static String VCDElement_AutoRoiHeightRelative = "{8EC2ED61-B33A-4590-9E62-C43228953B59}";
        // white balance mode
        public static String VCDElement_WhiteBalanceMode = "{AB98F78D-18A6-4EB2-A556-C11010EC9DF7}";
        public static String VCDElement_Auto_Preset = "{E5F037C5-A466-4F80-A717-3E506053274A}";
        public static String VCDElement_Auto_TemperaturePreset = "{88143B6D-A1C5-45D6-BF7F-95F6447AB1BE}";
        /// <summary>
        /// Fields in VCDIDs appear in the same order as in VCDGUIDs, so a twin missing from either
        /// class shows up when the two lists are read side by side.
        /// </summary>
        public static String VCDElement_Temperature = "{B8D65671-94E0-4DBB-9275-0C29D4F6BA87}";
        // Denoise
        public static String VCDID_Denoise = "{C3C9944A-E6F6-4E25-A0BE-53C066AB65D8}";
        //Highlight reduction
        public static String VCDID_Highlightreduction = "{546541AD-C815-4D82-AFA9-9D59AF9F399E}";
        //IR cut filter
        public static String VCDID_IRCutFilter = "{7608DD7D-A1F8-4BB4-8A73-8884209E9019}";
    }
}
