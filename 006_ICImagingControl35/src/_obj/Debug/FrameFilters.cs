using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace BRARERIX.Imaging;
public class FrameFilters : CollectionBase
{
	internal bool m_bReadOnly;

	public FrameFilters()
	{
		m_bReadOnly = false;
	}

	public FrameFilter this[int index]
	{
		get
		{
			return (FrameFilter)base.List[index];
		}
		set
		{
			base.List[index] = value;
		}
	}

	public int Add(FrameFilter value)
	{
		return base.List.Add(value);
	}

	public int IndexOf(FrameFilter value)
	{
		return base.List.IndexOf(value);
	}

	public void Insert(int index, FrameFilter value)
	{
		base.List.Insert(index, value);
	}

	public void Remove(FrameFilter value)
	{
		base.List.Remove(value);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public bool Contains(FrameFilter value)
	{
		return base.List.Contains(value);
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
