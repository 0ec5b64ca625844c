using DShowLib;
using System;
using Microsoft.Win32;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security;

namespace BRARERIX.Imaging
{
	public partial class FrameFilterInfo : IDisposable
	{
#if LEGACY_V34
		private void ClearAll()
		{
			/* Cleanup of members of reference type <see cref='System.Type m_pNETFilterTypeRef'/> */
			m_pNETFilterTypeRef = null;
			/* Cleanup of members with native code */
			ClearNative();
		}
		
		private unsafe void ClearNative()
		{
			UnsafeNativeMethods.@delete(m_pInfo);
			m_pInfo = null;
		}
#endif
	}

	public partial class FrameFilter : IDisposable
	{
#if LEGACY_V34
		private void ClearAll()
		{
			/* Cleanup of members of reference type <see cref='BRARERIX.Imaging.FrameFilterInfo m_pFilterInfo'/> */
			m_pFilterInfo = null;
			/* Cleanup of members with native code */
			ClearNative();
		}

		private unsafe void ClearNative()
		{
			NativeCursor* pFilter = m_ppFilter;
			if (pFilter != null)
			{
				UnsafeNativeMethods.DestroyFrameFilter(pFilter);
				UnsafeNativeMethods.@delete(pFilter);
			}
			m_ppFilter = null;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		private bool checkFilterError(DShowLib.tFilterError dsErr, string param_name)
		{
			if (dsErr == tFilterError.NoError)
			{
				return true;
			}
			
			string sParam = null;
			if (!(param_name == null))
			{
				sParam = "Parameter name : " + param_name + ".";
			}
			switch (dsErr)
			{
				case tFilterError.NotFound : 
					throw ICException.create(ICException.ErrorCodes.FrameFilterParamNotFound, sParam);
				case tFilterError.NotSimpleType : 
					throw ICException.create(ICException.ErrorCodes.FrameFilterParamIncompatibleValue, sParam);
				case tFilterError.InvalidValue : 
					throw ICException.create(ICException.ErrorCodes.FrameFilterParamIncompatibleValue, sParam);
				case tFilterError.InternalError : 
					throw ICException.create(ICException.ErrorCodes.FrameFilterParamInvalidState, sParam);
				default : 
					throw ICException.create(ICException.ErrorCodes.FrameFilterParamInvalidState, sParam);
			}
		}
#endif
	}

	public partial class FrameFilters : CollectionBase
	{
#if LEGACY_V34
		internal unsafe void getDSNSFrameFilter(NativeFilterList* list)
		{
			UnsafeNativeMethods.ReserveFilterList(list, (uint)Count);
			for (int i = 0; i < Count; i++)
			{
				UnsafeNativeMethods.AddToFilterList(list, UnsafeNativeMethods.GetFrameFilter(this[i].getPtr()));
			}
		}
#endif
	}

} //namespace BRARERIX.Imaging
