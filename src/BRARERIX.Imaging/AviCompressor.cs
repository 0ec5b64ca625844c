using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using DShowLib;

namespace BRARERIX.Imaging;
/// <summary>
/// This class represents an installed AVI codec.
/// </summary>
public partial class AviCompressor : IDisposable
{
	internal unsafe CodecSmartPtr* m_ppObjRef;

	internal unsafe _GUID* m_pUncompressedID;

	internal string m_pUncompressedName;

	/// <summary>Implicitly converts the aviCompressor object to a string representation with the compressor's name.</summary>
	/// <param name="dev">The aviCompressor object to convert.</param>
	/// <returns>A string containing the name of the compressor.</returns>
	/// <exception cref="System.NullReferenceException">dev is a null reference.</exception>
	public static implicit operator string(AviCompressor dev)
	{
		return dev.Name;
	}

	/// <summary>
	/// Releases the resources used by the <see cref="DShowLib.AviCompressor"/> instance.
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
		// The managed path ends in cleanupNative too, so native memory is released with either
		// argument.
		if (disposing)
		{
			cleanupManaged();
			return;
		}
		cleanupNative();
	}

	/// <summary>
	/// Disposes the <see cref="DShowLib.AviCompressor"/>.
	/// Called by the GC or directly by the user.
	/// </summary>
	public void Dispose()
	{
		this.Dispose(true);
		// Native state is already released, so finalization is no longer needed.
		GC.SuppressFinalize(this);
	}

	private void cleanupManaged()
	{
		m_pUncompressedName = null;
		cleanupNative();
	}

	private unsafe void cleanupNative()
	{
		// Both dispose paths end here. Nulling the pointers afterwards makes a repeated call a
		// no-op.
		CodecSmartPtr* ppObjRef = m_ppObjRef;
		if (ppObjRef != null)
		{
			try
			{
				Module1.CodecSmartPtr_destroy(ppObjRef);
			}
			finally
			{
				// The finally block frees the 8-byte smart-pointer allocation even when destroying
				// the codec throws.
				Module1.delete(ppObjRef, 8u);
			}
		}
		// Once this is null, isUncompressed() returns true. Name then returns m_pUncompressedName,
		// which cleanupManaged has already set to null.
		m_ppObjRef = null;
		// Freed whether or not a codec pointer was set. The size 16 matches a _GUID.
		Module1.delete(m_pUncompressedID, 16u);
		m_pUncompressedID = null;
	}

	/// <summary>
	/// Shows the codec property page.
	/// </summary>
	/// <remarks>
	/// This method opens a dialog where the codec can be configured. The configuration
	/// is done for all currently selected codecs.
	/// </remarks>
	///
	/// <exception cref="BRARERIX.Imaging.ICException">Thrown when no underlying native object is available.</exception>
	///
	public unsafe void ShowPropertyPage()
	{
		CodecSmartPtr* objRef = m_ppObjRef;
		if (objRef == null)
		{
			throw ICException.create(ICException.ErrorCodes.OptionNotAvailable);
		}
		Module1.Codec_showPropertyPage(Module1.CodecSmartPtr_get(objRef), 0);
	}

	/// <summary>
	/// Specifies whether it is possible to show a property page for the codec.
	/// </summary>
	public unsafe bool PropertyPageAvailable
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			CodecSmartPtr* objRef = m_ppObjRef;
			if (objRef == null)
			{
				return false;
			}
			return Module1.Codec_hasPropertyPage(Module1.CodecSmartPtr_get(objRef));
		}
	}

	/// <summary>Specifies the compressor data size.</summary>
	public unsafe int CompressorDataSize
	{
		get
		{
			if (m_ppObjRef == null)
			{
				return 0;
			}
			// Reads the whole configuration buffer from the codec just to measure its length.
			return CompressorData.Length;
		}
	}

	/// <summary>Returns a human readable string representation of the aviCompressor object.</summary>
	/// <returns>A human readable string representation of the aviCompressor object.</returns>
	public override string ToString()
	{
		return Name;
	}

	/// <summary>Specifies whether the compressor stands for uncompressed output.</summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe bool isUncompressed()
	{
		// Uncompressed is decided only by a null codec pointer, which a disposed compressor also
		// has.
		return m_ppObjRef == null;
	}
}
