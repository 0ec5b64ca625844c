using System;

namespace BRARERIX.Imaging
{
    public static partial class VCDGUIDs
    {
        // Sets the GUIDs declared in Standard.cs from their VCDIDs strings.
        // The other fields declared there without a value stay Guid.Empty.
        static VCDGUIDs()
        {
            // Each VCDIDs string is parsed exactly once here. A malformed string throws
            // FormatException, which surfaces as TypeInitializationException on first use of
            // VCDGUIDs.
            VCDElement_AutoMinValue = new Guid(VCDIDs.VCDElement_AutoMinValue);
            VCDID_FlipHorizontal = new Guid(VCDIDs.VCDID_FlipHorizontal);
            VCDID_FlipVertical = new Guid(VCDIDs.VCDID_FlipVertical);
            VCDElement_TriggerMaskTime = new Guid(VCDIDs.VCDElement_TriggerMaskTime);
            VCDElement_TriggerDebounceTime = new Guid(VCDIDs.VCDElement_TriggerDebounceTime);
            VCDElement_TriggerNoiseSuppressionTime = new Guid(VCDIDs.VCDElement_TriggerNoiseSuppressionTime);
        }
    }
}
