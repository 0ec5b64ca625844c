using Microsoft.Win32;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Serialization;

#nullable disable
namespace BRARERIX.Imaging
{
  public partial class VideoFormatDesc : IDisposable
  {
#if LEGACY_V34
    private unsafe NativeAnchor* m_pObjRef;

    [Obsolete("BinningFactor is deprecated, use BinningFactorHorizontal and BinningFactorVertical instead")]
    public unsafe int BinningFactor => Module1.apd(Module1.aoq(this.m_pObjRef));

    public unsafe bool IsROIFormat => Module1.aoy(Module1.aoq(this.m_pObjRef));

    public unsafe int BinningFactorHorizontal => Module1.apc(Module1.aoq(this.m_pObjRef));

    public unsafe int BinningFactorVertical => Module1.apb(Module1.aoq(this.m_pObjRef));

    public unsafe int SkippingFactorHorizontal => Module1.apa(Module1.aoq(this.m_pObjRef));

    public unsafe int SkippingFactorVertical => Module1.aoz(Module1.aoq(this.m_pObjRef));

    public VideoFormat CreateVideoFormat(Size size) => this.CreateVideoFormat(size.Width, size.Height);

    private void m_Dispose() => this.mf_Dispose();

    private unsafe void mf_Dispose()
    {
      NativeAnchor* ptr = this.m_pObjRef;
      if (ptr != null)
      {
        Module1.ajt(ptr);
        Module1.delete((void*) ptr);
      }
      this.m_pObjRef = null;
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool @explicit)
    {
      if (@explicit)
        this.m_Dispose();
      else
        this.mf_Dispose();
    }
#endif
  }
}
