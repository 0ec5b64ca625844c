#if LEGACY_V32 // v3.2 copy of VCDPropertyItems, superseded by the v3.4 class (VCDPropertyItems.cs); not compiled
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRARERIX.Imaging
{
    /// <summary>
    /// <para>
    /// Class for accessing the device's property implementation. 
    /// </para>
    /// <para>
    /// This class cannot be instantiated by user code, but
    /// can be accessed by the VCDabstarct.VCDPropertyItems property.
    /// This collection class contains one VCDPropertyElements instance for 
    /// each property item the current video capture device supports.
    /// Different devices support different properties through their
    /// implementation of the IAMVideoProcAmp interface, the IAMCameraControl interface, trough
    /// exception calls done by Microsoft or through the use of VCD property element classes, derived from VCDPropertyElement.
    /// This collection can have the following property items that contain one or more elements:
    /// BacklightCompensation, Brightness, Contrast, Exposure, Focus, Gain, Gamma, HorizontalFlip, VerticalFlip, Hue,
    /// Pan, Roll, Saturation, Sharpness, Tilt, WhiteBalance, Zoom.
    /// </para>
    /// </summary>
    public partial class VCDPropertyItems:System.Collections.ReadOnlyCollectionBase,IDisposable
    {
        #region Members

        /// <summary>
        /// Pointer to the native property item list.
        /// </summary>
        protected unsafe NativeItemList* m_ppElement;

        #endregion

        #region IDisposable Members

        private void perform_dispose(bool disposing)
        {
            perform_pure_dispose(disposing);
        }
        private unsafe void perform_pure_dispose(bool disposing)
        {
            NativeItemList* pVPI = m_ppElement;
            if (pVPI != null)
            {
                Module1.aac(pVPI);
                Module1.delete(pVPI);
            }
            m_ppElement = null;
        }
        #endregion

        #region  Public Methods

        /// <summary>
        /// Select a VCDPropertyItem by its index in the collection.
        /// </summary>
        /// <param name="index">Index in the collection.</param>
        /// <returns>VCDPropertyItem reference. The index range is
        /// between 0 ... PropertyItems.Count.</returns>
        public VCDPropertyItem get_Item(int index)
        {
            return (VCDPropertyItem)InnerList[index];
        }

        /// <summary>
        /// Get the index of the specified VCDPropertyItem object.
        /// This function implements the System.Collections.IList::GetIndexOf().
        /// </summary>
        /// <param name="value">VCDPropertyItem reference.</param>
        /// <returns>If the given item was found in the collection, the index is returned. Otherwise -1.</returns>
        public int IndexOf(VCDPropertyItem value)
        {
            return InnerList.IndexOf(value);
        }

        /// <summary>
        /// Checks whether a given item is contained in the collection.
        /// This function implements the System.Collecctions.IList::Contains().
        /// </summary>
        /// <param name="value">reference to a VCDPropertyItem.</param>
        /// <returns>Returns true, if the VCDPropertyItem object is in the collection.</returns>
        public bool Contains(VCDPropertyItem value)
        {
            return InnerList.Contains(value);
        }

        /// <summary>
        /// Supported query for VCDPropertyItem object, defined by the 
        /// object's name. <para> This can be used to test whether a VCDPropertyItem
        /// object with the given name is supported by the current video capture
        /// device.</para>
        /// <para>
        /// A valid query for a VCDPropertyItem object supported by the video capture
        /// device will return "true". Failing queries return false.
        /// </para>
        /// <para>
        /// Valid strings to supply for the query can be seen in the VCDSettings.xml file.
        /// In this file, VCDPropertyItem objects are defined between the <code>VCDID_Property</code>
        /// and <code>/VCDID_Property</code>. Same applies to the default interfaces
        /// of the items <code>VCDID_Property:VCDElement_Value:VCDInterface_Value</code>.
        /// </para>
        /// </summary>
        /// <param name="ItemID">Name of a VCDPropertyItem object.</param>
        /// <returns>True, if the query is a valid VCDPropertyItem name and is 
        /// supported by the current video capture device, otherwise false.</returns>
        [System.Runtime.CompilerServices.IndexerName("Supported")]
        public bool this[string ItemID]
        {
            get
            {
                return FindItem(ItemID) != null;
            }
        }


        /// <summary>
        /// Supported query for VCDPropertyItem object, defined by the 
        /// object's GUID. <para> This can be used to test whether a VCDPropertyItem
        /// object with the given GUID is supported by the current video capture
        /// device.</para>
        /// <para>
        /// A valid query for a VCDPropertyItem object supported by the video capture
        /// device will return "true". Failing queries return false.
        /// </para>
        /// <para>
        /// Valid GuIDs to supply for the query can be seen in the vcd_settings.xml file.
        /// </para>
        /// </summary>
        /// <param name="ItemID">GUID of a VCDPropertyItem object.</param>
        /// <returns>True, if the query is a valid VCDPropertyItem GUID and is 
        /// supported by the current video capture device, otherwise false.</returns>
        [System.Runtime.CompilerServices.IndexerName("Supported")]
        public bool this[Guid ItemID]
        {
            get
            {
                return FindItem(ItemID) != null;
            }
        }

        /// <summary>
        /// Lookup a VCDPropertyItem object by its name.
        /// </summary>
        /// <param name="ItemName">Name of the VCDPropertyItem. If the supplied
        /// name is not valid, the function will return null.</param>
        /// <returns> A VCDPropertyItem reference of the VCDPropertyItem
        /// item with the supplied name. If the supplied name is not
        /// supported by the current video capture device, null is returned.</returns>
        public VCDPropertyItem FindItem(string ItemName)
        {
            if (ItemName == null)
            {
                throw new System.ArgumentNullException("ItemName");
            }

            // First, try the CLSID and hope for the best!
            try
            {
                Guid guid_id = new Guid(ItemName);
                return FindItem(guid_id);
            }
            catch (System.FormatException)
            {
            }

            int r;
            for (r = 0; r < InnerList.Count; r++)
            {
                VCDPropertyItem vcdItem = ((VCDPropertyItem)InnerList[r]);

                if (vcdItem.Name == ItemName)
                    return vcdItem;
            }
            return null;
        }

        /// <summary>
        /// Lookup a VCDPropertyItem objecty by its GUID.
        /// </summary>
        /// <param name="ItemID">GUID of the VCDPropertyItem. The GUID can be copyed
        /// from the vcd_settings.xml file.</param>
        /// <returns> A VCDPropertyItem instance of the VCDPropertyItem.
        /// item with the supplied GUID. If the supplied GUID is not
        /// supported by the current video capture device, null is returned.</returns>        
        public VCDPropertyItem FindItem(Guid ItemID)
        {

            if (ItemID == Guid.Empty)
            {
                throw new ArgumentException("ItemID == Guid::Empty, not a valid id.", "ItemID");
            }

            int r;
            for (r = 0; r < InnerList.Count; r++)
            {
                VCDPropertyItem vcdItem = ((VCDPropertyItem)InnerList[r]);

                if (vcdItem.ItemGUID == ItemID)
                    return vcdItem;
            }
            return null;
        }

        /// <summary>
        /// Lookup a VCDPropertyElement by its name.
        /// The search for the element name is NOT case sensitive.
        /// </summary>
        /// <param name="ItemName">Name of the VCDPropertyItem.</param>
        /// <param name="ElementName">Name of an element of the item
        /// given to the function as first parameter.</param>
        /// <returns>A VCDPropertyElement instance of the VCDPropertyElement.
        /// element with the supplied name. If the supplied name is not
        /// supported by the current video capture device, null is returned.</returns>
        public VCDPropertyElement FindElement(string ItemName, string ElementName)
        {
            VCDPropertyItem item = FindItem(ItemName);
            if (item != null)
            {
                return item.FindElement(ElementName);
            }
            return null;
        }

        /// <summary>
        /// Lookup a VCDPropertyElement by its GUIDs for item and element.
        /// </summary>
        /// <param name="ItemID">GUID of the VCDPropertyItem. The GUID can be copyed
        /// from the vcd_settings.xml file.</param>
        /// <param name="ElementID">GUID of an element of the item
        /// given to the function as first parameter.</param>
        /// <returns>A VCDPropertyElement instance of the VCDPropertyElement.
        /// element with the supplied name. If the supplied name is not
        /// supported by the current video capture device, null is returned.</returns>
        public VCDPropertyElement FindElement(Guid ItemID, Guid ElementID)
        {
            VCDPropertyItem item = FindItem(ItemID);
            if (item != null)
            {
                return item.FindElement(ElementID);
            }
            return null;
        }

        /// <summary>
        /// Find a VCDPropertyElement by its GUID ItemID.
        /// </summary>
        /// <param name="ItemID">GUID of the VCDPropertyItem.</param>
        /// <returns>VCDPropertyElement if found. Else null.</returns>
        public VCDPropertyElement FindElement(Guid ItemID)
        {
            return FindElement(ItemID, Guid.Empty);
        }

        /// <summary>
        /// Lookup a VCDPropertyInterface instance by its name.
        /// </summary>
        /// <param name="ItemName">Name of the VCDPropertyItem.</param>
        /// <param name="ElementName">Name of an element of the item
        /// given to the function as first parameter.</param>
        /// <param name="InterfaceName">Name of the interface of the element
        /// given as second parameter.</param>
        /// <returns>A VCDPropertyInterface instance of the VCDPropertyInterface.
        /// interface with the supplied name. If the supplied name is not
        /// supported by the current video capture device, null is returned.</returns>
        public VCDPropertyInterface FindInterface(string ItemName, string ElementName, string InterfaceName)
        {
            VCDPropertyItem item = FindItem(ItemName);
            if (item != null)
            {
                VCDPropertyElement element = item.FindElement(ElementName);
                if (element != null)
                {
                    return element.FindInterface(InterfaceName);
                }
            }
            return null;
        }

        /// <summary>
        /// Find an interface by the item name, element name and a interface name. The interface name
        /// is optional.
        /// </summary>
        /// <param name="ItemName">Item name.</param>
        /// <param name="ElementName">Element name.</param>
        /// <returns>VCDPropertyInterface instance if sucessful, else null.</returns>
        public VCDPropertyInterface FindInterface(string ItemName, string ElementName)
        {
            VCDPropertyItem item = FindItem(ItemName);
            if (item != null)
            {
                return item.FindInterface(ElementName);
            }
            return null;
        }

        /// <summary>
        /// Lookup a VCDPropertyInterface instance by its GUID.
        /// </summary>
        /// <param name="ItemID">Item ID.</param>
        /// <param name="ElementID">Element ID.</param>
        /// <param name="InterfaceID">Interface ID.</param>
        /// <returns>VCDPropertyInterface instance if found, else null.</returns>
        public VCDPropertyInterface FindInterface(Guid ItemID, Guid ElementID, Guid InterfaceID)
        {
            VCDPropertyItem item = FindItem(ItemID);
            if (item != null)
            {
                return item.FindInterface(ElementID, InterfaceID);
            }
            return null;
        }

        /// <summary>
        /// Lookup VCDPropertyInterface by item GUID and element GUID.
        /// </summary>
        /// <param name="ItemID">Item ID.</param>
        /// <param name="ElementID">Element ID.</param>
        /// <returns>VCDPropertyInterface instance if found, else null.</returns>
        public VCDPropertyInterface FindInterface(Guid ItemID, Guid ElementID)
        {
            return FindInterface(ItemID, ElementID, Guid.Empty);
        }

        /// <summary>
        /// Lookup an interface by its item ID. The default element and the default interface is returned.
        /// </summary>
        /// <param name="ItemID">Item ID.</param>
        /// <returns>VCDPropertyInterface instance if successful, else null.</returns>
        public VCDPropertyInterface FindInterface(Guid ItemID)
        {
            return FindInterface(ItemID, Guid.Empty, Guid.Empty);
        }

        /// <summary>
        /// Search for a property interface of the specified item looked up by its Guid,
        /// the element looked up by its Guid attribute and the interface Guid Attribute.
        /// </summary>
        /// <param name="ItemID">The GUIDattribute value of the item to search in.</param>
        /// <param name="ElementID">The GUIDattribute value of the element to search for.</param>
        /// <param name="InterfaceID">The GUIDattribute value of the interface to search for.</param>
        /// <returns>VCDPropertyInterface instance if successful, else null</returns>
        public VCDPropertyInterface Find(Guid ItemID, Guid ElementID, Guid InterfaceID)
        {
            return FindInterface(ItemID, ElementID, InterfaceID);
        }

        /// <summary>
        /// Search for an element of the the specified item looked up by its Guid
        /// and the element looked up by its Guid attribute.
        /// </summary>
        /// <param name="ItemID">The GUIDattribute value of the item to search in.</param>
        /// <param name="ElementID">The GUIDattribute value of the element to search for.</param>
        /// <returns>VCDPropertyElement instance if successful, else null</returns>
        public VCDPropertyElement Find(Guid ItemID, Guid ElementID)
        {
            return FindElement(ItemID, ElementID);
        }

        /// <summary>
        /// Search for a VCDPropertyItem givven its unique Guid ID.
        /// </summary>
        /// <param name="ItemID">Unique Guid of an VCDPropertyItem lookup</param>
        /// <returns>VCDPropertyItem is successful, else null</returns>
        public VCDPropertyItem Find(Guid ItemID)
        {
            return FindItem(ItemID);
        }
        #endregion
    }
}
#endif
