using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace BRARERIX.Imaging
{
	public partial class FrameFilters : CollectionBase
	{
	}
}
