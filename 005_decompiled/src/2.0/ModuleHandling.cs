#if LEGACY_V34
using System;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Permissions;
using System.Security.Policy;
using System.Runtime.ConstrainedExecution;
using System.Collections;
using System.Runtime;
using SecurityAction = System.Security.Permissions.SecurityAction;

namespace b
{
   internal class ModuleUninitializer : Stack
   {
      private static Object @lock;

      internal static ModuleUninitializer _ModuleUninitializer;

      [SecuritySafeCritical]
      internal void AddHandler(
         EventHandler handler
      )
      {
         bool lockTaken = false;
         RuntimeHelpers.PrepareConstrainedRegions();
         try
         {
            Monitor.Enter(@lock, ref lockTaken);
            RuntimeHelpers.PrepareDelegate(handler);
            this.Push(handler);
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
         @lock = new Object();
         _ModuleUninitializer = new ModuleUninitializer();
      }
      [SecuritySafeCritical]
      ModuleUninitializer()
      {
         EventHandler e = new EventHandler(SingletonDomainUnload);
         AppDomain.CurrentDomain.DomainUnload += e;
         AppDomain.CurrentDomain.ProcessExit += e;
      }

      [PrePrepareMethod]
      [SecurityCritical]
      void SingletonDomainUnload(object source, EventArgs arguments)
      {
         bool lockTaken = false;
         RuntimeHelpers.PrepareConstrainedRegions();
         try
         {
            Monitor.Enter(@lock, ref lockTaken);
            foreach (EventHandler finalizer in this)
               finalizer.Invoke(source, arguments);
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
#endif
