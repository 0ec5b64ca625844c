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
  public partial class InputChannel : IDisposable
  {
  }
}
