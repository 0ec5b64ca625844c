#if LEGACY_V32 // v3.2 copy of VCDSimpleModule, superseded by the v3.4 class (VCDSimpleModule.cs); not compiled
using System;

namespace BRARERIX.Imaging.VCDHelpers
{
    /// <summary>
    /// Provides simple access 
    /// </summary>
    public class VCDSimpleModule
    {

        /// <summary>
        /// Helper function that sets the property settings of the given 'IdToResolve' and its
        /// associated property including the RangeItf.
        /// An exception is thrown, if an invalid 'IdToResolve' is specified or the RangeItf of
        /// the requested property is null.
        /// </summary>
        /// <param name="ItemId">Specifies the property to activate</param>
        /// <param name="props">VCDPropertyItems class veing created with all needed directshow interfaces.</param>
        public static VCDRangeProperty fetchCheckedRangeItf(string ItemId, VCDPropertyItems props)
        {
            if (ItemId == null) 
            { 
                throw new ArgumentNullException("ItemId"); 
            }
            Guid IdToResolve = new Guid(ItemId);
            return fetchCheckedRangeItf(IdToResolve, props);
        }

        /// <summary>
        /// Helper function that sets the property settings of the given 'IdToResolve' and its
        /// associated property including the RangeItf.
        /// An exception is thrown, if an invalid 'IdToResolve' is specified or the RangeItf of
        /// the requested property is null.
        /// </summary>
        /// <param name="IdToResolve">Specifies the property to activate</param>
        /// <param name="props">VCDPropertyItems class veing created with all needed directshow interfaces.</param>
        public static VCDRangeProperty fetchCheckedRangeItf(Guid IdToResolve, VCDPropertyItems props)
        {
            if (props == null) 
            { 
                throw new ArgumentNullException("props"); 
            }
            Guid PropGuid = System.Guid.Empty;
	        Guid ElemGuid = VCDGUIDs.VCDElement_Value;

	        // WhiteBalance handling
	        if (IdToResolve == VCDGUIDs.VCDElement_WhiteBalanceBlue ||
		        IdToResolve == VCDGUIDs.VCDElement_WhiteBalanceRed)
	        {
		        PropGuid = VCDGUIDs.VCDID_WhiteBalance;
		        ElemGuid = IdToResolve;
	        }
	        else if (IdToResolve == VCDGUIDs.VCDElement_GPIOIn ||
		        IdToResolve == VCDGUIDs.VCDElement_GPIOOut)
	        {
		        PropGuid = VCDGUIDs.VCDID_GPIO;
		        ElemGuid = IdToResolve;
	        }
	        else if (IdToResolve == VCDGUIDs.VCDElement_StrobeDelay ||
		        IdToResolve == VCDGUIDs.VCDElement_StrobeDuration)
	        {
		        PropGuid = VCDGUIDs.VCDID_Strobe;
		        ElemGuid = IdToResolve;
	        }
            else
            {
                PropGuid = IdToResolve;
                ElemGuid = VCDGUIDs.VCDElement_Value;
            }

	        VCDRangeProperty vcdrp  = (VCDRangeProperty)props.Find(PropGuid, ElemGuid, VCDGUIDs.VCDInterface_Range);
	        if (vcdrp == null)
	        {
                throw new ArgumentException("VCDSimpleProperty: Range Property " + IdToResolve.ToString() + " not found.", "IdToResolve");
	        }
	        return vcdrp;
        }

        /// <summary>
        /// Helper function that sets the property settings of the given 'IdToResolve' and its
        /// associated property including the SwitchItf.
        /// An exception is thrown, if an invalid 'IdToResolve' is specified or the SwitchItf of
        /// the requested property is null.
        /// </summary>
        /// <param name="ItemId">Specifies the property to resolve.</param>
        /// <param name="props">The property items to search.</param>
        public static VCDSwitchProperty fetchCheckedAutoItf(string ItemId, VCDPropertyItems props)
        {
            if (ItemId == null) 
            { 
                throw new ArgumentNullException("ItemId"); 
            }

            Guid IdToResolve = new Guid(ItemId);
            return fetchCheckedAutoItf(IdToResolve, props);
        }

        /// <summary>
        /// Helper function that sets the property settings of the given 'IdToResolve' and its
        /// associated property including the SwitchItf.
        /// An exception is thrown, if an invalid 'IdToResolve' is specified or the SwitchItf of
        /// the requested property is null.
        /// </summary>
        /// <param name="IdToResolve">Specifies the property to resolve.</param>
        /// <param name="props">The property items to search.</param>
        public static VCDSwitchProperty fetchCheckedAutoItf(Guid IdToResolve, VCDPropertyItems props)
        {
            if (props == null) 
            { 
                throw new ArgumentNullException("props"); 
            }
            Guid PropGuid = IdToResolve;
	        Guid ElemGuid = VCDGUIDs.VCDElement_Auto;

	        // WhiteBalance handling
	        if (IdToResolve == VCDGUIDs.VCDElement_WhiteBalanceBlue ||
		        IdToResolve == VCDGUIDs.VCDElement_WhiteBalanceRed)
	        {
		        PropGuid = VCDGUIDs.VCDID_WhiteBalance;
		        ElemGuid = VCDGUIDs.VCDElement_Auto;
	        }
	        else if (IdToResolve == VCDGUIDs.VCDElement_StrobePolarity)
	        {
		        PropGuid = VCDGUIDs.VCDID_Strobe;
		        ElemGuid = VCDGUIDs.VCDElement_StrobePolarity;
	        }
	        else if (IdToResolve == VCDGUIDs.VCDElement_StrobeMode)
	        {
		        PropGuid = VCDGUIDs.VCDID_Strobe;
		        ElemGuid = VCDGUIDs.VCDElement_StrobeMode;
	        }
	        else if (IdToResolve == VCDGUIDs.VCDID_Strobe)
	        {
		        PropGuid = VCDGUIDs.VCDID_Strobe;
	        }

            VCDSwitchProperty vcdsp = (VCDSwitchProperty)props.Find(PropGuid, ElemGuid, VCDGUIDs.VCDInterface_Switch);
	        if (vcdsp == null)
	        {
		        throw new ArgumentException("VCDSimpleProperty: Range Property " + IdToResolve.ToString() + " not found.", "IdToResolve");
	        }

	        return vcdsp;
        }

        /// <summary>
        /// Helper function that sets the property settings of the given 'IdToResolve' and its
        /// associated property including the ButtonItf.
        /// An exception is thrown, if an invalid 'IdToResolve' is specified or the ButtonItf of
        /// the requested property is null.
        /// </summary>
        /// <param name="ItemId">id</param>
        /// <param name="props">The property items to search.</param>
        public static VCDButtonProperty fetchCheckedOnePushItf(string ItemId, VCDPropertyItems props)
        {
            if (ItemId == null)
            {
                throw new ArgumentNullException("ItemId");
            }

            Guid IdToResolve = new Guid(ItemId);
            return fetchCheckedOnePushItf(IdToResolve, props);
        }

        /// <summary>
        /// Helper function that sets the property settings of the given 'IdToResolve' and its
        /// associated property including the ButtonItf.
        /// An exception is thrown, if an invalid 'IdToResolve' is specified or the ButtonItf of
        /// the requested property is null.
        /// </summary>
        /// <param name="IdToResolve">id</param>
        /// <param name="props">The property items to search.</param>
        public static VCDButtonProperty fetchCheckedOnePushItf(Guid IdToResolve, VCDPropertyItems props)
        {
            if (props == null) 
            { 
                throw new ArgumentNullException("props"); 
            }
            Guid PropGuid = IdToResolve;
	        Guid ElemGuid = VCDGUIDs.VCDElement_OnePush;
            // WhiteBalance handling
	        if (IdToResolve == VCDGUIDs.VCDElement_WhiteBalanceBlue ||
		        IdToResolve == VCDGUIDs.VCDElement_WhiteBalanceRed)
	        {
		        PropGuid = VCDGUIDs.VCDID_WhiteBalance;
		        ElemGuid = VCDGUIDs.VCDElement_OnePush;
	        }
	        else if (IdToResolve == VCDGUIDs.VCDElement_GPIORead)
	        {
		        PropGuid = VCDGUIDs.VCDID_GPIO;
		        ElemGuid = VCDGUIDs.VCDElement_GPIORead;
	        }
	        else if (IdToResolve == VCDGUIDs.VCDElement_GPIOWrite)
	        {
		        PropGuid = VCDGUIDs.VCDID_GPIO;
		        ElemGuid = VCDGUIDs.VCDElement_GPIOWrite;
	        }

	        VCDButtonProperty vcdbp =(VCDButtonProperty)props.Find(PropGuid, ElemGuid, VCDGUIDs.VCDInterface_Button);
	        if (vcdbp == null)
	        {
		        throw  new ArgumentException("VCDSimpleProperty: Range Property " + IdToResolve.ToString() + " not found.", "IdToResolve");
	        }
	        return vcdbp;
        }

        /// <summary>
        /// Creates a simple property container for the given property items.
        /// </summary>
        /// <param name="props">The property items to wrap.</param>
        /// <returns>The new simple property container.</returns>
        public static VCDSimpleProperty GetSimplePropertyContainer(VCDPropertyItems props)
        {
            return new VCDSimpleProperty(props);
        }
    }
}
#endif
