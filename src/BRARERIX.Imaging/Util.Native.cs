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
      int num = src == null ? 0 : Math.Min(src.Length, (int) len - 1);
      for (int index = 0; index < num; ++index)
        pBuffer[index] = src[index];
      pBuffer[num] = char.MinValue;
    }
  }
}
