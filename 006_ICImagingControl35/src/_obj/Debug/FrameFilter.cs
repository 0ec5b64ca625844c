using System;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using DShowLib;

namespace BRARERIX.Imaging;
public class FilterInfoAttribute : Attribute
{
	private string m_Name;

	public FilterInfoAttribute(string name)
	{
		m_Name = name;
	}

	public string Name => m_Name;
}
public partial class FrameFilterInfo : IDisposable
{
	private unsafe DShowLib.FilterInfo* m_pInfo;

	private Type m_pNETFilterTypeRef;

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			cleanupManaged();
			return;
		}
		cleanupNative();
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}

	private void cleanupManaged()
	{
		m_pNETFilterTypeRef = null;
		cleanupNative();
	}

	private unsafe void cleanupNative()
	{
		Module1.delete(m_pInfo, 592u);
		m_pInfo = null;
	}

	public override string ToString()
	{
		return Name + " [" + ModuleName + "]";
	}
}
public partial class FrameFilter : IDisposable
{
	private unsafe ak* m_ppFilter;

	private FrameFilterInfo m_pFilterInfo;

	internal unsafe ak* getPtr()
	{
		return m_ppFilter;
	}

	public static FrameFilter Create(FrameFilterInfo info)
	{
		if (info == null)
		{
			throw new ArgumentNullException("info");
		}
		return info.createFrameFilter();
	}

	public static FrameFilter Create(FrameFilterImpl impl)
	{
		if (impl == null)
		{
			throw new ArgumentNullException("impl");
		}
		return new FrameFilter(impl);
	}

	public static FrameFilter Create(string name)
	{
		return FrameFilter.Create(name, null);
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			cleanupManaged();
			return;
		}
		cleanupNative();
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}

	private void cleanupManaged()
	{
		m_pFilterInfo = null;
		cleanupNative();
	}

	private unsafe void cleanupNative()
	{
		ak* ppFilter = m_ppFilter;
		if (ppFilter != null)
		{
			try
			{
				Module1.awk(ppFilter);
			}
			finally
			{
				Module1.delete(ppFilter, 4u);
			}
		}
		m_ppFilter = null;
	}

	public string Name => FilterInfo.Name;

	public void SaveFilterData(string filename)
	{
		FileStream fileStream = new FileStream(filename, FileMode.Create, FileAccess.Write);
		StreamWriter streamWriter = new StreamWriter(fileStream);
		string value = FilterData;
		streamWriter.Write(value);
		streamWriter.Flush();
		streamWriter.Close();
		fileStream.Close();
	}

	public void LoadFilterData(string filename)
	{
		FileStream fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read);
		StreamReader streamReader = new StreamReader(fileStream);
		string filterData = streamReader.ReadToEnd();
		streamReader.Close();
		fileStream.Close();
		FilterData = filterData;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	private bool checkFilterError(tFilterError e, string param_name)
	{
		if (e == tFilterError.NO_ERROR)
		{
			return true;
		}
		string text = null;
		if (param_name != null)
		{
			text = "Parameter name : " + param_name + ".";
		}
		switch (e)
		{
		case tFilterError.ERROR_INVALID_PARAMETER:
		case tFilterError.ERROR_INVALID_PARAMETER_VALUE:
			throw ICException.create(ICException.ErrorCodes.FrameFilterParamIncompatibleValue, text);
		case tFilterError.PARAMETER_NOT_FOUND:
			throw ICException.create(ICException.ErrorCodes.FrameFilterParamNotFound, text);
		case tFilterError.ERROR_PROPERTY_UNAVAILABLE:
		case tFilterError.FILTER_ERROR_OTHER:
			throw ICException.create(ICException.ErrorCodes.FrameFilterParamInvalidState, text);
		}
		throw ICException.create(ICException.ErrorCodes.FrameFilterParamInvalidState, text);
	}
}
