using System;

namespace BRARERIX.Imaging
{
    public partial class FrameFilters : System.Collections.CollectionBase
    {
    }
}
