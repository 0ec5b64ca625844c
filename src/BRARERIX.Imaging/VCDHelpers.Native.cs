using System;
using System.Runtime.InteropServices;

namespace BRARERIX.Imaging {
	////////////////////////////////////////////////////////////////////////////
	// The native side of the VCD helper classes: the classes hold a native
	// smart pointer (IntPtr cell) and read the native VCD objects through it.
	//

	public partial class VCDCategoryMap {
		/// <summary>
		/// Fills the given cell with a copy of the native reference, which ReleaseNativeMap later
		/// gives back.
		/// </summary>
		private unsafe void* CopyNativeMap(IntPtr* ppDst, void* pSrc) {
			return NativeModule.CopyVCDPtr(ppDst, pSrc);
		}
		private unsafe void ReleaseNativeMap(IntPtr* ppElem) {
			NativeModule.ReleaseVCDPtr(ppElem);
		}

		////////////////////////////////////////////////////////////////////////////
		// Property Get: Categories
		// 
		// Description:
		// Retrieve the names of the categories of the map.
		// 

		public unsafe System.String[] Categories {
			get {
				// Each access queries the native map again. The returned array is not cached.
				return NativeModule.GetVCDCategories(this.m_ppElement);
			}
		}

		////////////////////////////////////////////////////////////////////////////
		// Property Get: ItemsInCategory
		// 
		// Description:
		// Retrieve the identification strings of the items of a category.
		// 

		public unsafe System.String[] get_ItemsInCategory(System.String Category) {
			return NativeModule.GetVCDItemsInCategory(this.m_ppElement, Category);
		}

		////////////////////////////////////////////////////////////////////////////
		// Method: this[]
		// 
		// Description:
		// Retrieve the GUIDs of the items of a category.
		// 

		public unsafe System.Guid[] this[System.String Category] {
			get {
				return NativeModule.GetVCDItemIDsInCategory(this.m_ppElement, Category);
			}
		}
	}

	public partial class VCDPropertyElement {
		internal unsafe VCDPropertyElement(VCDPropertyItem parent, void* pElem) {
			// A pointer-sized unmanaged cell holds the native reference. It must be filled before
			// the interface count is read through it.
			this.m_ppElement = (IntPtr*)(Marshal.AllocHGlobal(IntPtr.Size));
			NativeModule.CopyVCDPtr(this.m_ppElement, pElem);
			this.m_pParent = parent;

			int count = NativeModule.GetVCDInterfaceCount(this.m_ppElement);
			for (int i = 0; i < count; i++) {
				// Interfaces are wrapped in native order with this element as parent, so index i
				// matches native index i and FindInterface() returns interface 0.
				this.InnerList.Add(VCDPropertyInterfaceImpl.Create(NativeModule.GetVCDInterface(this.m_ppElement, i), this));
			}
		}

		private unsafe void ReleaseNativeElement(IntPtr* ppElem) {
			NativeModule.ReleaseVCDPtr(ppElem);
		}

		////////////////////////////////////////////////////////////////////////////
		// Property Get: ElementGUID
		// 
		// Description:
		// Retrieve the identification GUID of the element
		// 

		public unsafe System.Guid ElementGUID {
			get {
				return NativeModule.GetVCDElementGUID(this.m_ppElement);
			}
		}

		////////////////////////////////////////////////////////////////////////////
		// Property Get: Name
		// 
		// Description:
		// Retrieve the name of the element
		// 

		public unsafe System.String Name {
			get {
				return NativeModule.GetVCDElementName(this.m_ppElement);
			}
		}
	}

	public partial class VCDPropertyElements {
		/// <summary>
		/// ppItem is only read during construction. The collection keeps no reference to it.
		/// </summary>
		internal unsafe VCDPropertyElements(VCDPropertyItem parent, IntPtr* ppItem) {
			int count = NativeModule.GetVCDElementCount(ppItem);
			for (int i = 0; i < count; i++) {
				// Elements keep native order, and FindElement() relies on index 0 when no Value
				// element exists.
				this.InnerList.Add(new VCDPropertyElement(parent, NativeModule.GetVCDElement(ppItem, i)));
			}
		}

		////////////////////////////////////////////////////////////////////////////
		// Method: FindInterface(System.String)
		// 
		// Description:
		// Search for an element and one of its interfaces by a path
		// "Element.Interface" (a leading item name is allowed). The element is a
		// GUID string or a name, the interface a GUID string or one of
		// Range, Switch, Button, MapStrings, AbsoluteValue. Without an interface
		// part the default interface of the element is returned.
		// 

		[System.Obsolete("Use VCDGUIDs")]
		public VCDPropertyInterface FindInterface(System.String Path) {
			if ((Path == null)) {
				throw new System.ArgumentNullException("Path");
			}

			// Only the last two dot parts count: "Zoom.Zoom.Range" and "Zoom.Range" both give
			// element "Zoom" and interface "Range". Without a dot the whole path is the element
			// and the interface part is empty.
			string[] parts = Path.Split('.');
			string element_id = (parts.Length > 1) ? parts[parts.Length - 2] : Path;
			string interface_id = (parts.Length > 1) ? parts[parts.Length - 1] : "";

			VCDPropertyElement Element = this.FindElement(element_id);
			if (Element == null) {
				return null;
			}

			// The five names map to interface GUIDs. An empty part yields the element's first
			// interface, and any other text must parse as a GUID or Element.FindInterface throws
			// FormatException.
			switch (interface_id) {
				case "Range": return Element.FindInterface(VCDGUIDs.VCDInterface_Range);
				case "Switch": return Element.FindInterface(VCDGUIDs.VCDInterface_Switch);
				case "Button": return Element.FindInterface(VCDGUIDs.VCDInterface_Button);
				case "MapStrings": return Element.FindInterface(VCDGUIDs.VCDInterface_MapStrings);
				case "AbsoluteValue": return Element.FindInterface(VCDGUIDs.VCDInterface_AbsoluteValue);
			}
			return Element.FindInterface(interface_id);
		}
	}

	public partial class VCDPropertyItem {
		internal unsafe VCDPropertyItem(void* pItem) {
			// The cell is filled before the elements are built, because VCDPropertyElements reads
			// the native item through it.
			this.m_ppElement = (IntPtr*)(Marshal.AllocHGlobal(IntPtr.Size));
			NativeModule.CopyVCDPtr(this.m_ppElement, pItem);
			this.m_pElements = new VCDPropertyElements(this, this.m_ppElement);
		}

		private unsafe void ReleaseNativeItem(IntPtr* ppElem) {
			NativeModule.ReleaseVCDPtr(ppElem);
		}

		////////////////////////////////////////////////////////////////////////////
		// Property Get: ItemGUID
		// 
		// Description:
		// Retrieve the identification GUID of the item
		// 

		public unsafe System.Guid ItemGUID {
			get {
				return NativeModule.GetVCDItemGUID(this.m_ppElement);
			}
		}

		////////////////////////////////////////////////////////////////////////////
		// Property Get: Name
		// 
		// Description:
		// Retrieve the name of the item
		// 

		public unsafe System.String Name {
			get {
				return NativeModule.GetVCDItemName(this.m_ppElement);
			}
		}
	}
}
