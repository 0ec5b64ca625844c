using System;
using BRARERIX.Imaging.VCDHelpers;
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
            if (null == ItemId)
                throw new ArgumentNullException("ItemId");

            // new Guid throws FormatException for text that is not a GUID. The null check comes
            // first, so null gives ArgumentNullException instead.
            System.Guid g = new System.Guid(ItemId);
            return fetchCheckedRangeItf(g, props);
        }
        /// <summary>
        /// Helper function that sets the property settings of the given 'IdToResolve' and its
        /// associated property including the RangeItf.
        /// An exception is thrown, if an invalid 'IdToResolve' is specified or the RangeItf of
        /// the requested property is null.
        /// </summary>
        /// <param name="IdToResolve">Specifies the property to activate</param>
        /// <param name="props">VCDPropertyItems class veing created with all needed directshow interfaces.</param>
        public static VCDRangeProperty fetchCheckedRangeItf(System.Guid IdToResolve, VCDPropertyItems props)
        {
            if (null == props)
                throw new System.ArgumentNullException("props");

            // White balance channels, GPIO in and out, and strobe delay and duration are elements
            // of a combined property and are looked up as (property, element). Any other id is
            // taken as a property id, and its Value element is looked up.
            System.Guid EPinterface = VCDGUIDs.VCDElement_Value;

            System.Guid id;
            if (IdToResolve == VCDGUIDs.VCDElement_WhiteBalanceBlue ||
                IdToResolve == VCDGUIDs.VCDElement_WhiteBalanceRed ||
                IdToResolve == VCDGUIDs.VCDElement_WhiteBalanceGreen)
            {
                id = VCDGUIDs.VCDID_WhiteBalance;
                EPinterface = IdToResolve;
            }
            else if (IdToResolve == VCDGUIDs.VCDElement_GPIOIn ||
                IdToResolve == VCDGUIDs.VCDElement_GPIOOut)
            {
                id = VCDGUIDs.VCDID_GPIO;
                EPinterface = IdToResolve;
            }
            else if (IdToResolve == VCDGUIDs.VCDElement_StrobeDelay ||
                IdToResolve == VCDGUIDs.VCDElement_StrobeDuration)
            {
                id = VCDGUIDs.VCDID_Strobe;
                EPinterface = IdToResolve;
            }
            else
            {
                id = IdToResolve;
            }


            // Find takes (property, element, interface). The direct cast throws
            // InvalidCastException if Find returns an item of another type.
            VCDRangeProperty itf = (VCDRangeProperty)props.Find(id, EPinterface, VCDGUIDs.VCDInterface_Range);
            if (null == itf)
                throw new System.ArgumentException("VCDSimpleProperty: Range Property " + IdToResolve.ToString() + " not found.", "IdToResolve");

            return itf;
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
            if (null == ItemId)
                throw new System.ArgumentNullException("ItemId");

            System.Guid g = new System.Guid(ItemId);
            return fetchCheckedAutoItf(g, props);
        }
        /// <summary>
        /// Helper function that sets the property settings of the given 'IdToResolve' and its
        /// associated property including the SwitchItf.
        /// An exception is thrown, if an invalid 'IdToResolve' is specified or the SwitchItf of
        /// the requested property is null.
        /// </summary>
        /// <param name="IdToResolve">Specifies the property to resolve.</param>
        /// <param name="props">The property items to search.</param>
        public static VCDSwitchProperty fetchCheckedAutoItf(System.Guid IdToResolve, VCDPropertyItems props)
        {
            if (null == props)
                throw new System.ArgumentNullException("props");

            // By default the id is a property id and its Auto element is looked up.
            System.Guid id = IdToResolve;
            System.Guid EPinterface = VCDGUIDs.VCDElement_Auto;

            if (IdToResolve == VCDGUIDs.VCDElement_WhiteBalanceBlue ||
                IdToResolve == VCDGUIDs.VCDElement_WhiteBalanceRed ||
                IdToResolve == VCDGUIDs.VCDElement_WhiteBalanceGreen)
            {
                // Any white balance channel resolves to the Auto switch of the whole white balance
                // property, not a per-channel switch.
                id = VCDGUIDs.VCDID_WhiteBalance;
                EPinterface = VCDGUIDs.VCDElement_Auto;
            }
            else if (IdToResolve == VCDGUIDs.VCDElement_StrobePolarity)
            {
                id = VCDGUIDs.VCDID_Strobe;
                EPinterface = VCDGUIDs.VCDElement_StrobePolarity;
            }
            else if (IdToResolve == VCDGUIDs.VCDElement_StrobeMode)
            {
                id = VCDGUIDs.VCDID_Strobe;
                EPinterface = VCDGUIDs.VCDElement_StrobeMode;
            }
            else if (IdToResolve == VCDGUIDs.VCDID_Strobe)
            {
                // Same values as the default; the element stays Auto.
                id = VCDGUIDs.VCDID_Strobe;
                // go with auto.
            }
            else if (IdToResolve == VCDGUIDs.VCDID_PartialScanOffset || IdToResolve == VCDGUIDs.VCDElement_PartialScanAutoCenter)
            {
                // The offset property and its auto-center element both resolve to the AutoCenter
                // switch of PartialScanOffset.
                id = VCDGUIDs.VCDID_PartialScanOffset;
                EPinterface = VCDGUIDs.VCDElement_PartialScanAutoCenter;
            }

            VCDSwitchProperty itf = (VCDSwitchProperty)props.Find(id, EPinterface, VCDGUIDs.VCDInterface_Switch);
            if (null == itf)
            {
                // The Value fallback applies whenever the element is still Auto, which includes
                // white balance and VCDID_Strobe as well as unmapped ids.
                if (EPinterface == VCDGUIDs.VCDElement_Auto)
                    // We have not been found by hard coded rules, now try if we find value.
                    itf = (VCDSwitchProperty)props.Find(id, VCDGUIDs.VCDElement_Value, VCDGUIDs.VCDInterface_Switch);

                if (null == itf)
                    throw new System.ArgumentException("VCDSimpleProperty: Range Property " + IdToResolve.ToString() + " not found.", "IdToResolve");
            }

            return itf;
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
            if (null == ItemId)
                throw new System.ArgumentNullException("ItemId");

            System.Guid g = new System.Guid(ItemId);
            return fetchCheckedOnePushItf(g, props);
        }
        /// <summary>
        /// Helper function that sets the property settings of the given 'IdToResolve' and its
        /// associated property including the ButtonItf.
        /// An exception is thrown, if an invalid 'IdToResolve' is specified or the ButtonItf of
        /// the requested property is null.
        /// </summary>
        /// <param name="IdToResolve">id</param>
        /// <param name="props">The property items to search.</param>
        public static VCDButtonProperty fetchCheckedOnePushItf(System.Guid IdToResolve, VCDPropertyItems props)
        {
            if (null == props)
                throw new System.ArgumentNullException("props");

            System.Guid id;
            // White balance channels resolve to the white balance OnePush button. GPIORead and
            // GPIOWrite are buttons of the GPIO property. Any other id is looked up as a property
            // with a OnePush element.
            System.Guid EPinterface = VCDGUIDs.VCDElement_OnePush;

            if (IdToResolve == VCDGUIDs.VCDElement_WhiteBalanceBlue ||
                IdToResolve == VCDGUIDs.VCDElement_WhiteBalanceRed ||
                IdToResolve == VCDGUIDs.VCDElement_WhiteBalanceGreen)
            {
                id = VCDGUIDs.VCDID_WhiteBalance;
                EPinterface = VCDGUIDs.VCDElement_OnePush;
            }
            else if (IdToResolve == VCDGUIDs.VCDElement_GPIORead)
            {
                id = VCDGUIDs.VCDID_GPIO;
                EPinterface = VCDGUIDs.VCDElement_GPIORead;
            }
            else if (IdToResolve == VCDGUIDs.VCDElement_GPIOWrite)
            {
                id = VCDGUIDs.VCDID_GPIO;
                EPinterface = VCDGUIDs.VCDElement_GPIOWrite;
            }
            else
            {
                id = IdToResolve;
            }



            // No fallback element is tried here; a missing button throws ArgumentException.
            VCDButtonProperty itf = (VCDButtonProperty)props.Find(id, EPinterface, VCDGUIDs.VCDInterface_Button);
            if (null == itf)
                throw new System.ArgumentException("VCDSimpleProperty: Range Property " + IdToResolve.ToString() + " not found.", "IdToResolve");

            return itf;
        }

        /// <summary>
        /// Return a simple property container.
        /// </summary>
        public static VCDSimpleProperty GetSimplePropertyContainer(VCDPropertyItems props)
        {
            // A new container is created on every call; nothing is cached.
            return new VCDSimpleProperty(props);
        }

	}
}
