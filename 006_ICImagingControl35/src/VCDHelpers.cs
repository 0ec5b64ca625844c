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
	public static class VCDIDs {
		public static System.String VCDInterface_Range = "{99B44940-BFE1-4083-ADA1-BE703F4B8E03}";
		public static System.String VCDInterface_Switch = "{99B44940-BFE1-4083-ADA1-BE703F4B8E04}";
		public static System.String VCDInterface_Button = "{99B44940-BFE1-4083-ADA1-BE703F4B8E05}";
		public static System.String VCDInterface_MapStrings = "{99B44940-BFE1-4083-ADA1-BE703F4B8E06}";
		public static System.String VCDInterface_AbsoluteValue = "{99B44940-BFE1-4083-ADA1-BE703F4B8E08}";

        public static System.String VCDElement_Value = "{B57D3000-0AC6-4819-A609-272A33140ACA}";
        public static System.String VCDElement_Auto = "{B57D3001-0AC6-4819-A609-272A33140ACA}";
        public static System.String VCDElement_OnePush = "{B57D3002-0AC6-4819-A609-272A33140ACA}";
        public static System.String VCDElement_AutoMaxValueAuto = "{65190390-1AD8-4E91-9021-66D64090CC85}";
        public static System.String VCDElement_AutoMaxValue = "{6519038F-1AD8-4E91-9021-66D64090CC85}";
        public static System.String VCDElement_AutoMinValue = "{65190391-1AD8-4E91-9021-66D64090CC85}";
        public static System.String VCDElement_AutoReference = "{6519038C-1AD8-4E91-9021-66D64090CC85}";

		// Camera properties
		public static System.String VCDID_Brightness             = "{284C0E06-010B-45BF-8291-09D90A459B28}";
		public static System.String VCDID_Contrast               = "{284C0E07-010B-45BF-8291-09D90A459B28}";
		public static System.String VCDID_Hue                    = "{284C0E08-010B-45BF-8291-09D90A459B28}";
		public static System.String VCDID_Saturation             = "{284C0E09-010B-45BF-8291-09D90A459B28}";
		public static System.String VCDID_Sharpness              = "{284C0E0A-010B-45BF-8291-09D90A459B28}";
		public static System.String VCDID_Gamma                  = "{284C0E0B-010B-45BF-8291-09D90A459B28}";
		public static System.String VCDID_ColorEnable            = "{284C0E0C-010B-45BF-8291-09D90A459B28}";
		public static System.String VCDID_WhiteBalance           = "{284C0E0D-010B-45BF-8291-09D90A459B28}";
		public static System.String VCDID_BacklightCompensation  = "{284C0E0E-010B-45BF-8291-09D90A459B28}";
		public static System.String VCDID_Gain                   = "{284C0E0F-010B-45BF-8291-09D90A459B28}";

		public static System.String VCDID_Pan                    = "{90D5702A-E43B-4366-AAEB-7A7A10B448B4}";
		public static System.String VCDID_Tilt                   = "{90D5702B-E43B-4366-AAEB-7A7A10B448B4}";
		public static System.String VCDID_Roll                   = "{90D5702C-E43B-4366-AAEB-7A7A10B448B4}";
		public static System.String VCDID_Zoom                   = "{90D5702D-E43B-4366-AAEB-7A7A10B448B4}";
		public static System.String VCDID_Exposure               = "{90D5702E-E43B-4366-AAEB-7A7A10B448B4}";
		public static System.String VCDID_Iris                   = "{90D5702F-E43B-4366-AAEB-7A7A10B448B4}";
		public static System.String VCDID_Focus                  = "{90D57030-E43B-4366-AAEB-7A7A10B448B4}";
		public static System.String VCDID_TriggerMode            = "{90D57031-E43B-4366-AAEB-7A7A10B448B4}";
		public static System.String VCDID_VCRCompatibilityMode   = "{90D57032-E43B-4366-AAEB-7A7A10B448B4}";
		public static System.String VCDID_SignalDetected         = "{90D57033-E43B-4366-AAEB-7A7A10B448B4}";
		public static System.String VCDID_TestPattern            = "{F7EAA79E-90FA-4969-B05F-9BDAF1A4328F}";
		public static System.String VCDID_MultiSlope             = "{630B1F3E-4A0A-4963-89B1-86BA8FDA2990}";

		public static System.String VCDElement_MultiSlope_SlopeValue0  = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3090}";
		public static System.String VCDElement_MultiSlope_ResetValue0  = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3091}";
		public static System.String VCDElement_MultiSlope_SlopeValue1  = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3190}";
		public static System.String VCDElement_MultiSlope_ResetValue1  = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3191}";
		public static System.String VCDElement_MultiSlope_SlopeValue2  = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3290}";
		public static System.String VCDElement_MultiSlope_ResetValue2  = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3291}";
		public static System.String VCDElement_MultiSlope_SlopeValue3  = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3390}";
		public static System.String VCDElement_MultiSlope_ResetValue3  = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3391}";
		public static System.String VCDElement_MultiSlope_SlopeValue4  = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3490}";
		public static System.String VCDElement_MultiSlope_ResetValue4  = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3491}";
		public static System.String VCDElement_MultiSlope_SlopeValue5  = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3590}";
		public static System.String VCDElement_MultiSlope_ResetValue5  = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3591}";
		public static System.String VCDElement_MultiSlope_SlopeValue6  = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3690}";
		public static System.String VCDElement_MultiSlope_ResetValue6  = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3691}";
		public static System.String VCDElement_MultiSlope_SlopeValue7  = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3790}";
		public static System.String VCDElement_MultiSlope_ResetValue7  = "{630B1F3E-4A0A-4963-89B1-86BA8FDA3791}";



		public static System.String VCDElement_WhiteBalanceBlue      = "{6519038A-1AD8-4E91-9021-66D64090CC85}";
		public static System.String VCDElement_WhiteBalanceRed       = "{6519038B-1AD8-4E91-9021-66D64090CC85}";
		public static System.String VCDElement_TriggerPolarity       = "{6519038D-1AD8-4E91-9021-66D64090CC85}";
		public static System.String VCDElement_TriggerMode           = "{6519038E-1AD8-4E91-9021-66D64090CC85}";
		public static System.String VCDElement_ResetValue            = "{B57D3003-0AC6-4819-A609-272A33140ACA}";

		// GPIO
		public static System.String VCDID_GPIO                       = "{86D89D69-9880-4618-9BF6-DED5E8383449}";

		public static System.String VCDElement_GPIOIn                = "{7D006621-761D-4B88-9C5F-8B906857A500}";
		public static System.String VCDElement_GPIOOut               = "{7D006621-761D-4B88-9C5F-8B906857A501}";
		public static System.String VCDElement_GPIOWrite             = "{7D006621-761D-4B88-9C5F-8B906857A502}";
		public static System.String VCDElement_GPIORead              = "{7D006621-761D-4B88-9C5F-8B906857A503}";

		// Strobe
		public static System.String VCDID_Strobe                     = "{DC320EDE-DF2E-4A90-B926-71417C71C57C}";

		public static System.String VCDElement_StrobePolarity        = "{B41DB628-0975-43F8-A9D9-7E0380580ACA}";
		public static System.String VCDElement_StrobeDuration        = "{B41DB628-0975-43F8-A9D9-7E0380580ACB}";
		public static System.String VCDElement_StrobeDelay           = "{B41DB628-0975-43F8-A9D9-7E0380580ACC}";
		public static System.String VCDElement_StrobeMode            = "{B41DB628-0975-43F8-A9D9-7E0380580ACD}";


		// Color Enhancement
		public static System.String VCDID_ColorEnhancement           = "{3A3A8F77-6440-46CC-940A-8752B02E6C29}";

		public static System.String VCDElement_WhiteBalanceGreen     = "{8407E480-175A-498C-8171-08BD987CC1AC}";

		// Partial scan offset
		public static System.String VCDID_PartialScanOffset          = "{2CED6FD6-AB4D-4C74-904C-D682E53B9CC5}";

		public static System.String VCDElement_PartialScanOffsetX    = "{5E59F654-7B47-4458-B4C6-5D4F0D175FC1}";
		public static System.String VCDElement_PartialScanOffsetY    = "{87FB6C02-98A8-46B0-B18D-6442D9775CD3}";
		public static System.String VCDElement_PartialScanAutoCenter = "{36EAA683-3321-44BE-9D73-E1FD4C3FdB87}";

		public static System.String VCDElement_SoftwareTrigger       = "{FDB4003C-552C-4FAA-B87B-42E888D54147}";
		public static System.String VCDElement_TriggerDelay          = "{C337CFB8-EA08-4E69-A655-586937B6AFEC}";
		public static System.String VCDElement_TriggerOperation      = "{859A76B9-E289-472B-AB05-C9B3F26DCAA0}";
		public static System.String VCDElement_OnePushRunning        = "{07D2DD39-3F10-4E0F-8EE5-3EED067A53C6}";

		// all other white balances
		public static System.String VCDElement_WhiteBalanceCY        = "{8C3430E8-0E35-4535-8015-EB17A740D44F}";
		public static System.String VCDElement_WhiteBalanceMG        = "{7747C873-614C-4492-BC93-CC9547698854}";

		// auto roi for exposure etc
		public static System.String VCDElement_AutoRoiEnable         = "{8CA6642E-D3E5-4ED8-95A1-B13D7131B465}";
		public static System.String VCDElement_AutoRoiLeft           = "{8CA6642F-D3E5-4ED8-95A1-B13D7131B465}";
		public static System.String VCDElement_AutoRoiTop            = "{8CA66430-D3E5-4ED8-95A1-B13D7131B465}";
		public static System.String VCDElement_AutoRoiRight          = "{8CA66431-D3E5-4ED8-95A1-B13D7131B465}";
		public static System.String VCDElement_AutoRoiBottom         = "{8CA66432-D3E5-4ED8-95A1-B13D7131B465}";
		public static System.String VCDElement_AutoRoiLeftRelative   = "{49E806F3-7CDA-48BA-A67B-CDEDE8728C99}";
		public static System.String VCDElement_AutoRoiTopRelative    = "{9333F45C-1AFC-42B0-80F7-6DFF083C86FD}";
		public static System.String VCDElement_AutoRoiWidthRelative  = "{67E6E9BC-8544-4CC8-A9C3-E463BE699B1E}";
		public static System.String VCDElement_AutoRoiHeightRelative = "{8EC2ED61-B33A-4590-9E62-C43228953B59}";

		// white balance mode
		public static System.String VCDElement_WhiteBalanceMode    = "{AB98F78D-18A6-4EB2-A556-C11010EC9DF7}";
		public static System.String VCDElement_Auto_Preset             = "{E5F037C5-A466-4F80-A717-3E506053274A}";
		public static System.String VCDElement_Auto_TemperaturePreset  = "{88143B6D-A1C5-45D6-BF7F-95F6447AB1BE}";
		public static System.String VCDElement_Temperature             = "{B8D65671-94E0-4DBB-9275-0C29D4F6BA87}";

		// Denoise
		public static System.String VCDID_Denoise                     = "{C3C9944A-E6F6-4E25-A0BE-53C066AB65D8}";


		//Highlight reduction
		public static System.String VCDID_Highlightreduction          = "{546541AD-C815-4D82-AFA9-9D59AF9F399E}";

		//IR cut filter
		public static System.String VCDID_IRCutFilter                 = "{7608DD7D-A1F8-4BB4-8A73-8884209E9019}";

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
			this.m_ppElement = (IntPtr*)(Marshal.AllocHGlobal(4));
			bool flag = false;
			try {
				this.m_ppElement = (((m_ppElement) != null ?
					 ((IntPtr*)CopyNativeMap(m_ppElement, pElem)) :
					 ((IntPtr*)null)));
				flag = true;
			} catch {
				if (!flag) {
					Marshal.FreeHGlobal(((IntPtr)(m_ppElement)));
				}

				throw;
			}
		}

		private void DestroyObject() {
			DeleteNative();
		}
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
				string[] CatIDs = this.Categories;

				if ((CatIDs == null)) {
					return (null);
				}

				System.Collections.Generic.Dictionary<string, string[]> Values = new System.Collections.Generic.Dictionary<string, string[]>();
				int i = 0;

				if ((i < ((int)((CatIDs.Length))))) {
					do {
						System.String CatID = CatIDs[i];
						string[] Items = get_ItemsInCategory(CatID);

						if ((Items != null)) {
							Values.Add(CatID, Items);
						}

						i = ((int)(((i + 1))));
					} while ((i < ((int)((CatIDs.Length)))));
				}

				return (Values);
			}
		}

		public System.Collections.Generic.Dictionary<System.String, System.Guid[]> ItemIDs {
			get {
				string[] CatIDs = this.Categories;

				if ((CatIDs == null)) {
					return (null);
				}

				System.Collections.Generic.Dictionary<string, Guid[]> Values = new System.Collections.Generic.Dictionary<string, Guid[]>();
				int i = 0;

				if ((i < ((int)((CatIDs.Length))))) {
					do {
						System.String CatID = CatIDs[i];
						Guid[] Items = this[CatID];

						if ((Items != null)) {
							Values.Add(CatID, Items);
						}

						i = ((int)(((i + 1))));
					} while ((i < ((int)((CatIDs.Length)))));
				}

				return (Values);
			}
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
			GC.SuppressFinalize(((object)(this)));
		}
	}

	public partial class VCDPropertyElement : System.Collections.ReadOnlyCollectionBase, System.IDisposable {
		protected unsafe IntPtr* m_ppElement;
		protected VCDPropertyItem m_pParent;

		private void DestroyObject() {
			m_pParent = null;
			DeleteNative();
		}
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
				return ((VCDPropertyInterface)(this.InnerList[index]));
			}
		}

		public System.Int32 IndexOf(BRARERIX.Imaging.VCDPropertyInterface value) {
			return (int)(InnerList.IndexOf(value));
		}

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public System.Boolean Contains(BRARERIX.Imaging.VCDPropertyInterface @value) {
			return (bool)(InnerList.Contains(@value));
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
				return VCDHelpers.ToString(this.ElementGUID);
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
				return ((T)(null));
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
			if (id == Guid.Empty) {
				return (this.FindInterface());
			}

			int i = 0;

			if ((i < ((int)((this.InnerList.Count))))) {
				do {
					VCDPropertyInterface Interface = ((VCDPropertyInterface)(this.InnerList[i]));

					if ((Interface.InterfaceGUID == id)) {
						return (Interface);
					}

					i = ((int)(((i + 1))));
				} while ((i < ((int)((this.InnerList.Count)))));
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
			GC.SuppressFinalize(((object)(this)));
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
			return (int)(InnerList.IndexOf(value));
		}

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public System.Boolean Contains(BRARERIX.Imaging.VCDPropertyElement @value) {
			return (bool)(InnerList.Contains(@value));
		}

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

			if ((id == "")) {
				return (this.FindElement());
			}

			try {
				System.Guid ElID = new System.Guid(id);
				return (this.FindElement(ElID));
			} catch (System.FormatException) {
			}

			int i = 0;

			if ((i < ((int)((this.InnerList.Count))))) {
				do {
					VCDPropertyElement Element = ((VCDPropertyElement)(this.InnerList[i]));

					if ((Element.Name == id)) {
						return (Element);
					}

					i = ((int)(((i + 1))));
				} while ((i < ((int)((this.InnerList.Count)))));
			}

			return (null);
		}

		public VCDPropertyElement FindElement(System.Guid id) {
			if (id == Guid.Empty) {
				return (this.FindElement());
			}

			int i = 0;

			if ((i < ((int)((this.InnerList.Count))))) {
				do {
					VCDPropertyElement Element = (VCDPropertyElement)(this.InnerList[i]);

					if ((Element.ElementGUID == id)) {
						return (Element);
					}

					i = ((int)(((i + 1))));
				} while ((i < ((int)((this.InnerList.Count)))));
			}

			return (null);
		}
		public VCDPropertyElement FindElement() {
			VCDPropertyElement Element = this.FindElement(VCDGUIDs.VCDElement_Value);
			if (Element == null) {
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

	public partial class VCDPropertyItem : System.IDisposable {
		protected unsafe IntPtr* m_ppElement;
		protected VCDPropertyElements m_pElements;
		private void DestroyObject() {

			m_pElements = null;
			DeleteNative();
		}
		private unsafe void DeleteNative() {
			IntPtr* pElem = m_ppElement;

			if ((pElem != null)) {
				ReleaseNativeItem(pElem);
				Marshal.FreeHGlobal(((IntPtr)(pElem)));
			}

			this.m_ppElement = null;
		}

		[System.Obsolete("Use VCDPropertyItem.ItemGUID")]
		public string ItemID {
			get {
				return VCDHelpers.ToString(this.ItemGUID);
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
		public T Find<T>(System.Guid ElementID) where T : VCDPropertyInterface {
			System.Type type = typeof(T);
			if ((type == typeof(VCDRangeProperty))) {
				System.Guid propids = VCDGUIDs.VCDInterface_Range;
				return ((T)(this.m_pElements.FindInterface(ElementID, propids)));
			} else if ((type == typeof(VCDSwitchProperty))) {
				System.Guid propids_1 = VCDGUIDs.VCDInterface_Switch;
				return ((T)(this.m_pElements.FindInterface(ElementID, propids_1)));
			} else if ((type == typeof(VCDButtonProperty))) {
				System.Guid propids_2 = VCDGUIDs.VCDInterface_Button;
				return ((T)(this.m_pElements.FindInterface(ElementID, propids_2)));
			} else if ((type == typeof(VCDMapStringsProperty))) {
				System.Guid propids_3 = VCDGUIDs.VCDInterface_MapStrings;
				return ((T)(this.m_pElements.FindInterface(ElementID, propids_3)));
			} else if ((type == typeof(VCDAbsoluteValueProperty))) {
				System.Guid propids_4 = VCDGUIDs.VCDInterface_AbsoluteValue;
				return ((T)(this.m_pElements.FindInterface(ElementID, propids_4)));
			} else
				return ((T)(null));
		}

		[System.Obsolete("Use VCDGUIDs")]
		public VCDPropertyElement FindElement(System.String id) {
			return (this.m_pElements.FindElement(id));
		}
		public VCDPropertyElement FindElement(System.Guid id) {
			return (this.m_pElements.FindElement(id));
		}
		public VCDPropertyElement FindElement() {
			return (this.m_pElements.FindElement());
		}
		[System.Obsolete("Use VCDGUIDs")]
		public VCDPropertyInterface FindInterface(System.String Path) {
			return (this.m_pElements.FindInterface(Path));
		}
		public VCDPropertyInterface FindInterface(System.Guid element_id, System.Guid interface_id) {
			return this.m_pElements.FindInterface(element_id, interface_id);
		}
		public VCDPropertyInterface FindInterface(System.Guid id) {
			return (this.m_pElements.FindInterface(id));
		}
		public VCDPropertyInterface FindInterface() {
			return (this.m_pElements.FindInterface());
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
			GC.SuppressFinalize(((object)(this)));
		}
	}


}
