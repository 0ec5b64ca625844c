using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using DShowLib;


namespace BRARERIX.Imaging
{
	///<summary>Defines a video format that is supported by either the capture device or 
	///the driver.</summary>
	public partial class VideoFormatDesc : IDisposable
	{
		
	}	
}
