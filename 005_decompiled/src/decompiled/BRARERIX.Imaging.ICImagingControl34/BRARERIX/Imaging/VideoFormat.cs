using DShowLib;
using Microsoft.Win32;
using System;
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
  public partial class VideoFormat : IDisposable
  {
#if LEGACY_V34
    public unsafe int BitsPerPixel => (int) Module1.app(this.m_ObjRef);

    [Obsolete("BinningFactor is deprecated, use BinningFactorHorizontal and BinningFactorVertical instead")]
    public unsafe int BinningFactor => Module1.apn(this.m_ObjRef);

    public unsafe int BinningFactorHorizontal => Module1.apm(this.m_ObjRef);

    public unsafe int BinningFactorVertical => Module1.apl(this.m_ObjRef);

    public unsafe int SkippingFactorHorizontal => Module1.apk(this.m_ObjRef);

    public unsafe int SkippingFactorVertical => Module1.apj(this.m_ObjRef);

    private void m_Dispose() => this.mf_Dispose();

    private unsafe void mf_Dispose()
    {
      VideoFormatItem* objRef = this.m_ObjRef;
      if (objRef != null)
      {
        Module1.alb(objRef);
        Module1.delete((void*) objRef);
      }
      this.m_ObjRef = null;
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
