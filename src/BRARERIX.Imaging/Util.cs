/*
 * Moves bytes between managed arrays and native buffers, and converts between media subtype GUIDs,
 * ICImagingControlColorformats values and System.Drawing PixelFormat values. The byte-array
 * helpers use a size-query protocol: a null destination reports the needed length through len, and
 * a non-null one receives as many bytes as fit, after which len holds the count copied. The format
 * converters come in pairs. The path between PixelFormat and color format goes through the subtype
 * GUID, so it can only produce formats that have both a subtype mapping and a PixelFormat mapping.
 */
using Microsoft.Win32;
using System;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Security;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Serialization;

#nullable disable
namespace BRARERIX.Imaging
{
  internal partial class Util
  {
    /// <summary>
    /// On entry *len holds the destination capacity in bytes; on return it holds the bytes written,
    /// or the full source length when pData is null. Example: a 10-byte source with *len of 4
    /// copies 4 bytes and leaves *len at 4, while *len of 16 copies all 10 bytes and sets *len to
    /// 10.
    /// </summary>
    internal static unsafe int copyCArrayFromSystemByteArray(byte* pData, uint* len, byte[] srcArray)
    {
      if (srcArray == null)
        throw new ArgumentNullException(nameof (srcArray));
      if (pData != null)
      {
        int length = srcArray.Length;
        int capacity = *(int*) len;
        // Copies the smaller of the source length and the capacity, so no more than capacity bytes
        // are written to pData.
        int count = length >= capacity ? capacity : length;
        int index = 0;
        if (0 < count)
        {
          do
          {
            pData[index] = srcArray[index];
            ++index;
          }
          while (index < count);
        }
        *len = (uint) count;
      }
      else
      {
        *len = (uint) srcArray.Length;
      }
      // Returns 0 on each path that does not throw; callers detect truncation by comparing *len
      // with the source length.
      return 0;
    }

    /// <summary>
    /// Allocates *len bytes with Module1.@new, stores the pointer in *pData and then fills it, so
    /// *len must already hold the wanted size; the caller receives the new block.
    /// </summary>
    internal static unsafe int createCArrayFromSystemByteArray(
      byte** pData,
      uint* len,
      byte[] srcArray)
    {
      if (srcArray == null)
        throw new ArgumentNullException(nameof (srcArray));
      void* pointer = Module1.@new(*len);
      *pData = (byte*) pointer;
      return Util.copyCArrayFromSystemByteArray((byte*) pointer, len, srcArray);
    }

    /// <summary>
    /// Guid.ToString() gives the hyphenated 36-character form; this uppercases it and wraps it in
    /// braces, giving 38 characters.
    /// </summary>
    internal static string GUIDStringFromSystemGuid(Guid guid)
    {
      return "{" + guid.ToString().ToUpper() + "}";
    }

    /// <summary>
    /// Tests the GUID against each known subtype in turn; the RGB8 subtype maps to ICY8. Any
    /// unlisted GUID yields IncompatibleColorformat instead of throwing.
    /// </summary>
    internal static ICImagingControlColorformats convMediaSubType(Guid value)
    {
      if (value == MediaSubtypes.RGB32)
        return ICImagingControlColorformats.ICRGB32;
      if (value == MediaSubtypes.RGB24)
        return ICImagingControlColorformats.ICRGB24;
      if (value == MediaSubtypes.RGB565)
        return ICImagingControlColorformats.ICRGB565;
      if (value == MediaSubtypes.RGB555)
        return ICImagingControlColorformats.ICRGB555;
      if (value == MediaSubtypes.RGB8)
        return ICImagingControlColorformats.ICY8;
      if (value == MediaSubtypes.UYVY)
        return ICImagingControlColorformats.ICUYVY;
      if (value == MediaSubtypes.Y800)
        return ICImagingControlColorformats.ICY800;
      if (value == MediaSubtypes.YGB1)
        return ICImagingControlColorformats.ICYGB1;
      if (value == MediaSubtypes.YGB0)
        return ICImagingControlColorformats.ICYGB0;
      if (value == MediaSubtypes.BY8)
        return ICImagingControlColorformats.ICBY8;
      if (value == MediaSubtypes.Y16)
        return ICImagingControlColorformats.ICY16;
      return value == MediaSubtypes.RGB64 ? ICImagingControlColorformats.ICRGB64 : ICImagingControlColorformats.IncompatibleColorformat;
    }

    /// <summary>
    /// Reverses the GUID overload, but any unlisted value, including IncompatibleColorformat,
    /// throws ArgumentException.
    /// </summary>
    internal static Guid convMediaSubType(ICImagingControlColorformats value)
    {
      switch (value)
      {
        case ICImagingControlColorformats.ICRGB32:
          return MediaSubtypes.RGB32;
        case ICImagingControlColorformats.ICRGB24:
          return MediaSubtypes.RGB24;
        case ICImagingControlColorformats.ICRGB565:
          return MediaSubtypes.RGB565;
        case ICImagingControlColorformats.ICRGB555:
          return MediaSubtypes.RGB555;
        case ICImagingControlColorformats.ICY8:
          return MediaSubtypes.RGB8;
        case ICImagingControlColorformats.ICUYVY:
          return MediaSubtypes.UYVY;
        case ICImagingControlColorformats.ICY800:
          return MediaSubtypes.Y800;
        case ICImagingControlColorformats.ICYGB1:
          return MediaSubtypes.YGB1;
        case ICImagingControlColorformats.ICYGB0:
          return MediaSubtypes.YGB0;
        case ICImagingControlColorformats.ICBY8:
          return MediaSubtypes.BY8;
        case ICImagingControlColorformats.ICY16:
          return MediaSubtypes.Y16;
        case ICImagingControlColorformats.ICRGB64:
          return MediaSubtypes.RGB64;
        default:
          throw new ArgumentException("Value not defined.", nameof (value));
      }
    }

    /// <summary>
    /// Goes through the subtype GUID, so color formats without a PixelFormat counterpart, such as
    /// ICUYVY or ICY16, come back as PixelFormat.Undefined.
    /// </summary>
    internal static PixelFormat convPixelFormatICCF(
      ICImagingControlColorformats fmt)
    {
      return Util.convPixelFormat(Util.convMediaSubType(fmt));
    }

    /// <summary>
    /// Throws ArgumentException for any PixelFormat that the GUID converter does not list. Because
    /// Format8bppIndexed maps back to RGB8, ICY800 converted to a PixelFormat and back returns
    /// ICY8.
    /// </summary>
    internal static ICImagingControlColorformats convPixelFormatICCF(PixelFormat fmt) => Util.convMediaSubType(Util.convPixelFormat(fmt));

    /// <summary>
    /// Both Y800 and RGB8 map to Format8bppIndexed, so this direction is not one-to-one.
    /// </summary>
    internal static PixelFormat convPixelFormat(Guid value)
    {
      if (value == MediaSubtypes.RGB32)
        return PixelFormat.Format32bppRgb;
      if (value == MediaSubtypes.RGB24)
        return PixelFormat.Format24bppRgb;
      if (value == MediaSubtypes.RGB565)
        return PixelFormat.Format16bppRgb565;
      if (value == MediaSubtypes.RGB555)
        return PixelFormat.Format16bppRgb555;
      if (value == MediaSubtypes.RGB8)
        return PixelFormat.Format8bppIndexed;
      return value == MediaSubtypes.Y800 ? PixelFormat.Format8bppIndexed : PixelFormat.Undefined;
    }

    internal static Guid convPixelFormat(PixelFormat fmt)
    {
      // Splits on the enum's numeric order: Format8bppIndexed and Format32bppRgb have larger
      // values than Format24bppRgb, so they are tested in the else branch. Any other format falls
      // through to the throw.
      if (fmt <= PixelFormat.Format24bppRgb)
      {
        switch (fmt)
        {
          case PixelFormat.Format16bppRgb555:
            return MediaSubtypes.RGB555;
          case PixelFormat.Format16bppRgb565:
            return MediaSubtypes.RGB565;
          case PixelFormat.Format24bppRgb:
            return MediaSubtypes.RGB24;
        }
      }
      else
      {
        if (fmt == PixelFormat.Format8bppIndexed)
          return MediaSubtypes.RGB8;
        if (fmt == PixelFormat.Format32bppRgb)
          return MediaSubtypes.RGB32;
      }
      throw new ArgumentException("The passed PixelFormat cannot be converted to a subtype.");
    }

    /// <summary>
    /// Copies exactly len bytes from native memory into a new array; pData must point to at least
    /// that many readable bytes.
    /// </summary>
    internal static unsafe byte[] ToManagedByteArray(byte* pData, uint len)
    {
      if (pData == null)
        throw new ArgumentNullException(nameof (pData));
      byte[] data = new byte[(int) len];
      Marshal.Copy(new IntPtr(pData), data, 0, (int) len);
      return data;
    }
  }
}
