/*
 * Defines the exceptions raised when a C++ module fails to load, and a single stack of cleanup
 * handlers that runs when the application domain unloads or the process exits.
 * ModuleLoadExceptionHandlerException stores a second, nested exception alongside the primary
 * InnerException. It keeps that nested exception through serialization and shows it in ToString.
 * ModuleUninitializer has exactly one instance, created by its static constructor, and that
 * constructor subscribes one handler to both DomainUnload and ProcessExit. AddHandler pushes
 * delegates onto the stack, and at unload they run newest first under the same static lock.
 */
using System;
using System.Collections;
using System.Threading;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Policy;
using System.Collections.Generic;

namespace BRARERIX.Imaging.ModuleSupport
{
    [Serializable]
    internal class ModuleLoadException : Exception
    {
        /// <summary>
        /// Message text, ending in a newline, describing a second exception raised after the
        /// primary exception that stopped the module from loading.
        /// </summary>
        public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

        public ModuleLoadException(string message, Exception innerException)
            : base(message, innerException) { }

        public ModuleLoadException(string message)
            : base(message) { }

        protected ModuleLoadException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }

    [Serializable]
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        /// <summary>
        /// Composite format: {0} is the exception type, {1} the message, {2} the primary (inner)
        /// exception text and {3} the nested exception text, each exception wrapped in start and
        /// end marker lines.
        /// </summary>
        const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";
        Exception _nested;

        public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
            : base(message, innerException)
        {
            NestedException = nestedException;
        }


        protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Reads back the entry GetObjectData writes under the same "NestedException" key, so
            // the key must match on both sides for deserialization to find it.
            NestedException = (Exception)info.GetValue("NestedException", typeof(Exception));
        }

        public Exception NestedException
        {
            get { return _nested; }
            set { _nested = value; }
        }

        /// <summary>
        /// A null inner exception, nested exception or message becomes an empty string, so the
        /// marker lines are always printed. For example, with no nested exception the text between
        /// the nested markers is empty.
        /// </summary>
        public override string ToString()
        {
            string innerExceptionString;
            if (InnerException != null)
                innerExceptionString = InnerException.ToString();
            else
                innerExceptionString = String.Empty;

            string nestedExceptionString;
            if (NestedException != null)
                nestedExceptionString = NestedException.ToString();
            else
                nestedExceptionString = String.Empty;

            return string.Format(
                formatString,
                GetType(),
                Message != null ? Message : String.Empty,
                innerExceptionString != null ? innerExceptionString : String.Empty,
                nestedExceptionString != null ? nestedExceptionString : String.Empty);
        }


        [SecurityCritical]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base call writes the standard Exception fields first, and the nested exception
            // is added as one extra entry.
            base.GetObjectData(info, context);

            info.AddValue("NestedException", NestedException, typeof(Exception));
        }
    }

    /// <summary>
    /// Stack of EventHandler delegates. Enumerating a Stack yields the most recently pushed item
    /// first, so handlers run in reverse order of registration.
    /// </summary>
    internal class ModuleUninitializer : Stack
    {
        /// <summary>
        /// Static lock shared by AddHandler and SingletonDomainUnload, so no handler can be pushed
        /// while the stack is being enumerated.
        /// </summary>
        private static object @lock = new object();
        internal static ModuleUninitializer @_ModuleUninitializer;

        [SecuritySafeCritical]
        internal void AddHandler(EventHandler handler)
        {
            // Monitor.Enter sets lockTaken only once the lock is held, so the finally block
            // releases the lock only when it was actually acquired.
            bool lockTaken = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(@lock, ref lockTaken);
                // Prepares the delegate for a constrained execution region before it is stored, so
                // it is ready when the unload handler calls it.
                RuntimeHelpers.PrepareDelegate(handler);
                Push(handler);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(@lock);
                }
            }
        }

        [SecurityCritical]
        static ModuleUninitializer()
        {
            _ModuleUninitializer = new ModuleUninitializer();
        }

        [SecuritySafeCritical]
        private ModuleUninitializer()
        {
            // One delegate serves both events, so either DomainUnload or ProcessExit runs the
            // whole stack.
            EventHandler singletonDomainUnloadHandler = new EventHandler(this.SingletonDomainUnload);
            AppDomain currentDomain = AppDomain.CurrentDomain;
            currentDomain.DomainUnload += singletonDomainUnloadHandler;
            currentDomain.ProcessExit += singletonDomainUnloadHandler;
        }

        [SecurityCritical]
        [PrePrepareMethod]
        private void SingletonDomainUnload(object source, EventArgs arguments)
        {
            bool lockTaken = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(@lock, ref lockTaken);
                // Handlers are invoked without being popped. An exception from one handler ends
                // the loop, but the finally blocks still dispose the enumerator and release the
                // lock.
                var enumerator = GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        ((EventHandler)enumerator.Current)(source, arguments);
                    }
                }
                finally
                {
                    // The enumerator from the non-generic Stack is disposed only if it implements
                    // IDisposable.
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null) { disposable.Dispose(); }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(@lock);
                }
            }
        }
    }
}
