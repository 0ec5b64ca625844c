using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using DShowLib;

namespace BRARERIX.Imaging
{
	///<summary>Encapsulates a video capture device.</summary>
	public partial class Device : System.IDisposable
	{
	}
}
