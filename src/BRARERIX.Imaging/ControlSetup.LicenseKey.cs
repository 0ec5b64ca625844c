using System;
using System.Threading;

namespace BRARERIX.Imaging
{
    internal partial class ControlSetup
    {
        /// <summary>
        /// Initialize the library. Every call must be balanced by a call to ExitLibrary();
        /// the native library is started by the first call only.
        /// </summary>
        /// <param name="licenseKey">Kept for compatibility with older versions; it is not evaluated.</param>
        public static void InitLibrary(string licenseKey)
        {
            // Interlocked makes concurrent first calls start the native library exactly once. Only
            // the caller that sees 1 runs it.
            if (System.Threading.Interlocked.Increment(ref Module1.s_LibInitCount) == 1)
            {
                LibFunctions.InitLibrary();
            }
        }
    }
}
