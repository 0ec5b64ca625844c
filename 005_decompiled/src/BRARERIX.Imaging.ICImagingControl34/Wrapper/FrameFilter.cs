using DShowLib;
using System;
using Microsoft.Win32;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security;

namespace BRARERIX.Imaging
{
	public partial class FrameFilterInfo : IDisposable
	{
	}

	public partial class FrameFilter : IDisposable
	{
	}

	public partial class FrameFilters : CollectionBase
	{
	}

} //namespace BRARERIX.Imaging
