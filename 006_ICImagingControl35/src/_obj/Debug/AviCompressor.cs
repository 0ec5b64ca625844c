using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using DShowLib;

namespace BRARERIX.Imaging;
public partial class AviCompressor : IDisposable
{
	internal unsafe am* m_ppObjRef;

	internal unsafe _GUID* m_pUncompressedID;

	internal string m_pUncompressedName;

	public static implicit operator string(AviCompressor dev)
	{
		return dev.Name;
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
		m_pUncompressedName = null;
		cleanupNative();
	}

	private unsafe void cleanupNative()
	{
		am* ppObjRef = m_ppObjRef;
		if (ppObjRef != null)
		{
			try
			{
				Module1.bhc(ppObjRef);
			}
			finally
			{
				Module1.delete(ppObjRef, 8u);
			}
		}
		m_ppObjRef = null;
		Module1.delete(m_pUncompressedID, 16u);
		m_pUncompressedID = null;
	}

	public unsafe void ShowPropertyPage()
	{
		am* objRef = m_ppObjRef;
		if (objRef == null)
		{
			throw ICException.create(ICException.ErrorCodes.OptionNotAvailable);
		}
		Module1.bgy(Module1.bfm(objRef), 0);
	}

	public unsafe bool PropertyPageAvailable
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			am* objRef = m_ppObjRef;
			if (objRef == null)
			{
				return false;
			}
			return Module1.bgz(Module1.bfm(objRef));
		}
	}

	public unsafe int CompressorDataSize
	{
		get
		{
			if (m_ppObjRef == null)
			{
				return 0;
			}
			return CompressorData.Length;
		}
	}

	public override string ToString()
	{
		return Name;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe bool isUncompressed()
	{
		return m_ppObjRef == null;
	}
}
