/*
 * Keeps a lock-guarded list of exit callbacks stored as native function pointers, plus a helper
 * that resolves metadata tokens to callable pointers. The Try methods touch the lock only when
 * IsAtExitLockInitialized reports true, so registering before initialization fails instead of
 * blocking. _atexit_helper takes the lock, decodes the begin and end pointers, grows the block
 * when it is full, appends the callback, then re-encodes both pointers before releasing the lock.
 * When DecrementLockDepth brings LockDepth to zero, DestructAtExitLock is called.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal partial class Module1
{
  [FixedAddressValueType]
  internal static int LockDepth;


  [SecurityCritical]
  [DebuggerStepThrough]
  internal static void DecrementLockDepth()
  {
    --Module1.LockDepth;
    if (Module1.LockDepth != 0)
      return;
    Module1.DestructAtExitLock();
  }

  [DebuggerStepThrough]
  [SecurityCritical]
  internal static void EnterLock() => Monitor.Enter(Module1.GetAtExitLock());

  [DebuggerStepThrough]
  [SecurityCritical]
  internal static void ExitLock() => Monitor.Exit(Module1.GetAtExitLock());

  [SecurityCritical]
  [DebuggerStepThrough]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool TryEnterLock()
  {
    bool entered = false;
    if (Module1.IsAtExitLockInitialized())
    {
      Module1.EnterLock();
      entered = true;
    }
    return entered;
  }

  [DebuggerStepThrough]
  [SecurityCritical]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool TryExitLock()
  {
    bool exited = false;
    if (Module1.IsAtExitLockInitialized())
    {
      Module1.ExitLock();
      exited = true;
    }
    return exited;
  }

  [SecurityCritical]
  [DebuggerStepThrough]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool TryInitializeLock()
  {
    Module1.InitializeAtExitLock();
    return Module1.IsAtExitLockInitialized();
  }

  [SecurityCritical]
  [DebuggerStepThrough]
  internal static void ReleaseLock() => Module1.DecrementLockDepth();

  /// <summary>
  /// Returns 0 after appending func. Returns -1 when func is null, when the lock is not
  /// initialized, or when the block cannot be grown.
  /// </summary>
  [SecurityCritical]
  internal static unsafe int _atexit_helper(
    delegate*<void> func,
    uint* __pexit_list_size,
    delegate*<void>** __ponexitend_e,
    delegate*<void>** __ponexitbegin_e)
  {
    bool added = false;
    if (func == null)
      return -1;
    if (Module1.TryEnterLock())
    {
      try
      {
        delegate*<void>* begin = (delegate*<void>*) Module1.DecodePointer(*__ponexitbegin_e);
        delegate*<void>* end = (delegate*<void>*) Module1.DecodePointer(*__ponexitend_e);
        // Byte distance between the decoded pointers; shifted right by 2 it gives the entry count,
        // since each slot is taken as 4 bytes.
        int usedBytes = (int) ((nint) end - (nint) begin);
        // Grows the block once the entry count has reached the capacity held in
        // *__pexit_list_size.
        if (*__pexit_list_size - 1U < (uint) usedBytes >> 2)
        {
          try
          {
            uint oldBytes = *__pexit_list_size * 4U;
            // Grows by the current size, capped at 2048 bytes (512 slots): capacity 32 becomes 64,
            // and capacity 1000 becomes 1512.
            uint extraBytes = oldBytes < 2048U ? oldBytes : 2048U;
            IntPtr block = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr((int) (oldBytes + extraBytes)));
            end = (delegate*<void>*) ((nint) block.ToPointer() + usedBytes);
            begin = (delegate*<void>*) block.ToPointer();
            uint size = *__pexit_list_size;
            uint growth = 512U < size ? 512U : size;
            *__pexit_list_size = size + growth;
          }
          catch (OutOfMemoryException)
          {
            // If that fails, retries with room for only two more slots; a failure here reaches the
            // outer catch, and the call returns -1.
            IntPtr block = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr((int) *__pexit_list_size * 4 + 8));
            // Reallocation may move the block, so end is rebased by its old offset from begin.
            end = (delegate*<void>*) ((nint) block.ToPointer() - (nint) begin + (nint) end);
            begin = (delegate*<void>*) block.ToPointer();
            *__pexit_list_size = *__pexit_list_size + 2U;
          }
        }
        *end = func;
        end = (delegate*<void>*) ((nint) end + 4);
        added = true;
        *__ponexitbegin_e = (delegate*<void>*) Module1.EncodePointer(begin);
        *__ponexitend_e = (delegate*<void>*) Module1.EncodePointer(end);
      }
      catch (OutOfMemoryException)
      {
      }
      finally
      {
        Module1.TryExitLock();
      }
    }
    return added ? 0 : -1;
  }


  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
  {
    // Treats the pointer value as a metadata token, resolves it to a method handle in this module
    // and returns that method's native entry point.
    return (delegate*<void*>) Module1.GetThisModuleHandle().ResolveMethodHandle((int) methodToken).GetFunctionPointer().ToPointer();
  }
}
