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
  public partial class Device : IDisposable
  {
#if LEGACY_V34
    private void m_Dispose() => this.mf_Dispose();

    private unsafe void mf_Dispose()
    {
      VideoCaptureDeviceItem* objRef = this.m_ObjRef;
      if (objRef != null)
      {
        Module1.alo(objRef);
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
