using System;
using System.Collections.Generic;
using DShowLib;

namespace BRARERIX.Imaging;
public partial class AviCompressor
{
	/// <summary>Name of the entry that stands for uncompressed output (no codec).</summary>
	internal const string UncompressedName = "Uncompressed";

	/// <summary>Creates the wrapper of a native codec. The new object owns the codec and releases it on Dispose.</summary>
	internal unsafe AviCompressor(CodecSmartPtr* codec)
	{
		// Takes ownership of the native codec pointer. cleanupNative destroys and deletes it, so
		// the caller must not release it as well.
		m_ppObjRef = codec;
	}

	/// <summary>Creates the entry that stands for uncompressed output.</summary>
	internal unsafe AviCompressor(string uncompressedName)
	{
		// A null codec pointer is what isUncompressed() tests for. This entry therefore takes its
		// Name from m_pUncompressedName and has no codec data.
		m_ppObjRef = null;
		m_pUncompressedName = uncompressedName;
	}

	/// <summary>Returns the name of the compressor.</summary>
	public unsafe string Name
	{
		get
		{
			if (isUncompressed())
			{
				return m_pUncompressedName;
			}
			return Native.getCodecName(m_ppObjRef);
		}
	}

	/// <summary>
	/// Gets or sets the configuration data of the codec. The data can be saved and assigned
	/// to the same codec later to restore its configuration.
	/// </summary>
	/// <exception cref="BRARERIX.Imaging.ICException">Thrown when no underlying native object is available,
	/// or when the passed data does not fit to the compressor.</exception>
	public unsafe byte[] CompressorData
	{
		get
		{
			if (m_ppObjRef == null)
			{
				// The uncompressed entry has no codec, so it reports empty data instead of
				// throwing.
				return new byte[0];
			}
			return Native.getCodecData(m_ppObjRef);
		}
		set
		{
			if (value == null)
			{
				throw new ArgumentNullException("value");
			}
			if (m_ppObjRef == null)
			{
				throw ICException.create(ICException.ErrorCodes.OptionNotAvailable);
			}
			if (!Native.setCodecData(m_ppObjRef, value))
			{
				throw ICException.create(ICException.ErrorCodes.DataIncompatible);
			}
		}
	}

	/// <summary>
	/// Returns all available compressors. The first entry stands for uncompressed output,
	/// the others for the installed codecs.
	/// </summary>
	public static unsafe AviCompressor[] AviCompressors
	{
		get
		{
			List<AviCompressor> list = new List<AviCompressor>();
			// Added first, so index 0 is always uncompressed output, even when no codec is
			// installed.
			list.Add(new AviCompressor(UncompressedName));
			CodecSmartPtr*[] codecs = Native.enumCodecs();
			for (int i = 0; i < codecs.Length; i++)
			{
				// Every read of this property creates new wrappers that own new native pointers,
				// so each returned entry should be disposed.
				list.Add(new AviCompressor(codecs[i]));
			}
			return list.ToArray();
		}
	}
}
