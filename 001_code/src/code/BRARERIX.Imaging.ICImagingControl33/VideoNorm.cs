using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using DShowLib;


namespace BRARERIX.Imaging
{
	///<summary>Encapsulates a video norm object for analog frame grabbers.</summary>
	public partial class VideoNorm : IDisposable
	{
	}
}
