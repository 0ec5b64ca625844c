using System;
using System.Collections;
using System.Runtime.InteropServices;
using static BRARERIX.Imaging.NativeMethods;

namespace BRARERIX.Imaging
{
	public class FrameFilters : CollectionBase
	{
		internal bool m_bReadOnly;

		public FrameFilter this[int index]
		{
			get
			{
				return (FrameFilter)List[index];
			}
			set
			{
				List[index] = value;
			}
		}

		public int Add(FrameFilter value)
		{
			return List.Add(value);
		}

		public int IndexOf(FrameFilter value)
		{
			return List.IndexOf(value);
		}

		public void Insert(int index, FrameFilter value)
		{
			List.Insert(index, value);
		}

		public void Remove(FrameFilter value)
		{
			List.Remove(value);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool Contains(FrameFilter value)
		{
			return List.Contains(value);
		}

		unsafe internal void getDSNSFrameFilter(CLR_ICSDK_tTISCAM_frame_filter_list* l)
		{
			CLR_NETSDK_FrameFilters_reserve(l, (uint)Count);
			for (int num = 0; num < Count; num++)
			{
				CLR_NETSDK_FrameFilters_push_back(l, CLR_GetExtFrameFilter_getDSNSFrameFilter(this[num].getPtr()));
			}
		}

		protected override void OnInsert(int index, object value)
		{
			if (m_bReadOnly)
			{
				throw new InvalidOperationException("FrameFilters collection is currently readonly.");
			}
		}

		protected override void OnRemove(int index, object value)
		{
			if (m_bReadOnly)
			{
				throw new InvalidOperationException("FrameFilters collection is currently readonly.");
			}
		}

		protected override void OnSet(int index, object oldValue, object newValue)
		{
			if (m_bReadOnly)
			{
				throw new InvalidOperationException("FrameFilters collection is currently readonly.");
			}
		}

		protected override void OnValidate(object value)
		{
			_ = (FrameFilter)value;
		}
	}
}
