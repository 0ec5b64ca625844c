using System;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using DShowLib;

namespace BRARERIX.Imaging;
//###
//### Class FrameFilterInfo (wrapper for ::DShowLib::FilterInfo 
//###

/// Wrapper class for <see cref="DShowLib.FilterInfo"/>.
public partial class FrameFilterInfo : IDisposable
{
	private unsafe DShowLib.FilterInfo* m_pInfo;

	private Type m_pNETFilterTypeRef;

	/// <summary>
	/// Releases the resources used by the <see cref="DShowLib.FrameFilterInfo"/> instance.
	/// If `disposing' equals true, the method has been called directly or indirectly by a
	/// user's code. Managed and unmanaged resources can be disposed.
	/// If `disposing' equals false, the method has been called by the runtime from inside
	/// the finalizer and you should not reference other objects. Only unmanaged resources
	/// can be disposed.
	/// </summary>
	/// <param name="disposing">Indicates whether disposing should be performed.</param>
	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// The disposing path also frees the native block, through cleanupManaged.
		if (disposing)
		{
			cleanupManaged();
			return;
		}
		cleanupNative();
	}

	/// <summary>
	/// Disposes the <see cref="DShowLib.FrameFilterInfo"/>.
	/// Called by the GC or directly by the user.
	/// </summary>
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

	/// <summary>Returns a human readable string representation of the frame filter info object.</summary>
	/// <returns>A human readable string representation of the frame filter info object.</returns>
	public override string ToString()
	{
		// Formats as "name [module]". After Dispose, both parts are empty.
		return Name + " [" + ModuleName + "]";
	}
}
//###
//### Class FrameFilter (wrapper for DShowLib::FrameFilter)
//###

/// <summary>
///  Wrapper class for <see cref="DShowLib.FrameFilter"/>.
/// </summary>
public partial class FrameFilter : IDisposable
{
	private unsafe FrameFilterSmartPtr* m_ppFilter;

	private FrameFilterInfo m_pFilterInfo;

	/// <summary>
	/// The returned cell stays owned by this filter and is null after Dispose.
	/// </summary>
	internal unsafe FrameFilterSmartPtr* getPtr()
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

	/// <summary>
	/// Same as Create(name, null): the first filter with this name in any module.
	/// </summary>
	public static FrameFilter Create(string name)
	{
		return FrameFilter.Create(name, null);
	}

	/// <summary>
	/// Releases the resources used by the <see cref="DShowLib.FrameFilter"/> instance.
	/// If `disposing' equals true, the method has been called directly or indirectly by a
	/// user's code. Managed and unmanaged resources can be disposed.
	/// If `disposing' equals false, the method has been called by the runtime from inside
	/// the finalizer and you should not reference other objects. Only unmanaged resources
	/// can be disposed.
	/// </summary>
	/// <param name="disposing">Indicates whether disposing should be performed.</param>
	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Both paths release the native cell, but only the disposing path also drops the info
		// reference.
		if (disposing)
		{
			cleanupManaged();
			return;
		}
		cleanupNative();
	}

	/// <summary>
	/// Disposes the <see cref="DShowLib.FrameFilter"/>.
	/// Called by the GC or directly by the user.
	/// </summary>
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
		FrameFilterSmartPtr* ppFilter = m_ppFilter;
		// Because the pointer is reset below, a second Dispose skips the release.
		if (ppFilter != null)
		{
			try
			{
				Module1.FrameFilterSmartPtr_destroy(ppFilter);
			}
			finally
			{
				// The cell memory is freed even if destroying the filter behind it throws.
				Module1.delete(ppFilter, 4u);
			}
		}
		m_ppFilter = null;
	}

	/// <summary>
	/// Gets the name of the filter.
	/// </summary>
	public string Name => FilterInfo.Name;

	/// <summary>
	/// Saves the actual filter parameters of the filter to a file.
	/// </summary>
	/// <param name="filename">The filename of the file where the filter data should be written to.</param>
	///
	/// <seealso cref="LoadFilterData"/>
	///
	public void SaveFilterData(string filename)
	{
		// FileMode.Create replaces an existing file.
		using (FileStream fileStream = new FileStream(filename, FileMode.Create, FileAccess.Write))
		using (StreamWriter streamWriter = new StreamWriter(fileStream))
		{
			streamWriter.Write(FilterData);
			streamWriter.Flush();
			streamWriter.Close();
			fileStream.Close();
		}
	}

	/// <summary>
	/// Loads filter parameters from a file to the filter.
	/// </summary>
	/// <param name="filename">The filename of the file that should be loaded.</param>
	///
	/// <seealso cref="SaveFilterData"/>
	///
	public void LoadFilterData(string filename)
	{
		string filterData;
		using (FileStream fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read))
		using (StreamReader streamReader = new StreamReader(fileStream))
		{
			// The whole file is read and closed before the text is applied, so a parse error
			// leaves no file open.
			filterData = streamReader.ReadToEnd();
			streamReader.Close();
			fileStream.Close();
		}
		FilterData = filterData;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	private bool checkFilterError(tFilterError e, string param_name)
	{
		// Returns true only for NO_ERROR, and every other code throws, so a return always means
		// success.
		if (e == tFilterError.NO_ERROR)
		{
			return true;
		}
		string text = null;
		if (param_name != null)
		{
			text = "Parameter name : " + param_name + ".";
		}
		// Invalid parameter and invalid value share one error code. Codes not listed map to
		// InvalidState.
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
