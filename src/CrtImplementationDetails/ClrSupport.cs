/*
 * Defines exception types for a C++ module that fails to load, plus a process-wide stack of
 * cleanup callbacks. The static constructor of ModuleUninitializer creates its one instance. That
 * instance subscribes SingletonDomainUnload to both DomainUnload and ProcessExit. AddHandler
 * pushes callbacks, and SingletonDomainUnload invokes them when either event fires. Both methods
 * take the same static lock, so a callback can't be pushed while the stack is being walked.
 */
using System;
using System.Collections;
using System.Threading;
using System.Security;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;

namespace CrtImplementationDetails
{
    [Serializable]
    internal class ModuleLoadException : Exception
    {
        public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";
        
        protected ModuleLoadException(SerializationInfo info, StreamingContext context) : base(info, context) 
		{
		}

        public ModuleLoadException(string message, Exception innerException) : base(message, innerException) 
		{
		}

        public ModuleLoadException(string message) : base(message) 
		{
		}
    }

    [Serializable]
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        /// <summary>
        /// The placeholders are filled, in order, with the runtime type, the message, the primary
        /// (inner) exception text and the nested exception text.
        /// </summary>
        private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";
        private Exception nestedException;

        protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context) : base(info, context) 
		{
            // This reads the value that GetObjectData stores under the "NestedException" key, so
            // the two key strings must stay identical.
            this.NestedException = (Exception) info.GetValue("NestedException", typeof(Exception));
		}

        public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException) 
		{
            this.NestedException = nestedException;
		}

        public Exception NestedException
        {
            get { return this.nestedException; }
            set { this.nestedException = value; }
        }

        public override string ToString()
        {
            // A missing inner or nested exception becomes an empty string, so that section of the
            // formatted text prints empty.
            string inner = (this.InnerException != null) ? this.InnerException.ToString() : string.Empty;
            string nested = (this.NestedException != null) ? this.NestedException.ToString() : string.Empty;
            return string.Format(formatString, this.GetType(), (this.Message != null) ? this.Message : string.Empty, (inner != null) ? inner : string.Empty, (nested != null) ? nested : string.Empty);
        }

        [SecurityCritical]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("NestedException", this.NestedException, typeof(Exception));
        }
    }

    internal class ModuleUninitializer : Stack
    {
        /// <summary>
        /// Stack's enumerator throws if the stack changes mid-walk, so pushes and the walk in
        /// SingletonDomainUnload must both hold this lock.
        /// </summary>
        private static object @lock;
        internal static ModuleUninitializer _ModuleUninitializer;

        [SecurityCritical]
        static ModuleUninitializer()
        {
            @lock = new object();
            _ModuleUninitializer = new ModuleUninitializer();
        }

        [SecuritySafeCritical]        
        private ModuleUninitializer()
        {
            // One delegate instance is attached to both events.
            EventHandler singletonDomainUnload = new EventHandler(this.SingletonDomainUnload);
            AppDomain.CurrentDomain.DomainUnload += singletonDomainUnload;
            AppDomain.CurrentDomain.ProcessExit += singletonDomainUnload;
        }

        [SecuritySafeCritical]
        internal void AddHandler(EventHandler handler)
        {
            bool lockTaken = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                // lockTaken becomes true only once the lock is actually held, so the finally block
                // releases it only if this call acquired it.
                Monitor.Enter(ModuleUninitializer.@lock, ref lockTaken);
                // The handler's target method is prepared ahead of time so it can run during
                // unload inside constrained execution regions.
                RuntimeHelpers.PrepareDelegate(handler);
                this.Push(handler);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(ModuleUninitializer.@lock);
                }
            }
        }

        [SecurityCritical, PrePrepareMethod]
        private void SingletonDomainUnload(object source, EventArgs arguments)
        {
            bool lockTaken = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(ModuleUninitializer.@lock, ref lockTaken);
                // A Stack enumerates from the top, so callbacks run in reverse order of
                // registration: adding A and then B runs B first, then A.
                IEnumerator enumerator = this.GetEnumerator();
                try
                {
                    // If a callback throws, the loop stops and the remaining callbacks are
                    // skipped, while both finally blocks still dispose the enumerator and release
                    // the lock.
                    while (enumerator.MoveNext())
                    {
                        ((EventHandler)enumerator.Current)(source, arguments);
                    }
                }
                finally
                {
                    // The enumerator is disposed only if it implements IDisposable, because the
                    // non-generic IEnumerator interface does not require it.
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(ModuleUninitializer.@lock);
                }
            }
        }
    }

}
