using System;
using System.Runtime;

namespace BRARERIX.Imaging
{
    /// <summary>
    /// This class represents an installed AVI codec.
    /// </summary>
    public partial class AviCompressor : IDisposable
    {
        #region IDisposable Support
        #endregion
    }
}
