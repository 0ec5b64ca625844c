using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using DShowLib;


namespace BRARERIX.Imaging
{
	///<summary>Encapsulates a video format.</summary>
	public partial class VideoFormat : IDisposable
	{
	}
}
