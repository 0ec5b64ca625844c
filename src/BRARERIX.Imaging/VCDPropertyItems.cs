namespace BRARERIX.Imaging {
	using System;
	using System.Collections.Generic;
	using System.Runtime;
	using System.Runtime.CompilerServices;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;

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
	public unsafe partial class VCDPropertyItems : System.Collections.ReadOnlyCollectionBase, IDisposable {
		/// <summary>
		/// Pointer to the native property item list.
		/// </summary>
		protected unsafe NativeItemsHandle* m_ppElement = null;
		/// <summary>
		/// Implementation of the IDisposable interface. This function clears up
		/// everything that is up to the developer to clear up manually.
		/// </summary>
		/// <param name="disposing">True if called by user code,
		/// false if called by the garbage collector.</param>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
			// Both branches end in This_free, so the native list is released whether user code or
			// the garbage collector calls this.
			if (disposing) {
				// Free any other managed objects here.
				this.This_dtor();
			} else {
				// Free any unmanaged objects here.
				this.This_free();
			}
		}
		private unsafe void This_free() {
			NativeItemsHandle* native = this.m_ppElement;
			if (native != null) {
				// The items are destroyed before the handle's memory is deleted. Reversing the two
				// calls would hand freed memory to DestroyPropertyItems.
				Module1.DestroyPropertyItems(native);
				Module1.delete(native);
			}
			// Clearing the pointer makes a second Dispose skip the native calls, and CategoryMap
			// returns null from then on.
			this.m_ppElement = null;
		}

		private void This_dtor() {
			this.This_free();
		}
		/// <summary>
		/// Select a VCDPropertyItem by its index in the collection.
		/// </summary>
		/// <param name="index">Index in the collection.</param>
		/// <returns>VCDPropertyItem reference. The index range is
		/// between 0 ... PropertyItems.Count.</returns>
		public VCDPropertyItem get_Item(int index) {
			// Valid indexes are 0 to Count - 1. Any other index throws ArgumentOutOfRangeException
			// from the inner list.
			return (VCDPropertyItem) this.InnerList[index];
		}
		/// <summary>
		/// Get the index of the specified VCDPropertyItem object.
		/// This function implements the System.Collections.IList::GetIndexOf().
		/// </summary>
		/// <param name="value">VCDPropertyItem reference.</param>
		/// <returns>If the given item was found in the collection, the index is returned. Otherwise -1.</returns>
		public int IndexOf(VCDPropertyItem value) {
			// The inner list matches items with their Equals method and returns the first match.
			return this.InnerList.IndexOf(value);
		}
		/// <summary>
		/// Checks whether a given item is contained in the collection.
		/// This function implements the System.Collecctions.IList::Contains().
		/// </summary>
		/// <param name="value">reference to a VCDPropertyItem.</param>
		/// <returns>Returns true, if the VCDPropertyItem object is in the collection.</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool Contains(VCDPropertyItem value) {
			return this.InnerList.Contains(value);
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
		[IndexerName("Supported")]
		public bool this[string ItemID] {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				// A null name throws ArgumentNullException from FindItem instead of returning
				// false. A name that parses as a GUID is tested by GUID only.
				return (this.FindItem(ItemID) != null);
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
		[IndexerName("Supported")]
		public bool this[System.Guid ItemID] {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				// Guid.Empty throws ArgumentException from FindItem instead of returning false.
				return (this.FindItem(ItemID) != null);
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
		public VCDPropertyItem FindItem(string ItemName) {
			// This check must come before the GUID parse, so that null raises
			// ArgumentNullException for this parameter.
			if (ItemName == null) {
				throw new ArgumentNullException("ItemName");
			}
			// First, try the CLSID and hope for the best!
			try {
				// Any string the Guid constructor accepts is treated as an ID, in any of its
				// accepted layouts.
				System.Guid itemid = new System.Guid(ItemName);
				// A string that parses as a GUID never reaches the name search, even when no item
				// has that GUID and null is returned.
				return this.FindItem(itemid);
			} catch (System.FormatException) {
			}
			// The name comparison is ordinal and case-sensitive. If two items share a name, the
			// first one in the list wins.
			for (int i = 0; i < this.InnerList.Count; i++) {
				VCDPropertyItem candidate = (VCDPropertyItem) this.InnerList[i];
				if (candidate.Name == ItemName) {
					return candidate;
				}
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
		public VCDPropertyItem FindItem(System.Guid ItemID) {
			// An empty GUID cannot select an item, so it is rejected instead of being searched
			// for.
			if (ItemID == System.Guid.Empty) {
				throw new System.ArgumentException("ItemID == Guid::Empty, not a valid id.", "ItemID");
			}
			// This is a linear search in native order. The first item with a matching ItemGUID is
			// returned.
			for (int i = 0; i < this.InnerList.Count; i++) {
				VCDPropertyItem item = (VCDPropertyItem) this.InnerList[i];
				if (item.ItemGUID == ItemID) {
					return item;
				}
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
		public VCDPropertyElement FindElement(string ItemName, string ElementName) {
			// ItemName follows FindItem's rules: a null name throws, and a GUID-shaped string is
			// looked up by GUID.
			VCDPropertyItem item = this.FindItem(ItemName);
			if (item != null) {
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
		public VCDPropertyElement FindElement(System.Guid ItemID, System.Guid ElementID) {
			VCDPropertyItem item = this.FindItem(ItemID);
			if (item != null) {
				return item.FindElement(ElementID);
			}
			return null;
		}
		/// <summary>
		/// Find a VCDPropertyElement by its GUID ItemID.
		/// </summary>
		/// <param name="ItemID">GUID of the VCDPropertyItem.</param>
		/// <returns>VCDPropertyElement if found. Else null.</returns>
		public VCDPropertyElement FindElement(System.Guid ItemID) {
			// Guid.Empty is passed as the element ID. FindItem does not reject it here, because
			// the item's own FindElement decides what it selects.
			return this.FindElement(ItemID, System.Guid.Empty);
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
		public VCDPropertyInterface FindInterface(string ItemName, string ElementName, string InterfaceName) {
			VCDPropertyElement element;
			VCDPropertyItem item = this.FindItem(ItemName);
			if (item != null) {
				element = item.FindElement(ElementName);
				if (element != null) {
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
		public VCDPropertyInterface FindInterface(string ItemName, string ElementName) {
			VCDPropertyItem item = this.FindItem(ItemName);
			if (item != null) {
				// No interface name is passed. The item resolves the interface from the element
				// name alone.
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
		public VCDPropertyInterface FindInterface(System.Guid ItemID, System.Guid ElementID, System.Guid InterfaceID) {
			VCDPropertyItem item = this.FindItem(ItemID);
			if (item != null) {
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
		public VCDPropertyInterface FindInterface(System.Guid ItemID, System.Guid ElementID) {
			// Guid.Empty stands for the interface ID here. VCDPropertyItem.FindInterface decides
			// what that selects.
			return this.FindInterface(ItemID, ElementID, System.Guid.Empty);
		}
		/// <summary>
		/// Lookup an interface by its item ID. The default element and the default interface is returned.
		/// </summary>
		/// <param name="ItemID">Item ID.</param>
		/// <returns>VCDPropertyInterface instance if successful, else null.</returns>
		public VCDPropertyInterface FindInterface(System.Guid ItemID) {
			// Both element and interface IDs are passed as Guid.Empty. Only ItemID is checked
			// against Guid.Empty by FindItem.
			return this.FindInterface(ItemID, System.Guid.Empty, System.Guid.Empty);
		}
		public VCDAbsoluteValueProperty Find(System.Guid ItemID, System.Guid ElementID, out VCDAbsoluteValueProperty itf) {
			// The out parameter only selects the overload by type. Both it and the return value
			// hold the same reference. The result is null if nothing is found or if the interface
			// has a different type.
			VCDAbsoluteValueProperty property = (this.Find(ItemID, ElementID, VCDGUIDs.VCDInterface_AbsoluteValue) as VCDAbsoluteValueProperty);
			itf = property;
			return property;
		}
		public VCDMapStringsProperty Find(System.Guid ItemID, System.Guid ElementID, out VCDMapStringsProperty itf) {
			VCDMapStringsProperty property = (this.Find(ItemID, ElementID, VCDGUIDs.VCDInterface_MapStrings) as VCDMapStringsProperty);
			itf = property;
			return property;
		}
		public VCDButtonProperty Find(System.Guid ItemID, System.Guid ElementID, out VCDButtonProperty itf) {
			VCDButtonProperty property = (this.Find(ItemID, ElementID, VCDGUIDs.VCDInterface_Button) as VCDButtonProperty);
			itf = property;
			return property;
		}
		public VCDSwitchProperty Find(System.Guid ItemID, System.Guid ElementID, out VCDSwitchProperty itf) {
			VCDSwitchProperty property = (this.Find(ItemID, ElementID, VCDGUIDs.VCDInterface_Switch) as VCDSwitchProperty);
			itf = property;
			return property;
		}
		public VCDRangeProperty Find(System.Guid ItemID, System.Guid ElementID, out VCDRangeProperty itf) {
			VCDRangeProperty property = (this.Find(ItemID, ElementID, VCDGUIDs.VCDInterface_Range) as VCDRangeProperty);
			itf = property;
			return property;
		}
		/// <summary>
		/// Only the five listed interface types are handled. Unlike the out overloads, the cast
		/// throws InvalidCastException when the interface found is not a T.
		/// </summary>
		public T Find<T>(System.Guid ItemId, System.Guid ElementID) where T: VCDPropertyInterface {
			System.Type type = typeof(T);
			// typeof(T) is compared exactly, so a type derived from one of these five falls
			// through to default(T).
			if (type == typeof(VCDRangeProperty)) {
				return (T) this.Find(ItemId, ElementID, VCDGUIDs.VCDInterface_Range);
			}
			if (type == typeof(VCDSwitchProperty)) {
				return (T) this.Find(ItemId, ElementID, VCDGUIDs.VCDInterface_Switch);
			}
			if (type == typeof(VCDButtonProperty)) {
				return (T) this.Find(ItemId, ElementID, VCDGUIDs.VCDInterface_Button);
			}
			if (type == typeof(VCDMapStringsProperty)) {
				return (T) this.Find(ItemId, ElementID, VCDGUIDs.VCDInterface_MapStrings);
			}
			if (type == typeof(VCDAbsoluteValueProperty)) {
				return (T) this.Find(ItemId, ElementID, VCDGUIDs.VCDInterface_AbsoluteValue);
			}
			// Any other T, including VCDPropertyInterface itself, yields null rather than
			// throwing.
			return default(T);
		}
		/// <summary>
		/// Search for a property interface of the specified item looked up by its Guid,
		/// the element looked up by its Guid attribute and the interface Guid Attribute.
		/// </summary>
		/// <param name="ItemID">The GUIDattribute value of the item to search in.</param>
		/// <param name="ElementID">The GUIDattribute value of the element to search for.</param>
		/// <param name="InterfaceID">The GUIDattribute value of the interface to search for.</param>
		/// <returns>VCDPropertyInterface instance if successful, else null</returns>
		public VCDPropertyInterface Find(System.Guid ItemID, System.Guid ElementID, System.Guid InterfaceID) {
			return this.FindInterface(ItemID, ElementID, InterfaceID);
		}
		/// <summary>
		/// Search for an element of the the specified item looked up by its Guid
		/// and the element looked up by its Guid attribute.
		/// </summary>
		/// <param name="ItemID">The GUIDattribute value of the item to search in.</param>
		/// <param name="ElementID">The GUIDattribute value of the element to search for.</param>
		/// <returns>VCDPropertyElement instance if successful, else null</returns>
		public VCDPropertyElement Find(System.Guid ItemID, System.Guid ElementID) {
			return this.FindElement(ItemID, ElementID);
		}
		/// <summary>
		/// Search for a VCDPropertyItem givven its unique Guid ID.
		/// </summary>
		/// <param name="ItemID">Unique Guid of an VCDPropertyItem lookup</param>
		/// <returns>VCDPropertyItem is successful, else null</returns>
		public VCDPropertyItem Find(System.Guid ItemID) {
			return this.FindItem(ItemID);
		}
		/// <summary>
		/// Implementation of the IDisposable interface. This function
		/// calls perform_dispose() if called by user code (disposing=true)
		/// else by the garbage collector (disposing=false).
		/// </summary>
		public void Dispose() {
			// Dispose(true) releases the native list through This_dtor, and that also covers the
			// unmanaged part.
			this.Dispose(true);
			// Once the native list has been released, no finalizer pass is needed for this object.
			GC.SuppressFinalize(this);
		}

	}
	public class LibrarySetup{}
}
