using System;

namespace BRARERIX.Imaging
{
    /// <summary>
    /// This sink allows for handling of the frames delivered from the driver via a pointer.
    /// To get the current image, call SnapImage of this class.
    /// </summary>
    public partial class FrameHandlerSink : BaseSink
    {
    }
}
