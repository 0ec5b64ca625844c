using System;
using System.Threading;

namespace BRARERIX.Imaging
{
    /// <summary>
    /// Initialization and shutdown of the control library.
    /// </summary>
    internal partial class ControlSetup
    {
        /// <summary>
        /// Initialize the library without a license key.
        /// </summary>
        public static void InitLibrary()
        {
            InitLibrary(null);
        }

        /// <summary>
        /// Release the library when the last user has finished with it.
        /// </summary>
        public static void ExitLibrary()
        {
            // Clean up all objects.
            GC.Collect();
            // Finalizers run first so that wrapper objects release native resources before the
            // library may shut down.
            GC.WaitForPendingFinalizers();

            // The library shuts down only when the count reaches zero. The overlay is shut down
            // only if Module1.ExitLibrary also returns true.
            if ((System.Threading.Interlocked.Decrement(ref Module1.s_LibInitCount) == 0) && Module1.ExitLibrary())
            {
                Module1.ShutdownOverlay();
            }
        }

        /// <summary>
        /// Test whether the library is initialized.
        /// </summary>
        /// <returns>true if initialized, else false.</returns>
        public static Boolean IsInitialized()
        {
            // Calling ExitLibrary more often than InitLibrary leaves the count below zero, and
            // this then reports false.
            return (Module1.s_LibInitCount > 0);
        }
    }
}
