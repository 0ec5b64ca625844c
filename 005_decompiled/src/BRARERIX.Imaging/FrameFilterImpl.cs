using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace BRARERIX.Imaging
{
    public abstract unsafe partial class FrameFilterImpl
    {
    }
}
