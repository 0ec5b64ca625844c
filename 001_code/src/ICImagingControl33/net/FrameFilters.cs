using System;
using System.Collections;
using System.Runtime.InteropServices;
#if LEGACY_V33
using static BRARERIX.Imaging.NativeMethods;
#endif

namespace BRARERIX.Imaging
{
	public partial class FrameFilters : CollectionBase
	{
#if LEGACY_V33
		unsafe internal void getDSNSFrameFilter(CLR_ICSDK_tTISCAM_frame_filter_list* l)
		{
			CLR_NETSDK_FrameFilters_reserve(l, (uint)Count);
			for (int num = 0; num < Count; num++)
			{
				CLR_NETSDK_FrameFilters_push_back(l, CLR_GetExtFrameFilter_getDSNSFrameFilter(this[num].getPtr()));
			}
		}
#endif
	}
}
