using System.Collections.Generic;
using System.Drawing;
using System.Collections;
using System;
using System.Runtime.InteropServices;
using BRARERIX.Imaging;

namespace BRARERIX.Imaging {
	// Class: VCDIDs
	// GUIDs for the VCDInterfaces and VCDElements.
	[Obsolete("Use VCDGUIDs")]
	public static partial class VCDIDs {
        /// <summary>
        /// These strings are public, writable fields. VCDGUIDs parses them once during its type
        /// initialization, so later assignments here never reach VCDGUIDs.
        /// </summary>
        public static System.String VCDElement_AutoMinValue = "{65190391-1AD8-4E91-9021-66D64090CC85}";

		//Horizontal / vertical flip
		public static System.String VCDID_FlipHorizontal              = "{E33B9C58-0BF8-442D-8035-B4ABD7AF44AA}";
		public static System.String VCDID_FlipVertical                = "{E33B9C58-0BF8-442D-8035-B4ABD7AF44AB}";

		// trigger handling
		public static System.String VCDElement_TriggerMaskTime               = "{9CF42696-7C51-4BFE-8D83-296D729C42A2}";
		public static System.String VCDElement_TriggerDebounceTime           = "{6A9D1F4E-B0AB-4472-9BB3-C6448A1D49DA}";
		public static System.String VCDElement_TriggerNoiseSuppressionTime   = "{B89A9D2C-51FD-4C2D-80DF-89B642781B7E}";
	}; // class VCDIDs


	////////////////////////////////////////////////////////////////////////////
	// Class: VCDCategoryMap
	//
	public partial class VCDCategoryMap : System.IDisposable {
		protected unsafe IntPtr* m_ppElement;

		internal unsafe VCDCategoryMap(void* pElem) {
			// One pointer-sized unmanaged cell is allocated to hold the native map reference.
			this.m_ppElement = (IntPtr*)(Marshal.AllocHGlobal(IntPtr.Size));
			bool copied = false;
			try {
				this.m_ppElement = (((m_ppElement) != null ?
					 ((IntPtr*)CopyNativeMap(m_ppElement, pElem)) :
					 ((IntPtr*)null)));
				copied = true;
			} catch {
				// If copying throws, the cell allocated above is freed before the exception is
				// rethrown, so a failed construction does not keep it.
				if (!copied) {
					Marshal.FreeHGlobal(((IntPtr)(m_ppElement)));
				}

				throw;
			}
		}

		private void DestroyObject() {
			DeleteNative();
		}
		/// <summary>
		/// Releases the native reference first, then frees the cell that held it. Clearing the
		/// field makes repeated calls do nothing.
		/// </summary>
		private unsafe void DeleteNative() {
			IntPtr* pElem = m_ppElement;

			if ((pElem != null)) {
				ReleaseNativeMap(pElem);
				Marshal.FreeHGlobal(((IntPtr)(pElem)));
			}

			this.m_ppElement = null;
		}




		////////////////////////////////////////////////////////////////////////////
		// Property Get: Items
		// 
		// Description:
		// Retrieve a dictionary that stores the items of each supported category.
		// 

		[System.Obsolete("Use ItemIDs")]
		public System.Collections.Generic.Dictionary<System.String, System.String[]> Items {
			get {
				// Null categories give null rather than an empty dictionary. A category whose item
				// list is null is left out, and a duplicate category name makes Dictionary.Add
				// throw ArgumentException.
				string[] CatIDs = this.Categories;

				if ((CatIDs == null)) {
					return (null);
				}

				System.Collections.Generic.Dictionary<string, string[]> Values = new System.Collections.Generic.Dictionary<string, string[]>();
				int i = 0;

				// The guarded do-while acts as a plain loop: an empty category array yields an
				// empty dictionary.
				if ((i < CatIDs.Length)) {
					do {
						System.String CatID = CatIDs[i];
						string[] Items = get_ItemsInCategory(CatID);

						if ((Items != null)) {
							Values.Add(CatID, Items);
						}

						i = i + 1;
					} while ((i < CatIDs.Length));
				}

				return (Values);
			}
		}

		public System.Collections.Generic.Dictionary<System.String, System.Guid[]> ItemIDs {
			get {
				// Same rules as Items: null categories give null, null GUID lists are skipped, and
				// duplicate names throw. This makes one native query for the names plus one per
				// category.
				string[] CatIDs = this.Categories;

				if ((CatIDs == null)) {
					return (null);
				}

				System.Collections.Generic.Dictionary<string, Guid[]> Values = new System.Collections.Generic.Dictionary<string, Guid[]>();
				int i = 0;

				if ((i < CatIDs.Length)) {
					do {
						System.String CatID = CatIDs[i];
						Guid[] Items = this[CatID];

						if ((Items != null)) {
							Values.Add(CatID, Items);
						}

						i = i + 1;
					} while ((i < CatIDs.Length));
				}

				return (Values);
			}
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] System.Boolean disposing) {
			// Managed disposal goes through DestroyObject. The finalizer path only frees native
			// memory and touches no other managed object.
			if (disposing) {
				DestroyObject();
				return;
			}

			DeleteNative();
		}
		public void Dispose() {
			Dispose(true);
			// Dispose(true) has already released the native cell, so finalization is suppressed.
			GC.SuppressFinalize(this);
		}
	}

	public partial class VCDPropertyElement : System.Collections.ReadOnlyCollectionBase, System.IDisposable {
		protected unsafe IntPtr* m_ppElement;
		protected VCDPropertyItem m_pParent;

		/// <summary>
		/// The parent reference is dropped only on managed disposal. Afterwards Parent returns
		/// null.
		/// </summary>
		private void DestroyObject() {
			m_pParent = null;
			DeleteNative();
		}
		/// <summary>
		/// Native reference first, then its cell. The null reset keeps a second call from freeing
		/// anything twice.
		/// </summary>
		private unsafe void DeleteNative() {
			IntPtr* pElem = m_ppElement;

			if ((pElem != null)) {
				ReleaseNativeElement(pElem);
				Marshal.FreeHGlobal(((IntPtr)(pElem)));
			}

			this.m_ppElement = null;
		}





		////////////////////////////////////////////////////////////////////////////
		// Method: this[]
		// 
		// Description:
		// Provides access to the VCD property interfaces of this element.
		// 
		// Arguments:
		// 
		// Type: System.Int32
		// 

		public VCDPropertyInterface this[System.Int32 index] {
			get {
				// InnerList is an ArrayList, so an index outside 0..Count-1 throws
				// ArgumentOutOfRangeException.
				return ((VCDPropertyInterface)(this.InnerList[index]));
			}
		}

		public System.Int32 IndexOf(BRARERIX.Imaging.VCDPropertyInterface value) {
			return InnerList.IndexOf(value);
		}

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public System.Boolean Contains(BRARERIX.Imaging.VCDPropertyInterface @value) {
			return InnerList.Contains(@value);
		}

		////////////////////////////////////////////////////////////////////////////
		// Property Get: ElementID
		// 
		// Description:
		// Retrieve the identification string of the element
		// 
		// Returns:
		// 
		// Type: System.String
		// 

		[System.Obsolete("Use VCDPropertyElement.ElementGUID")]
		public string ElementID {
			get {
				return Util.GUIDStringFromSystemGuid(this.ElementGUID);
			}
		}

		////////////////////////////////////////////////////////////////////////////
		// Property Get: Parent
		// 
		// Description:
		// Retrieve the parent VCD  item
		// 
		// Returns:
		// 
		// Type: BRARERIX.Imaging.VCDPropertyItem
		// 

		public VCDPropertyItem Parent {
			get {
				return this.m_pParent;
			}
		}

		////////////////////////////////////////////////////////////////////////////
		// Method: Find()
		// 
		// Description:
		// Retrieve the physical interface for the specified GUID.
		// 
		// Arguments:
		// InterfaceID
		// The identification ID of the interface. 
		// Use the appropriate ID's from the VCDGUIDs class.
		// 
		// Return Value:
		// 
		// Type: BRARERIX.Imaging.VCDPropertyInterface
		// 

		public VCDPropertyInterface Find(System.Guid InterfaceID) {
			return this.FindInterface(InterfaceID);
		}
		/// <summary>
		/// Only an exact match of T against the five interface types is mapped. Any other T,
		/// including a derived type, returns default(T) without searching, and a missing interface
		/// also yields null.
		/// </summary>
		public T Find<T>() where T : VCDPropertyInterface {
			Type type = typeof(T);
			if ((type == typeof(VCDRangeProperty)))
				return ((T)(this.FindInterface(VCDGUIDs.VCDInterface_Range)));
			else if ((type == typeof(VCDSwitchProperty)))
				return ((T)(this.FindInterface(VCDGUIDs.VCDInterface_Switch)));
			else if ((type == typeof(VCDButtonProperty)))
				return ((T)(this.FindInterface(VCDGUIDs.VCDInterface_Button)));
			else if ((type == typeof(VCDMapStringsProperty)))
				return ((T)(this.FindInterface(VCDGUIDs.VCDInterface_MapStrings)));
			else if ((type == typeof(VCDAbsoluteValueProperty)))
				return ((T)(this.FindInterface(VCDGUIDs.VCDInterface_AbsoluteValue)));
			else
				return default(T);
		}

		////////////////////////////////////////////////////////////////////////////
		// Method: FindInterface(System.String)
		// 
		// Description:
		// Retrieve the physical interface for the specified GUID string.
		// 
		// Arguments:
		// id
		// The identification ID of the interface. 
		// Use the appropriate ID's from the VCDIDs class.
		// 
		// Return Value:
		// 
		// Type: BRARERIX.Imaging.VCDPropertyInterface
		// 

		[System.Obsolete("Use VCDGUIDs")]
		public VCDPropertyInterface FindInterface(System.String id) {
			if ((id == null)) {
				throw new System.ArgumentNullException("id");
			}

			// An empty string means the first interface. Unlike FindElement(string) there is no
			// name fallback: a non-GUID string throws FormatException.
			if ((id == "")) {
				return (this.FindInterface());
			}

			System.Guid PropId = new System.Guid(id);
			return (this.FindInterface(PropId));
		}

		////////////////////////////////////////////////////////////////////////////
		// Method: FindInterface(System.Guid)
		// 
		// Description:
		// Retrieve the physical interface for the specified GUID.
		// 
		// Arguments:
		// id
		// The identification ID of the interface. 
		// Use the appropriate ID's from the VCDGUIDs class.
		// 
		// Return Value:
		// 
		// Type: BRARERIX.Imaging.VCDPropertyInterface
		// 

		public VCDPropertyInterface FindInterface(System.Guid id) {
			// Guid.Empty selects the first interface. Otherwise a linear scan returns the first
			// interface with a matching GUID, or null.
			if (id == Guid.Empty) {
				return (this.FindInterface());
			}

			int i = 0;

			if ((i < this.InnerList.Count)) {
				do {
					VCDPropertyInterface Interface = ((VCDPropertyInterface)(this.InnerList[i]));

					if ((Interface.InterfaceGUID == id)) {
						return (Interface);
					}

					i = i + 1;
				} while ((i < this.InnerList.Count));
			}

			return (null);
		}


		////////////////////////////////////////////////////////////////////////////
		// Method: FindInterface()
		// 
		// Description:
		// Retrieve the first interface of this element.
		// 
		// Return Value:
		// 
		// Type: BRARERIX.Imaging.VCDPropertyInterface
		// 

		public VCDPropertyInterface FindInterface() {
			// An element without interfaces returns null instead of throwing.
			if (this.InnerList.Count == 0) {
				return null;
			}
			return (VCDPropertyInterface)(this.InnerList[0]);
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] System.Boolean disposing) {
			if (disposing) {
				DestroyObject();
				return;
			}

			DeleteNative();
		}
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	public partial class VCDPropertyElements : System.Collections.ReadOnlyCollectionBase {
		////////////////////////////////////////////////////////////////////////////
		// Method: this[]
		// 
		// Description:
		// Provided read access to the VCD property elements.
		// 
		// Arguments:
		// 
		// Type: System.Int32
		// 
		// Return Value:
		// 
		// Type: BRARERIX.Imaging.VCDPropertyElement
		// 

		public VCDPropertyElement this[System.Int32 index] {
			get {
				return ((VCDPropertyElement)(this.InnerList[index]));
			}
		}

		public System.Int32 IndexOf(BRARERIX.Imaging.VCDPropertyElement value) {
			return InnerList.IndexOf(value);
		}

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public System.Boolean Contains(BRARERIX.Imaging.VCDPropertyElement @value) {
			return InnerList.Contains(@value);
		}

		/// <summary>
		/// Either GUID may be Guid.Empty to pick the default element or its first interface.
		/// </summary>
		public VCDPropertyInterface Find(System.Guid ElementID, System.Guid InterfaceID) {
			return this.FindInterface(ElementID, InterfaceID);
		}
		public VCDPropertyElement Find(System.Guid ElementID) {
			return this.FindElement(ElementID);
		}

		////////////////////////////////////////////////////////////////////////////
		// Method: FindElement(System.String)
		// 
		// Description:
		// Search for the element specified by a GUID string or, if the string
		// is no GUID, by its name.
		// 
		// Arguments:
		// id
		// GUID string or name of the element
		// 
		// Type: System.String
		// 
		// Return Value:
		// The found element.
		// 

		[System.Obsolete("Use VCDGUIDs")]
		public VCDPropertyElement FindElement(System.String id) {
			if ((id == null)) {
				throw new System.ArgumentNullException("id");
			}

			// An empty string selects the default element, Value or else the first.
			if ((id == "")) {
				return (this.FindElement());
			}

			// A string that parses as a GUID is looked up only by GUID. If no element has that
			// GUID the result is null and names are never compared. Only FormatException falls
			// through to the name search.
			try {
				System.Guid ElID = new System.Guid(id);
				return (this.FindElement(ElID));
			} catch (System.FormatException) {
			}

			int i = 0;

			if ((i < this.InnerList.Count)) {
				do {
					VCDPropertyElement Element = ((VCDPropertyElement)(this.InnerList[i]));

					// String == is an ordinal, case-sensitive comparison, and the first matching
					// element wins.
					if ((Element.Name == id)) {
						return (Element);
					}

					i = i + 1;
				} while ((i < this.InnerList.Count));
			}

			return (null);
		}

		public VCDPropertyElement FindElement(System.Guid id) {
			// Guid.Empty selects the default element, so Find(Guid.Empty, x) searches that
			// element.
			if (id == Guid.Empty) {
				return (this.FindElement());
			}

			int i = 0;

			if ((i < this.InnerList.Count)) {
				do {
					VCDPropertyElement Element = (VCDPropertyElement)(this.InnerList[i]);

					if ((Element.ElementGUID == id)) {
						return (Element);
					}

					i = i + 1;
				} while ((i < this.InnerList.Count));
			}

			return (null);
		}
		public VCDPropertyElement FindElement() {
			// The default is the element with the VCDElement_Value GUID, else the first element.
			// It is null only for an empty collection.
			VCDPropertyElement Element = this.FindElement(VCDGUIDs.VCDElement_Value);
			if (Element == null && this.InnerList.Count > 0) {
				Element = (VCDPropertyElement)(this.InnerList[0]);
			}
			return Element;
		}
		public VCDPropertyInterface FindInterface(System.Guid element_id, System.Guid interface_id) {
			VCDPropertyElement Element = FindElement(element_id);
			if (Element != null) {
				return Element.FindInterface(interface_id);
			}
			return null;
		}
		public VCDPropertyInterface FindInterface(System.Guid id) {
			// Only the default element is searched. Interfaces with this GUID on other elements
			// are not found.
			VCDPropertyElement Element = FindElement();
			if (Element != null) {
				return Element.FindInterface(id);
			}
			return null;
		}
		public VCDPropertyInterface FindInterface() {
			VCDPropertyElement Element = FindElement();
			if (Element != null) {
				return Element.FindInterface();
			}
			return null;
		}
	}

	/// <summary>
	/// <para>
	/// Class representing one property item and its elements.
	/// An item can contain multiple elements.
	/// Every element can contain multiple interfaces.
	/// </para>
	/// </summary>
	public partial class VCDPropertyItem : System.IDisposable {
		/// <summary>
		/// Pointer to the native property item.
		/// </summary>
		protected unsafe IntPtr* m_ppElement;
		/// <summary>
		/// Elements of the property item.
		/// </summary>
		protected VCDPropertyElements m_pElements;
		private void DestroyObject() {

			// After managed disposal Elements returns null, and the Find, FindElement and
			// FindInterface methods, which use m_pElements directly, throw NullReferenceException.
			m_pElements = null;
			DeleteNative();
		}
		private unsafe void DeleteNative() {
			IntPtr* pElem = m_ppElement;

			if ((pElem != null)) {
				// The native item is released before its cell is freed. The null reset makes
				// repeated disposal harmless.
				ReleaseNativeItem(pElem);
				Marshal.FreeHGlobal(((IntPtr)(pElem)));
			}

			this.m_ppElement = null;
		}

		[System.Obsolete("Use VCDPropertyItem.ItemGUID")]
		public string ItemID {
			get {
				return Util.GUIDStringFromSystemGuid(this.ItemGUID);
			}
		}
		/// <summary>
		/// <para>
		/// Elements of the property. The type returned is a VCDPropertyElements.
		/// See documentation of VCDPropertyElements for more information.
		/// </para>
		/// <para>This property is readonly.</para>
		/// </summary>
		public VCDPropertyElements Elements {
			get {
				return this.m_pElements;
			}
		}
		/// <summary>
		/// Find an element interface.
		/// </summary>
		/// <param name="ElementID">Element ID.</param>
		/// <param name="InterfaceID">Interface ID.</param>
		/// <returns>A VCDPropertyInterface instance. The function returns null if the property element is not found or not available.</returns>
		public VCDPropertyInterface Find(System.Guid ElementID, System.Guid InterfaceID) {
			return this.FindInterface(ElementID, InterfaceID);
		}
		/// <summary>
		/// Find an element.
		/// </summary>
		/// <param name="ElementID">Element ID.</param>
		/// <returns>A VCDPropertyElement instance. The function returns null if the element could not be found.</returns>
		public VCDPropertyElement Find(System.Guid ElementID) {
			return this.FindElement(ElementID);
		}
		/// <summary>
		/// Uses the same exact-type mapping as VCDPropertyElement.Find&lt;T&gt;. Any other T
		/// returns default(T) without searching.
		/// </summary>
		public T Find<T>(System.Guid ElementID) where T : VCDPropertyInterface {
			System.Type type = typeof(T);
			if ((type == typeof(VCDRangeProperty))) {
				return ((T)(this.m_pElements.FindInterface(ElementID, VCDGUIDs.VCDInterface_Range)));
			} else if ((type == typeof(VCDSwitchProperty))) {
				return ((T)(this.m_pElements.FindInterface(ElementID, VCDGUIDs.VCDInterface_Switch)));
			} else if ((type == typeof(VCDButtonProperty))) {
				return ((T)(this.m_pElements.FindInterface(ElementID, VCDGUIDs.VCDInterface_Button)));
			} else if ((type == typeof(VCDMapStringsProperty))) {
				return ((T)(this.m_pElements.FindInterface(ElementID, VCDGUIDs.VCDInterface_MapStrings)));
			} else if ((type == typeof(VCDAbsoluteValueProperty))) {
				return ((T)(this.m_pElements.FindInterface(ElementID, VCDGUIDs.VCDInterface_AbsoluteValue)));
			} else
				return default(T);
		}

		/// <summary>
		/// Search for an element and its type.
		/// </summary>
		/// <param name="id">Name of the element.</param>
		/// <returns>VCDPropertyElement instance if successful, else null.</returns>
		[System.Obsolete("Use VCDGUIDs")]
		public VCDPropertyElement FindElement(System.String id) {
			return (this.m_pElements.FindElement(id));
		}
		/// <summary>
		/// Search for an element and its type.
		/// </summary>
		/// <param name="id">GUID of the element.</param>
		/// <returns>VCDPropertyElement instance if successful, else null.</returns>
		public VCDPropertyElement FindElement(System.Guid id) {
			return (this.m_pElements.FindElement(id));
		}
		/// <summary>
		/// Search for the default element of the item.
		/// </summary>
		/// <returns>VCDPropertyElement instance if successful, else null.</returns>
		public VCDPropertyElement FindElement() {
			return (this.m_pElements.FindElement());
		}
		/// <summary>
		/// Search for an element with the given name and an interface with the given name. The element
		/// and the interface name doe not have to name a full path like "Zoom.Zoom.Range". It is possible
		/// to use "Zoom.Range".
		/// </summary>
		/// <param name="Path">The search path.</param>
		/// <returns>VCDPropertyInterface instance of successful, else null.</returns>
		[System.Obsolete("Use VCDGUIDs")]
		public VCDPropertyInterface FindInterface(System.String Path) {
			return (this.m_pElements.FindInterface(Path));
		}
		/// <summary>
		/// Seach for an element by element_id and an interface by interface_id.
		/// </summary>
		/// <param name="element_id">Element ID.</param>
		/// <param name="interface_id">Interface ID.</param>
		/// <returns>VCDPropertyInterface instance if successful, else null</returns>
		public VCDPropertyInterface FindInterface(System.Guid element_id, System.Guid interface_id) {
			return this.m_pElements.FindInterface(element_id, interface_id);
		}
		/// <summary>
		/// This function is only defined to support extended names for audio and video compression.
		/// </summary>
		/// <param name="id">Interface GUID of a VCDPropertyInterface of the FrameGrabber.Codec element.</param>
		/// <returns>VCDPropertyInterface instance if successful, else null.</returns>
		public VCDPropertyInterface FindInterface(System.Guid id) {
			return (this.m_pElements.FindInterface(id));
		}
		/// <summary>
		/// Retrieve the "default" interface of the item. This function selects the first element of the item and
		/// the first interface of the element, if available.
		/// </summary>
		/// <returns>Interface that is the first interface of the first element. Returns null, if no elements or no
		/// interfaces were found.</returns>
		public VCDPropertyInterface FindInterface() {
			return (this.m_pElements.FindInterface());
		}

		/// <summary>
		/// Implementation of the IDisposable interface. This function clears up
		/// everything that is up to the developer to clear up manually.
		/// </summary>
		/// <param name="disposing">True if called by user code,
		/// false if called by the garbage collector.</param>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] System.Boolean disposing) {
			// Managed disposal also drops the elements reference. The finalizer path only releases
			// the native item.
			if (disposing) {
				DestroyObject();
				return;
			}

			DeleteNative();
		}
		/// <summary>
		/// Implementation of the IDisposable interface. This function
		/// calls perform_dispose() if called by user code (disposing=true)
		/// else by the garbage collector (disposing=false).
		/// </summary>
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}


}
