/*
 * Bridges a native frame filter adapter to a managed FrameFilterImpl. Each adapter callback takes
 * a CFrameFilterAdapter pointer, reads the GCHandle value stored at a fixed byte offset inside it,
 * resolves the managed object, and forwards the call. Native frame types and frames are wrapped on
 * the way in, and managed lists are copied back into native arrays on the way out. Every GCHandle
 * slot here is read and written as a 32-bit int, and the Free helpers zero the slot after
 * releasing the handle. The remaining helpers convert container enums, the base directory and
 * GUIDs.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Security;
using System.Threading;
using System.IO;
using DShowLib;

using BRARERIX.Imaging;
using MediaStreamContainer = BRARERIX.Imaging.MediaStreamContainer;
    static partial class Module1
    {
        /// <summary>
        /// Appends the native implementation of each FrameType in the list to the native array, in
        /// list order. Null entries and entries of any other type fail the "as" cast and are
        /// skipped, so the array can end up with fewer items than the list.
        /// </summary>
        internal unsafe static void copyFrameTypesToArray(ArrayList pList, DShowLib.FrameTypeInfoArray* arr)
        {
            for (int i = 0; i < pList.Count; i++)
            {
                FrameType m = pList[i] as FrameType;
                if (m != null)
                {
                    arr->push_back(m.getImpl());
                }
            }
        }

        /// <summary>
        /// Collects the filter's input types into a fresh managed list, then copies them out. Items
        /// already in the native array are left in place and the new ones are appended after them.
        /// </summary>
        internal unsafe static void getSupportedInputTypes(BRARERIX.Imaging.CFrameFilterAdapter* adapter, DShowLib.FrameTypeInfoArray* arr)
        {
            ArrayList inputTypes = new ArrayList();

            GetFrameFilterImpl((FrameFilterImplGCHandle*)((byte*)adapter + 8)).GetSupportedInputTypes(inputTypes);
            copyFrameTypesToArray(inputTypes, arr);
        }

        /// <summary>
        /// The native output array is filled only when the filter returns true; on false it is left
        /// untouched.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe static bool getTransformOutputTypes(BRARERIX.Imaging.CFrameFilterAdapter* adapter, DShowLib.FrameTypeInfo* in_type, DShowLib.FrameTypeInfoArray* out_types)
        {
            ArrayList tempList = new ArrayList();
            if (GetFrameFilterImpl((FrameFilterImplGCHandle*)((byte*)adapter + 8)).GetTransformOutputTypes(new FrameType(in_type), tempList))
            {
                copyFrameTypesToArray(tempList, out_types);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Both wrappers have invalidate called on them after Transform returns. If Transform
        /// throws, those calls are skipped and the exception propagates.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe static bool transform(BRARERIX.Imaging.CFrameFilterAdapter* adapter, DShowLib.IFrame* src, DShowLib.IFrame* dest)
        {
            FrameImpl src_ = new FrameImpl(src);
            FrameImpl dest_ = new FrameImpl(dest);

            bool result;
            result = GetFrameFilterImpl((FrameFilterImplGCHandle*)((byte*)adapter + 8)).Transform(src_, dest_);
            src_.invalidate();
            dest_.invalidate();

            return result;
        }

        /// <summary>
        /// The native type descriptors are wrapped in new FrameType objects before being passed to
        /// the filter's NotifyStart.
        /// </summary>
        internal unsafe static void notifyStart(BRARERIX.Imaging.CFrameFilterAdapter* adapter, DShowLib.FrameTypeInfo* in_type, DShowLib.FrameTypeInfo* out_type)
        {
            GetFrameFilterImpl((FrameFilterImplGCHandle*)((byte*)adapter + 8)).NotifyStart(new FrameType(in_type), new FrameType(out_type));
        }

        internal unsafe static void notifyStop(BRARERIX.Imaging.CFrameFilterAdapter* adapter)
        {
            GetFrameFilterImpl((FrameFilterImplGCHandle*)((byte*)adapter + 8)).NotifyStop();
        }

        /// <summary>
        /// Atomically increments the 32-bit reference count at byte offset 16 of the adapter and
        /// returns the new value, for example 2 when the count was 1.
        /// </summary>
        internal unsafe static uint addRef(BRARERIX.Imaging.CFrameFilterAdapter* adapter)
        {
            return (uint)System.Threading.Interlocked.Increment(ref *(int*)((byte*)adapter + 16));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe static bool hasDialog(BRARERIX.Imaging.CFrameFilterAdapter* adapter)
        {
            return GetFrameFilterImpl((FrameFilterImplGCHandle*)((byte*)adapter + 8)).HasDialog();
        }

        /// <summary>
        /// Fills two character buffers in the native FilterInfo. The first holds 34 chars at the
        /// start and gets the FilterInfoAttribute name, or the type's Name if the type itself does
        /// not declare that attribute. The second starts at char offset 34, holds 260 chars and
        /// gets the filter assembly's simple name.
        /// </summary>
        internal unsafe static void getFilterInfo(BRARERIX.Imaging.CFrameFilterAdapter* adapter, DShowLib.FilterInfo* pInfo)
        {
            Type filterType = GetFrameFilterImpl((FrameFilterImplGCHandle*)((byte*)adapter + 8)).GetType();
            Object[] attributes = filterType.GetCustomAttributes(typeof(FilterInfoAttribute), false);
            if (attributes.Length > 0)
            {
                Util.CopySystemStringToBuffer((attributes[0] as BRARERIX.Imaging.FilterInfoAttribute).Name, (char*)pInfo, 34u);
            }
            else
            {
                Util.CopySystemStringToBuffer(filterType.Name, (char*)pInfo, 34u);
            }

            Util.CopySystemStringToBuffer(filterType.Assembly.GetName().Name, &((char*)pInfo)[34], 260u);
        }

        internal unsafe static void setModule(BRARERIX.Imaging.CFrameFilterAdapter* adapter, char* module)
        {
        }

        /// <summary>
        /// Blocks until the mutex resolved from the handle slot at offset 8 is acquired;
        /// endParamTransfer must follow on the same thread, because Mutex.ReleaseMutex throws when
        /// the calling thread does not own the mutex.
        /// </summary>
        internal unsafe static void beginParamTransfer(BRARERIX.Imaging.CFrameFilterAdapter* adapter)
        {
            GetMutexTarget((MutualExclusionGCHandle*)((byte*)adapter + 8)).WaitOne();
        }

        internal unsafe static void endParamTransfer(BRARERIX.Imaging.CFrameFilterAdapter* adapter)
        {
            GetMutexTarget((MutualExclusionGCHandle*)((byte*)adapter + 8)).ReleaseMutex();
        }

        /// <summary>
        /// Returns false when pPD is null, when n is not below the m_ParamEnum count, or when the
        /// entry is null. Otherwise it copies the entry through fill_param_desc and returns true.
        /// This method reads its handle at byte offset 4 of the adapter.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe static bool getParamDesc(BRARERIX.Imaging.CFrameFilterAdapter* adapter, uint n, DShowLib.IParameterCtrl.ParamDesc* pPD)
        {
            if (pPD == null)
            {
                return false;
            }
            FrameFilterImplGCHandle* handle = (FrameFilterImplGCHandle*)((byte*)adapter + 4);
            if (n >= (uint)GetFrameFilterImpl(handle).m_ParamEnum.Count)
            {
                return false;
            }
            BRARERIX.Imaging.FrameFilterImpl.BaseParamInfo info = GetFrameFilterImpl(handle).m_ParamEnum[(int)n];
            if (info == null)
            {
                return false;
            }
            fill_param_desc(info, pPD);
            return true;
        }

        /// <summary>
        /// Converts the stored 32-bit value back to a GCHandle and frees it, then writes 0 to the
        /// slot so the stored value no longer refers to the freed handle.
        /// </summary>
        [SecurityCritical]
        [DebuggerStepThrough]
        internal unsafe static void FreeFrameFilterImplHandle(FrameFilterImplGCHandle* handle)
        {
            IntPtr ptrVal = new IntPtr(*(int*)handle);
            GCHandle gcHandle = (GCHandle)ptrVal;
            gcHandle.Free();
            *(int*)handle = 0;
        }

        /// <summary>
        /// Reads the slot as a 32-bit handle value and casts the handle's Target to
        /// FrameFilterImpl, throwing InvalidCastException if it holds another type.
        /// </summary>
        [SecuritySafeCritical]
        internal unsafe static BRARERIX.Imaging.FrameFilterImpl GetFrameFilterImpl(FrameFilterImplGCHandle* handle)
        {
            IntPtr p = new IntPtr(*(int*)handle);
            GCHandle gcHandle = (GCHandle)p;
            return (BRARERIX.Imaging.FrameFilterImpl)gcHandle.Target;
        }

        [SecurityCritical]
        [DebuggerStepThrough]
        internal unsafe static void FreeMutexHandle(MutualExclusionGCHandle* handle)
        {
            IntPtr ptrVal = new IntPtr(*(int*)handle);
            GCHandle gcHandle = (GCHandle)ptrVal;
            gcHandle.Free();
            *(int*)handle = 0;
        }

        [SecuritySafeCritical]
        internal unsafe static Mutex GetMutex(MutualExclusionGCHandle* handle)
        {
            IntPtr p = new IntPtr(*(int*)handle);
            GCHandle gcHandle = (GCHandle)p;
            return (Mutex)gcHandle.Target;
        }

        [SecuritySafeCritical]
        internal unsafe static Mutex GetMutexTarget(MutualExclusionGCHandle* handle)
        {
            IntPtr p = new IntPtr(*(int*)handle);
            GCHandle gcHandle = (GCHandle)p;
            return (Mutex)gcHandle.Target;
        }

        [SecuritySafeCritical]
        internal unsafe static BRARERIX.Imaging.FrameFilterImpl GetFrameFilterImplTarget(FrameFilterImplGCHandle* handle)
        {
            IntPtr p = new IntPtr(*(int*)handle);
            GCHandle gcHandle = (GCHandle)p;
            return (BRARERIX.Imaging.FrameFilterImpl)gcHandle.Target;
        }


        [SecurityCritical]
        [DebuggerStepThrough]
        internal unsafe static void FreeDeviceLostHandle(DeviceLostGCHandle* handle)
        {
            IntPtr ptrVal = new IntPtr(*(int*)handle);
            GCHandle gcHandle = (GCHandle)ptrVal;
            gcHandle.Free();
            *(int*)handle = 0;
        }

        [SecurityCritical]
        [DebuggerStepThrough]
        internal unsafe static void FreeFrameAvailableHandle(FrameAvailableGCHandle* handle)
        {
            IntPtr ptrVal = new IntPtr(*(int*)handle);
            GCHandle gcHandle = (GCHandle)ptrVal;
            gcHandle.Free();
            *(int*)handle = 0;
        }

        [SecurityCritical]
        [DebuggerStepThrough]
        internal unsafe static void FreeOverlayUpdateHandle(OverlayUpdateGCHandle* handle)
        {
            IntPtr ptrVal = new IntPtr(*(int*)handle);
            GCHandle gcHandle = (GCHandle)ptrVal;
            gcHandle.Free();
            *(int*)handle = 0;
        }

        /// <summary>
        /// Allocates a normal GCHandle with a null target, stores its value as a 32-bit int in the
        /// slot and returns the same pointer to the caller.
        /// </summary>
        [DebuggerStepThrough]
        [SecuritySafeCritical]
        internal unsafe static ObjectGCHandle* InitObjectHandle(ObjectGCHandle* handle)
        {
            IntPtr tmp = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
            *(int*)handle = tmp.ToInt32();
            return handle;
        }

        [DebuggerStepThrough]
        [SecurityCritical]
        internal unsafe static void FreeObjectHandle(ObjectGCHandle* handle)
        {
            IntPtr ptrVal = new IntPtr(*(int*)handle);
            GCHandle gcHandle = (GCHandle)ptrVal;
            gcHandle.Free();
            *(int*)handle = 0;
        }

        /// <summary>
        /// Same lookup pattern as GetFrameFilterImpl, with the target cast to DeviceLostDelegate.
        /// </summary>
        [SecuritySafeCritical]
        internal unsafe static BRARERIX.Imaging.DeviceLostDelegate GetDeviceLostDelegate(DeviceLostGCHandle* handle)
        {
            IntPtr p = new IntPtr(*(int*)handle);
            GCHandle gcHandle = (GCHandle)p;
            return (BRARERIX.Imaging.DeviceLostDelegate)gcHandle.Target;
        }

        [SecuritySafeCritical]
        internal unsafe static BRARERIX.Imaging.ImageAvailableDelegate GetImageAvailableDelegate(FrameAvailableGCHandle* handle)
        {
            IntPtr p = new IntPtr(*(int*)handle);
            GCHandle gcHandle = (GCHandle)p;
            return (BRARERIX.Imaging.ImageAvailableDelegate)gcHandle.Target;
        }

        [SecuritySafeCritical]
        internal unsafe static BRARERIX.Imaging.OverlayUpdateDelegate GetOverlayUpdateDelegate(OverlayUpdateGCHandle* handle)
        {
            IntPtr p = new IntPtr(*(int*)handle);
            GCHandle gcHandle = (GCHandle)p;
            return (BRARERIX.Imaging.OverlayUpdateDelegate)gcHandle.Target;
        }

        /// <summary>
        /// Maps each supported container enum value to its media subtype GUID; any other value
        /// throws ArgumentException naming "container" as the parameter.
        /// </summary>
        internal static _GUID conv(MediaStreamContainer.StandardContainer std)
        {
            switch (std)
            {
                case MediaStreamContainer.StandardContainer.AviContainer:
                    return MEDIASUBTYPE_Avi;

                case MediaStreamContainer.StandardContainer.OGMContainer:
                    return MEDIASUBTYPE_OGM;

                case MediaStreamContainer.StandardContainer.MatroskaContainer:
                    return MEDIASUBTYPE_Matroska;

                default:
                    throw new ArgumentException("Unknown enum value.", "container");
            }
        }

        /// <summary>
        /// Returns the current AppDomain's base directory, the directory the runtime probes for
        /// assemblies.
        /// </summary>
        internal static string getLocalPath()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }


        /// <summary>
        /// Reads the 16 native bytes field by field: a uint from bytes 0 to 3, ushorts from bytes 4
        /// to 5 and 6 to 7, then bytes 8 to 15 one at a time. The multi-byte fields are read in the
        /// machine's own byte order.
        /// </summary>
        [SecuritySafeCritical]
        internal unsafe static Guid toManagedGuid(_GUID* guid)
        {
            byte* bytes = (byte*)guid;
            return new Guid((uint)*(int*)bytes, *(ushort*)(bytes + 4), *(ushort*)(bytes + 6),
                bytes[8], bytes[9], bytes[10], bytes[11],
                bytes[12], bytes[13], bytes[14], bytes[15]);
        }
    }
