namespace BRARERIX.Imaging {
	using System;

	public unsafe partial class VCDPropertyItems {
		/// <summary>
		/// Builds the property items of the device currently opened by the grabber.
		/// Without a device, or if the device has no properties, the collection is empty.
		/// </summary>
		internal VCDPropertyItems(DShowLib.Grabber* pGrabber) {
			this.m_ppElement = GrabberFunctions.gGetVCDPropertyItems(pGrabber);
			// A null list means no device. The collection stays empty and CategoryMap returns
			// null, so other members can rely on this single check.
			if (this.m_ppElement == null) {
				return;
			}
			int count = NativeModule.GetVCDItemCount(this.m_ppElement);
			for (int i = 0; i < count; i++) {
				// Items are added in native order, so index i here is also the collection index
				// that get_Item uses.
				this.InnerList.Add(new VCDPropertyItem(NativeModule.GetVCDItem(this.m_ppElement, i)));
			}
		}

		/// <summary>
		/// The categories of the device's properties and the items in each category.
		/// Null if the collection has no device.
		/// </summary>
		public VCDCategoryMap CategoryMap {
			get {
				if (this.m_ppElement == null) {
					return null;
				}
				return new VCDCategoryMap(NativeModule.GetVCDCategoryMap(this.m_ppElement));
			}
		}
	}
}
