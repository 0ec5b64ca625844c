using System;
using System.Threading;

namespace BRARERIX.Imaging
{
    /// <summary>
    /// Proxy class forwarding calls to an instance of this control component back to it.
    /// </summary>    
    internal partial class ListenerProxy : System.MarshalByRefObject, IDisposable
    {
        #region private methods

        #endregion

    }
}
