#region
using System;
using System.Runtime.CompilerServices;
#endregion

namespace BRARERIX.Imaging
{
    /// <summary>
    /// This class represents a base sink class, which is the base
    /// for all sinks that can be attached to the ICImagingControl.
    /// </summary>
    public abstract partial class BaseSink : System.IDisposable
    {
        /// <summary>
        /// Clearing the control makes IsAttached false and stops SinkModeRunning from calling into
        /// the native sink.
        /// </summary>
        private void dispose_managed()
        {
            m_AttachedControl = null;
        }

        private void dispose_unmanaged() { }
    }
}
