using System;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using static BRARERIX.Imaging.NativeMethods;

namespace BRARERIX.Imaging
{
	public partial class OverlayBitmap : IDisposable
	{
	}
}
