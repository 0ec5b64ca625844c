namespace BRARERIX.Imaging {
	using System;
	using System.Collections.Generic;
	using System.Runtime;
	using System.Runtime.CompilerServices;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;

	public static class VCDIDs {
		public static string VCDInterface_Range = "{99B44940-BFE1-4083-ADA1-BE703F4B8E03}";
		public static string VCDInterface_Switch = "{99B44940-BFE1-4083-ADA1-BE703F4B8E04}";
		public static string VCDInterface_Button = "{99B44940-BFE1-4083-ADA1-BE703F4B8E05}";
		public static string VCDInterface_MapStrings = "{99B44940-BFE1-4083-ADA1-BE703F4B8E06}";
		public static string VCDInterface_AbsoluteValue = "{99B44940-BFE1-4083-ADA1-BE703F4B8E08}";
		
		public static string VCDElement_Value = "{B57D3000-0AC6-4819-A609-272A33140ACA}";
		public static string VCDElement_Auto = "{B57D3001-0AC6-4819-A609-272A33140ACA}";
		public static string VCDElement_OnePush = "{B57D3002-0AC6-4819-A609-272A33140ACA}";
				
		public static string VCDID_Brightness = "{284C0E06-010B-45BF-8291-09D90A459B28}";
		public static string VCDID_Contrast = "{284C0E07-010B-45BF-8291-09D90A459B28}";
		public static string VCDID_Hue = "{284C0E08-010B-45BF-8291-09D90A459B28}";
		public static string VCDID_Saturation = "{284C0E09-010B-45BF-8291-09D90A459B28}";
		public static string VCDID_Sharpness = "{284C0E0A-010B-45BF-8291-09D90A459B28}";
		public static string VCDID_Gamma = "{284C0E0B-010B-45BF-8291-09D90A459B28}";
		public static string VCDID_ColorEnable = "{284C0E0C-010B-45BF-8291-09D90A459B28}";
		public static string VCDID_WhiteBalance = "{284C0E0D-010B-45BF-8291-09D90A459B28}";
		public static string VCDID_BacklightCompensation = "{284C0E0E-010B-45BF-8291-09D90A459B28}";
		public static string VCDID_Gain = "{284C0E0F-010B-45BF-8291-09D90A459B28}";
		public static string VCDID_Pan = "{90D5702A-E43B-4366-AAEB-7A7A10B448B4}";
		public static string VCDID_Tilt = "{90D5702B-E43B-4366-AAEB-7A7A10B448B4}";
		public static string VCDID_Roll = "{90D5702C-E43B-4366-AAEB-7A7A10B448B4}";
		public static string VCDID_Zoom = "{90D5702D-E43B-4366-AAEB-7A7A10B448B4}";
		public static string VCDID_Exposure = "{90D5702E-E43B-4366-AAEB-7A7A10B448B4}";
		public static string VCDID_Iris = "{90D5702F-E43B-4366-AAEB-7A7A10B448B4}";
		public static string VCDID_Focus = "{90D57030-E43B-4366-AAEB-7A7A10B448B4}";
		public static string VCDID_TriggerMode = "{90D57031-E43B-4366-AAEB-7A7A10B448B4}";
		public static string VCDID_VCRCompatibilityMode = "{90D57032-E43B-4366-AAEB-7A7A10B448B4}";
		public static string VCDID_SignalDetected = "{90D57033-E43B-4366-AAEB-7A7A10B448B4}";
		public static string VCDID_TestPattern = "{F7EAA79E-90FA-4969-B05F-9BDAF1A4328F}";
		public static string VCDID_MultiSlope = "{630B1F3E-4A0A-4963-89B1-86BA8FDA2990}";
		public static string VCDElement_MultiSlope_SlopeValue0 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3090}";
		public static string VCDElement_MultiSlope_ResetValue0 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3091}";
		public static string VCDElement_MultiSlope_SlopeValue1 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3190}";
		public static string VCDElement_MultiSlope_ResetValue1 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3191}";
		public static string VCDElement_MultiSlope_SlopeValue2 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3290}";
		public static string VCDElement_MultiSlope_ResetValue2 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3291}";
		public static string VCDElement_MultiSlope_SlopeValue3 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3390}";
		public static string VCDElement_MultiSlope_ResetValue3 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3391}";
		public static string VCDElement_MultiSlope_SlopeValue4 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3490}";
		public static string VCDElement_MultiSlope_ResetValue4 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3491}";
		public static string VCDElement_MultiSlope_SlopeValue5 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3590}";
		public static string VCDElement_MultiSlope_ResetValue5 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3591}";
		public static string VCDElement_MultiSlope_SlopeValue6 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3690}";
		public static string VCDElement_MultiSlope_ResetValue6 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3691}";
		public static string VCDElement_MultiSlope_SlopeValue7 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3790}";
		public static string VCDElement_MultiSlope_ResetValue7 = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3791}";
		public static string VCDElement_WhiteBalanceBlue = "{6519038A-1AD8-4E91-9021-66D64090CC85}";
		public static string VCDElement_WhiteBalanceRed = "{6519038B-1AD8-4E91-9021-66D64090CC85}";
		public static string VCDElement_AutoReference = "{6519038C-1AD8-4E91-9021-66D64090CC85}";
		public static string VCDElement_TriggerPolarity = "{6519038D-1AD8-4E91-9021-66D64090CC85}";
		public static string VCDElement_TriggerMode = "{6519038E-1AD8-4E91-9021-66D64090CC85}";
		public static string VCDElement_AutoMaxValue = "{6519038F-1AD8-4E91-9021-66D64090CC85}";
		public static string VCDElement_AutoMaxValueAuto = "{65190390-1AD8-4E91-9021-66D64090CC85}";
		public static string VCDElement_ResetValue = "{B57D3003-0AC6-4819-A609-272A33140ACA}";
		
		public static string VCDID_GPIO = "{86D89D69-9880-4618-9BF6-DED5E8383449}";
		public static string VCDElement_GPIOIn = "{7D006621-761D-4B88-9C5F-8B906857A500}";
		public static string VCDElement_GPIOOut = "{7D006621-761D-4B88-9C5F-8B906857A501}";
		public static string VCDElement_GPIOWrite = "{7D006621-761D-4B88-9C5F-8B906857A502}";
		public static string VCDElement_GPIORead = "{7D006621-761D-4B88-9C5F-8B906857A503}";
		public static string VCDID_Strobe = "{DC320EDE-DF2E-4A90-B926-71417C71C57C}";
		public static string VCDElement_StrobePolarity = "{B41DB628-0975-43F8-A9D9-7E0380580ACA}";
		public static string VCDElement_StrobeDuration = "{B41DB628-0975-43F8-A9D9-7E0380580ACB}";
		public static string VCDElement_StrobeDelay = "{B41DB628-0975-43F8-A9D9-7E0380580ACC}";
		public static string VCDElement_StrobeMode = "{B41DB628-0975-43F8-A9D9-7E0380580ACD}";
		
		public static string VCDID_ColorEnhancement = "{3A3A8F77-6440-46CC-940A-8752B02E6C29}";
		public static string VCDElement_WhiteBalanceGreen = "{8407E480-175A-498C-8171-08BD987CC1AC}";
		public static string VCDID_PartialScanOffset = "{2CED6FD6-AB4D-4C74-904C-D682E53B9CC5}";
		public static string VCDElement_PartialScanOffsetX = "{5E59F654-7B47-4458-B4C6-5D4F0D175FC1}";
		public static string VCDElement_PartialScanOffsetY = "{87FB6C02-98A8-46B0-B18D-6442D9775CD3}";
		public static string VCDElement_PartialScanAutoCenter = "{36EAA683-3321-44BE-9D73-E1FD4C3FdB87}";
		public static string VCDElement_SoftwareTrigger = "{FDB4003C-552C-4FAA-B87B-42E888D54147}";
		public static string VCDElement_TriggerDelay = "{C337CFB8-EA08-4E69-A655-586937B6AFEC}";
		public static string VCDElement_TriggerOperation = "{859A76B9-E289-472B-AB05-C9B3F26DCAA0}";
		public static string VCDElement_OnePushRunning = "{07D2DD39-3F10-4E0F-8EE5-3EED067A53C6}";
		public static string VCDElement_WhiteBalanceCY = "{8C3430E8-0E35-4535-8015-EB17A740D44F}";
		public static string VCDElement_WhiteBalanceMG = "{7747C873-614C-4492-BC93-CC9547698854}";
		public static string VCDElement_AutoRoiEnable = "{8CA6642E-D3E5-4ED8-95A1-B13D7131B465}";
		public static string VCDElement_AutoRoiLeft = "{8CA6642F-D3E5-4ED8-95A1-B13D7131B465}";
		public static string VCDElement_AutoRoiTop = "{8CA66430-D3E5-4ED8-95A1-B13D7131B465}";
		public static string VCDElement_AutoRoiRight = "{8CA66431-D3E5-4ED8-95A1-B13D7131B465}";
		public static string VCDElement_AutoRoiBottom = "{8CA66432-D3E5-4ED8-95A1-B13D7131B465}";
		public static string VCDElement_AutoRoiLeftRelative = "{49E806F3-7CDA-48BA-A67B-CDEDE8728C99}";
		public static string VCDElement_AutoRoiTopRelative = "{9333F45C-1AFC-42B0-80F7-6DFF083C86FD}";
		public static string VCDElement_AutoRoiWidthRelative = "{67E6E9BC-8544-4CC8-A9C3-E463BE699B1E}";
		public static string VCDElement_AutoRoiHeightRelative = "{8EC2ED61-B33A-4590-9E62-C43228953B59}";
		public static string VCDElement_WhiteBalanceMode = "{AB98F78D-18A6-4EB2-A556-C11010EC9DF7}";
		public static string VCDElement_Auto_Preset = "{E5F037C5-A466-4F80-A717-3E506053274A}";
		public static string VCDElement_Auto_TemperaturePreset = "{88143B6D-A1C5-45D6-BF7F-95F6447AB1BE}";
		public static string VCDElement_Temperature = "{B8D65671-94E0-4DBB-9275-0C29D4F6BA87}";
		public static string VCDID_Denoise = "{C3C9944A-E6F6-4E25-A0BE-53C066AB65D8}";
		public static string VCDID_Highlightreduction = "{546541AD-C815-4D82-AFA9-9D59AF9F399E}";
		public static string VCDID_IRCutFilter = "{7608DD7D-A1F8-4BB4-8A73-8884209E9019}";
		public static string VCDID_FlipHorizontal = "{E33B9C58-0BF8-442D-8035-B4ABD7AF44AA}";
		public static string VCDID_FlipVertical = "{E33B9C58-0BF8-442D-8035-B4ABD7AF44AB}";
		public static string VCDElement_TriggerMaskTime = "{9CF42696-7C51-4BFE-8D83-296D729C42A2}";
		public static string VCDElement_TriggerDebounceTime = "{6A9D1F4E-B0AB-4472-9BB3-C6448A1D49DA}";
		public static string VCDElement_TriggerNoiseSuppressionTime = "{B89A9D2C-51FD-4C2D-80DF-89B642781B7E}";
	}

	public unsafe partial class VCDCategoryMap : IDisposable {
		protected unsafe NativeCategoryHandle* m_ppElement = null;

		internal VCDCategoryMap(NativeCategoryHandle* pElem) {
			NativeCategoryHandle* native = (NativeCategoryHandle*) Runtime.@new((uint) 4);
			bool constructed = false;
			try {
				if (native == null) {
					native = null;
					constructed = true;
				} else {
					native = Runtime.NVI_VCDCategoryMap__VCDCategoryMap(native, pElem);
					constructed = true;
				}
			} finally {
				if (!constructed) {
					Runtime.delete(native);
				}
			}
			this.m_ppElement = native;
		}

		private void VCDCategoryMapDtor() {
			this.vcdcategorymapDtor();
		}

		private unsafe void vcdcategorymapDtor() {
			NativeCategoryHandle* native = this.m_ppElement;
			if (native != null) {
				Runtime.NVI_VCDCategoryMap_appDtor(native);
				Runtime.delete(native);
			}
			this.m_ppElement = null;
		}

		public Dictionary<string, string[]> Items {
			get {
				string[] categories = this.Categories;
				if (categories == null) {
					return null;
				}
				Dictionary<string, string[]> dictionary = new Dictionary<string, string[]>();
				for (int i = 0; i < categories.Length; i++) {
					string str = categories[i];
					string[] itemsInCategory = this.get_ItemsInCategory(str);
					if (itemsInCategory != null) {
						dictionary.Add(str, itemsInCategory);
					}
				}
				return dictionary;
			}
		}
		public Dictionary<string, System.Guid[]> ItemIDs {
			get {
				string[] categories = this.Categories;
				if (categories == null) {
					return null;
				}
				Dictionary<string, System.Guid[]> dictionary = new Dictionary<string, System.Guid[]>();
				for (int i = 0; i < categories.Length; i++) {
					string str = categories[i];
					System.Guid[] itemIDs = this[str];
					if (itemIDs != null) {
						dictionary.Add(str, itemIDs);
					}
				}
				return dictionary;
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
			if (disposing) {
				this.VCDCategoryMapDtor();
			} else {
				this.vcdcategorymapDtor();
			}
		}
		public void Dispose() {
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
	public unsafe partial class VCDPropertyElement: System.Collections.ReadOnlyCollectionBase, IDisposable {
		protected unsafe NativeElementHandle* m_ppElement = null;
		protected VCDPropertyItem m_pParent = null;

		private void VCDPropertyElementDtor() {
			this.m_pParent = null;
			this.vcdpropertyelementDtor();
		}

		private unsafe void vcdpropertyelementDtor() {
			NativeElementHandle* native = this.m_ppElement;
			if (native != null) {
				Runtime.NVI_VCDPropertyElement_appDtor(native);
				Runtime.delete(native);
			}
			this.m_ppElement = null;
		}

		public VCDPropertyInterface this[int index] {
			get {
				return (VCDPropertyInterface) this.InnerList[index];
			}
		}

		public int IndexOf(VCDPropertyInterface value) {
			return this.InnerList.IndexOf(value);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public bool Contains(VCDPropertyInterface value) {
			return this.InnerList.Contains(value);
		}
		public string ElementID {
			get {
				return Util.GUIDStringFromSystemGuid(this.ElementGUID);
			}
		}
		public VCDPropertyItem Parent {
			get {
				return this.m_pParent;
			}
		}
		public VCDPropertyInterface Find(System.Guid InterfaceID) {
			return this.FindInterface(InterfaceID);
		}
		public VCDPropertyInterface FindInterface(string id) {
			if (id == null) {
				throw new ArgumentNullException("id");
			}
			if (id.Equals("")) {
				return this.FindInterface();
			}
			System.Guid ifguid = new System.Guid(id);
			return this.FindInterface(ifguid);
		}
		public VCDPropertyInterface FindInterface(System.Guid id) {
			if (id == System.Guid.Empty) {
				return this.FindInterface();
			}
			for (int i = 0; i < this.InnerList.Count; i++) {
				VCDPropertyInterface candidate = (VCDPropertyInterface) this.InnerList[i];
				if (candidate.InterfaceGUID == id) {
					return candidate;
				}
			}
			return null;
		}
		public VCDPropertyInterface FindInterface() {
			return (VCDPropertyInterface) this.InnerList[0];
		}
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
			if (disposing) {
				this.VCDPropertyElementDtor();
			} else {
				this.vcdpropertyelementDtor();
			}
		}
		public void Dispose() {
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
	public class VCDPropertyElements : System.Collections.ReadOnlyCollectionBase {

		public VCDPropertyElement this[int index] {
			get {
				return (VCDPropertyElement) this.InnerList[index];
			}
		}
		public int IndexOf(VCDPropertyElement value) {
			return this.InnerList.IndexOf(value);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public bool Contains(VCDPropertyElement value) {
			return this.InnerList.Contains(value);
		}
		public VCDPropertyInterface Find(System.Guid ElementID, System.Guid InterfaceID) {
			return this.FindInterface(ElementID, InterfaceID);
		}
		public VCDPropertyElement Find(System.Guid ElementID) {
			return this.FindElement(ElementID);
		}
		public VCDPropertyElement FindElement(string id) {
			if (id == null) {
				throw new ArgumentNullException("id");
			}
			if (id.Equals("")) {
				return this.FindElement();
			}
			try {
				System.Guid elementid = new System.Guid(id);
				VCDPropertyElement element = this.FindElement(elementid);
				return element;
			} catch (System.FormatException) {
			}
			for (int i = 0; i < this.InnerList.Count; i++) {
				VCDPropertyElement candidate = (VCDPropertyElement) this.InnerList[i];
				if (candidate.Name == id) {
					return candidate;
				}
			}
			return null;
		}
		public VCDPropertyElement FindElement(System.Guid id) {
			if (id == System.Guid.Empty) {
				return this.FindElement();
			}
			for (int i = 0; i < this.InnerList.Count; i++) {
				VCDPropertyElement element = (VCDPropertyElement) this.InnerList[i];
				if (element.ElementGUID == id) {
					return element;
				}
			}
			return null;
		}
		public VCDPropertyElement FindElement() {
			System.Guid guid_Value = VCDGUIDs.VCDElement_Value;
			VCDPropertyElement element = this.FindElement(guid_Value);
			if (element == null) {
				element = (VCDPropertyElement) this.InnerList[0];
			}
			return element;
		}
		public VCDPropertyInterface FindInterface(System.Guid element_id, System.Guid interface_id) {
			VCDPropertyElement element = this.FindElement(element_id);
			if (element != null) {
				return element.FindInterface(interface_id);
			}
			return null;
		}
		public VCDPropertyInterface FindInterface(System.Guid id) {
			VCDPropertyElement element = this.FindElement();
			if (element != null) {
				return element.FindInterface(id);
			}
			return null;
		}
		public VCDPropertyInterface FindInterface() {
			VCDPropertyElement element = this.FindElement();
			if (element != null) {
				return element.FindInterface();
			}
			return null;
		}
	}
	public unsafe partial class VCDPropertyItem : IDisposable {
		protected unsafe NativeItemHandle* m_ppElement = null;
		protected VCDPropertyElements m_pElements = null;

		private void VCDPropertyItemDtor() {
			this.m_pElements = null;
			this.vcdpropertyitemDtor();
		}

		private unsafe void vcdpropertyitemDtor() {
			NativeItemHandle* native = this.m_ppElement;
			if (native != null) {
				Runtime.NVI_VCDPropertyItem_appDtor(native);
				Runtime.delete(native);
			}
			this.m_ppElement = null;
		}

		public string ItemID {
			get {
				return Util.GUIDStringFromSystemGuid(this.ItemGUID);
			}
		}
		public VCDPropertyElements Elements {
			get {
				return this.m_pElements;
			}
		}
		public VCDPropertyInterface Find(System.Guid ElementID, System.Guid InterfaceID) {
			return this.FindInterface(ElementID, InterfaceID);
		}
		public VCDPropertyElement Find(System.Guid ElementID) {
			return this.FindElement(ElementID);
		}
		public VCDPropertyElement FindElement(string id) {
			return this.m_pElements.FindElement(id);
		}
		public VCDPropertyElement FindElement(System.Guid id) {
			return this.m_pElements.FindElement(id);
		}
		public VCDPropertyElement FindElement() {
			return this.m_pElements.FindElement();
		}
		public VCDPropertyInterface FindInterface(string Path) {
			return this.m_pElements.FindInterface(Path);
		}
		public VCDPropertyInterface FindInterface(System.Guid element_id, System.Guid interface_id) {
			return this.m_pElements.FindInterface(element_id, interface_id);
		}
		public VCDPropertyInterface FindInterface(System.Guid id) {
			return this.m_pElements.FindInterface(id);
		}
		public VCDPropertyInterface FindInterface() {
			return this.m_pElements.FindInterface();
		}
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
			if (disposing) {
				this.VCDPropertyItemDtor();
			} else {
				this.vcdpropertyitemDtor();
			}
		}
		public void Dispose() {
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
	public unsafe class VCDPropertyItems : System.Collections.ReadOnlyCollectionBase, IDisposable {
		protected unsafe NativeItemsHandle* m_ppElement = null;
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
			if (disposing) {
				this.VCDPropertyItemsDtor();
			} else {
				this.vcdpropertyitemsDtor();
			}
		}
		private unsafe void vcdpropertyitemsDtor() {
			NativeItemsHandle* native = this.m_ppElement;
			if (native != null) {
				Runtime.NVI_VCDPropertyItems_appDtor(native);
				Runtime.delete(native);
			}
			this.m_ppElement = null;
		}

		private void VCDPropertyItemsDtor() {
			this.vcdpropertyitemsDtor();
		}
		public VCDPropertyItem get_Item(int index) {
			return (VCDPropertyItem) this.InnerList[index];
		}
		public int IndexOf(VCDPropertyItem value) {
			return this.InnerList.IndexOf(value);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public bool Contains(VCDPropertyItem value) {
			return this.InnerList.Contains(value);
		}
		[IndexerName("Supported")]
		public bool this[string ItemID] {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				return (this.FindItem(ItemID) != null);
			}
		}
		[IndexerName("Supported")]
		public bool this[System.Guid ItemID] {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				return (this.FindItem(ItemID) != null);
			}
		}
		public VCDPropertyItem FindItem(string ItemName) {
			if (ItemName == null) {
				throw new ArgumentNullException("ItemName");
			}
			try {
				System.Guid itemid = new System.Guid(ItemName);
				VCDPropertyItem item = this.FindItem(itemid);
				return item;
			} catch (System.FormatException) {
			}
			for (int i = 0; i < this.InnerList.Count; i++) {
				VCDPropertyItem candidate = (VCDPropertyItem) this.InnerList[i];
				if (candidate.Name == ItemName) {
					return candidate;
				}
			}
			return null;
		}
		public VCDPropertyItem FindItem(System.Guid ItemID) {
			if (ItemID == System.Guid.Empty) {
				throw new System.ArgumentException("ItemID", "ItemID == Guid::Empty, not a valid id.");
			}
			for (int i = 0; i < this.InnerList.Count; i++) {
				VCDPropertyItem item = (VCDPropertyItem) this.InnerList[i];
				if (item.ItemGUID == ItemID) {
					return item;
				}
			}
			return null;
		}
		public VCDPropertyElement FindElement(string ItemName, string ElementName) {
			VCDPropertyItem item = this.FindItem(ItemName);
			if (item != null) {
				return item.FindElement(ElementName);
			}
			return null;
		}
		public VCDPropertyElement FindElement(System.Guid ItemID, System.Guid ElementID) {
			VCDPropertyItem item = this.FindItem(ItemID);
			if (item != null) {
				return item.FindElement(ElementID);
			}
			return null;
		}
		public VCDPropertyElement FindElement(System.Guid ItemID) {
			return this.FindElement(ItemID, System.Guid.Empty);
		}
		public VCDPropertyInterface FindInterface(string ItemName, string ElementName, string InterfaceName) {
			VCDPropertyElement element;
			VCDPropertyInterface found;
			VCDPropertyItem item = this.FindItem(ItemName);
			if (item != null) {
				element = item.FindElement(ElementName);
				if (element != null) {
					found = element.FindInterface(InterfaceName);
					return found;
				}
			}
			return null;
		}
		public VCDPropertyInterface FindInterface(string ItemName, string ElementName) {
			VCDPropertyItem item = this.FindItem(ItemName);
			if (item != null) {
				return item.FindInterface(ElementName);
			}
			return null;
		}
		public VCDPropertyInterface FindInterface(System.Guid ItemID, System.Guid ElementID, System.Guid InterfaceID) {
			VCDPropertyItem item = this.FindItem(ItemID);
			if (item != null) {
				return item.FindInterface(ElementID, InterfaceID);
			}
			return null;
		}
		public VCDPropertyInterface FindInterface(System.Guid ItemID, System.Guid ElementID) {
			return this.FindInterface(ItemID, ElementID, System.Guid.Empty);
		}
		public VCDPropertyInterface FindInterface(System.Guid ItemID) {
			return this.FindInterface(ItemID, System.Guid.Empty, System.Guid.Empty);
		}
		public VCDAbsoluteValueProperty Find(System.Guid ItemID, System.Guid ElementID, out VCDAbsoluteValueProperty itf) {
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
		public T Find<T>(System.Guid ItemId, System.Guid ElementID) where T: VCDPropertyInterface {
			System.Type type = typeof(T);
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
			return null;
		}
		public VCDPropertyInterface Find(System.Guid ItemID, System.Guid ElementID, System.Guid InterfaceID) {
			return this.FindInterface(ItemID, ElementID, InterfaceID);
		}
		public VCDPropertyElement Find(System.Guid ItemID, System.Guid ElementID) {
			return this.FindElement(ItemID, ElementID);
		}
		public VCDPropertyItem Find(System.Guid ItemID) {
			return this.FindItem(ItemID);
		}
		public void Dispose() {
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

	}
	public class LibrarySetup{}
}
