using System;

namespace BRARERIX.Imaging
{
    public partial class FrameFilters : System.Collections.CollectionBase
    {
#if LEGACY_V32
        internal unsafe void getDSNSFrameFilter(NativeFrameFilterVector* filterVector)
        {
            BRARERIX.Imaging.Module1.afs(filterVector, (ulong)Count);
            for (int i = 0; i < Count; i++)
            {
                BRARERIX.Imaging.Module1.afr(filterVector, BRARERIX.Imaging.Module1.ye(this[i].getPtr()));
            }
        }
#endif
    }
}
