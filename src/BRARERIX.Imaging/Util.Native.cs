/*
 * Interop helpers that reinterpret a native GUID and copy a string into a bounded native character
 * buffer.
 */
using System;

#nullable disable
namespace BRARERIX.Imaging
{
  internal partial class Util
  {
    internal static unsafe Guid SystemGuidFromWinGUID(_GUID* guid) => *(Guid*) guid;

    internal static unsafe void CopySystemStringToBuffer(string src, char* pBuffer, uint len)
    {
      if (len == 0U)
        return;
      // Leaves room for the terminator, so len 4 with "hello" writes "hel" plus a null char.
      int count = src == null ? 0 : Math.Min(src.Length, (int) len - 1);
      for (int index = 0; index < count; ++index)
        pBuffer[index] = src[index];
      pBuffer[count] = char.MinValue;
    }
  }
}
