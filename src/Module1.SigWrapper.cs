/*
 * Bridges native callback objects and managed objects by storing GCHandle values as 32-bit ints
 * inside native wrapper structs at fixed byte offsets. Native entry points take the wrapper
 * pointer, read the handle slots, recover the managed listener, delegate, buffer, filter or mutex,
 * wrap any native pointers in managed types, and forward the call. Each handle slot has helpers:
 * ctor allocates an empty handle and stores its value, assign retargets it, as_* reads its target,
 * and reset frees it and zeroes the slot. Frame callbacks point a reusable managed frame wrapper
 * at the native frame just for one call and detach it afterwards. The rest converts GUIDs,
 * strings, metadata and error codes.
 */
#define DEBUG

using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using BRARERIX.Imaging;

internal partial class Module1
{
    #region IFrameNotificationSink listener wrapper

    /// <summary>
    /// A nonzero byte at offset 4 means a listener is stored in the handle at offset 8; with a zero
    /// byte this notification is dropped, since that case stores a plain delegate that has no
    /// connect callback.
    /// </summary>
    internal static unsafe void sink_connected_cb(frame_notification_listener_wrapper* e, DShowLib.FrameTypeInfo* frameType)
    {
        if (*((byte*)e + 4) != 0)
        {
            //Getting the outer IFrameNotificationSinkListener instance from the wrapper
            IFrameNotificationSinkListener pEventListener = as_IFrameNotificationSinkListener((gc_handle_frame_notification_sink_listener*)((byte*)e + 8));
            //Wrapping the frame type info into the managed one
            FrameType pType = new FrameType(frameType);
            //Invoking the outer interface instances callback function 
            pEventListener.SinkConnected(pType);
        }
    }

    /// <summary>
    /// Uses the same offset-4 flag as sink_connected_cb, so disconnection reaches only a stored
    /// listener and is ignored in delegate mode.
    /// </summary>
    internal static unsafe void sink_disconnected_cb(frame_notification_listener_wrapper* e)
    {
        if (*((byte*)e + 4) != 0)
        {
            as_IFrameNotificationSinkListener((gc_handle_frame_notification_sink_listener*)((byte*)e + 8)).SinkDisconnected();
        }
    }

    /// <summary>
    /// Dispatches one native frame to managed code through the reusable wrapper whose handle sits
    /// at offset 16. The offset-4 flag picks the target: nonzero calls FrameReceived on the
    /// listener at offset 8, zero invokes the Action&lt;IFrame&gt; at offset 12.
    /// </summary>
    internal static unsafe void frame_ready_cb(frame_notification_listener_wrapper* e, DShowLib.IFrame* frame)
    {
        gc_handle_tisframe* wr = (gc_handle_tisframe*)((byte*)e + 16);
        // The wrapper has to be attached to the native frame before either branch reads it, or the
        // callback would see a stale or empty frame.
        as_tisframe(wr).reset(frame);
        if (*((byte*)e + 4) != 0)
        {
            IFrameNotificationSinkListener pEventListener = as_IFrameNotificationSinkListener((gc_handle_frame_notification_sink_listener*)((byte*)e + 8));
            pEventListener.FrameReceived(as_tisframe_const(wr));
        }
        else
        {
            // In delegate mode the handle at offset 12 must hold an Action<IFrame>, or the cast in
            // as_Action throws InvalidCastException.
            Action<IFrame> action = as_Action((gc_handle_action*)((byte*)e + 12));
            action(as_tisframe_const(wr));
        }
        // Detaching after the callback returns keeps the managed wrapper from holding on to a
        // native frame that native code owns.
        as_tisframe(wr).reset();
    }

    /// <summary>
    /// Functions to convert the stored handles to managed objects
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe TISIFrame_from_DSNS_wrapper as_tisframe(gc_handle_tisframe* ptr)
    {
        // The slot holds the handle value as a 4-byte int. Widening it back to IntPtr and casting
        // to GCHandle recovers the handle. A zeroed slot, as left by reset, makes the GCHandle
        // cast throw InvalidOperationException.
        IntPtr ip = new IntPtr(*(int*)ptr);
        GCHandle gch = (GCHandle)ip;
        return (TISIFrame_from_DSNS_wrapper)gch.Target;
    }

    /// <summary>
    /// Same body as as_tisframe; both return the same wrapper object for the same slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe TISIFrame_from_DSNS_wrapper as_tisframe_const(gc_handle_tisframe* ptr)
    {
        IntPtr ip = new IntPtr(*(int*)ptr);
        GCHandle gch = (GCHandle)ip;
        return (TISIFrame_from_DSNS_wrapper)gch.Target;
    }

    /// <summary>
    /// Frees the handle and then zeroes the slot, so a later as_* or reset on this slot fails at
    /// the GCHandle cast instead of touching a freed handle.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void reset(gc_handle_tisframe* ptr)
    {
        IntPtr ip = new IntPtr(*(int*)ptr);
        GCHandle gch = (GCHandle)ip;
        gch.Free();
        *(int*)ptr = 0;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe Action<IFrame> as_Action(gc_handle_action* ptr)
    {
        // Casts the target to Action<IFrame>; a null target gives a null delegate, which
        // frame_ready_cb would then invoke.
        IntPtr ip = new IntPtr(*(int*)ptr);
        GCHandle gch = (GCHandle)ip;
        return (Action<IFrame>)gch.Target;
    }

    /// <summary>
    /// Same free-then-zero pattern as the other reset overloads; a slot must be reset at most once
    /// per ctor.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void reset(gc_handle_action* ptr)
    {
        IntPtr ip = new IntPtr(*(int*)ptr);
        GCHandle gch = (GCHandle)ip;
        gch.Free();
        *(int*)ptr = 0;
    }

    /// <summary>
    /// Allocates a handle with a null target so the slot is valid before any object is known; an
    /// assign-style setter can later fill Target without reallocating. Returns the same pointer so
    /// the call can be chained.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe gc_handle_action* ctor(gc_handle_action* ptr)
    {
        IntPtr ip = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        *(int*)ptr = ip.ToInt32();
        return ptr;
    }

    /// <summary>
    /// The target must implement IFrameNotificationSinkListener; the flag check in the callbacks
    /// guards this read.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe IFrameNotificationSinkListener as_IFrameNotificationSinkListener(gc_handle_frame_notification_sink_listener* ptr)
    {
        IntPtr ip = new IntPtr(*(int*)ptr);
        GCHandle gch = (GCHandle)ip;
        return (IFrameNotificationSinkListener)gch.Target;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void reset(gc_handle_frame_notification_sink_listener* ptr)
    {
        IntPtr ip = new IntPtr(*(int*)ptr);
        GCHandle gch = (GCHandle)ip;
        gch.Free();
        *(int*)ptr = 0;
    }

    /// <summary>
    /// Same empty-handle allocation as the action ctor, used for the listener slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe gc_handle_frame_notification_sink_listener* ctor(gc_handle_frame_notification_sink_listener* ptr)
    {
        IntPtr ip = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        *(int*)ptr = ip.ToInt32();
        return ptr;
    }
    #endregion

    #region FrameQueueBuffer Wrapper

    /// <summary>
    /// Each frame_queue_buffer accessor resolves the managed IFrameQueueBuffer through the handle
    /// at offset 4 of the native buffer object and forwards one property; here getImpl hands back
    /// the native FrameTypeInfo behind the managed FrameType.
    /// </summary>
    internal static unsafe DShowLib.FrameTypeInfo* frame_queue_buffer_get_frame_type_info(frame_queue_buffer_net* e)
    {
        return as_framequeuebuffer((gc_handle_frame_queue_buffer*)((byte*)e + 4)).FrameType.getImpl();
    }

    /// <summary>
    /// Returns the managed buffer's data pointer unchanged, so native code writes straight into the
    /// same memory.
    /// </summary>
    internal static unsafe byte* frame_queue_buffer_get_ptr(frame_queue_buffer_net* e)
    {
        return as_framequeuebuffer((gc_handle_frame_queue_buffer*)((byte*)e + 4)).Ptr;
    }

    /// <summary>
    /// The managed size is an int; the cast to uint keeps the bit pattern, so -1 would arrive as
    /// 4294967295.
    /// </summary>
    internal static unsafe uint frame_queue_buffer_get_actual_data_size(frame_queue_buffer_net* e)
    {
        return (uint)(as_framequeuebuffer((gc_handle_frame_queue_buffer*)((byte*)e + 4)).ActualDataSize);
    }

    /// <summary>
    /// The reverse cast: values above int.MaxValue turn negative, for example 2147483648 becomes
    /// -2147483648.
    /// </summary>
    internal static unsafe void frame_queue_buffer_set_actual_data_size(frame_queue_buffer_net* e, uint newValue)
    {
        as_framequeuebuffer((gc_handle_frame_queue_buffer*)((byte*)e + 4)).ActualDataSize = (int)newValue;
    }

    /// <summary>
    /// Always null; only the frame metadata container below is exposed from the managed buffer.
    /// </summary>
    internal static unsafe void* frame_queue_buffer_get_metadata_container(frame_queue_buffer_net* e)
    {
        return null;
    }

    /// <summary>
    /// Metadata comes from the managed buffer itself, not from a separate handle slot.
    /// </summary>
    internal static unsafe DShowLib.FrameMetaDataContainer* frame_queue_buffer_get_framemetadata_container(frame_queue_buffer_net* e)
    {
        return as_framequeuebuffer((gc_handle_frame_queue_buffer*)((byte*)e + 4)).getFrameMetadataContainer();
    }

    #endregion

    #region FrameQueueSink Wrapper

    /// <summary>
    /// Unlike the frame notification path, there is no mode flag here: the listener at offset 4 and
    /// the managed sink at offset 8 are resolved on every call. The native sink argument is unused;
    /// the listener gets the managed sink from the handle.
    /// </summary>
    internal static unsafe void sink_connected(frame_queue_listener_wrapper* e, DShowLib.FrameQueueSink* sink, DShowLib.FrameTypeInfo* frameType)
    {
        IFrameQueueSinkListener pEventListener = as_IFrameQueueSinkListener((gc_handle_frame_queue_sink_listener*)((byte*)e + 4));
        FrameType pType = new FrameType(frameType);
        FrameQueueSink tmpSink = as_framequeuesink((gc_handle_frame_queue_sink*)((byte*)e + 8));
        pEventListener.SinkConnected(tmpSink, pType);
    }

    /// <summary>
    /// Same handle layout as sink_connected; the native sink pointer is again ignored in favour of
    /// the stored managed sink.
    /// </summary>
    internal static unsafe void frames_queued(frame_queue_listener_wrapper* e, DShowLib.FrameQueueSink* sink) 
    {
        IFrameQueueSinkListener pEventListener = as_IFrameQueueSinkListener((gc_handle_frame_queue_sink_listener*)((byte*)e + 4));
        FrameQueueSink tmpSink = as_framequeuesink((gc_handle_frame_queue_sink*)((byte*)e + 8));
        pEventListener.FramesQueued(tmpSink);
    }

    /// <summary>
    /// The slot at offset 8 of the queue listener wrapper must hold a FrameQueueSink, otherwise the
    /// cast throws InvalidCastException.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe FrameQueueSink as_framequeuesink(gc_handle_frame_queue_sink* ptr)
    {
        IntPtr ip = new IntPtr(*(int*)ptr);
        GCHandle gch = (GCHandle)ip;
        return (FrameQueueSink)gch.Target;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void reset(gc_handle_frame_queue_sink* ptr)
    {
        IntPtr ip = new IntPtr(*(int*)ptr);
        GCHandle gch = (GCHandle)ip;
        gch.Free();
        *(int*)ptr = 0;
    }

    /// <summary>
    /// Resolves the listener stored at offset 4 of the queue listener wrapper.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe IFrameQueueSinkListener as_IFrameQueueSinkListener(gc_handle_frame_queue_sink_listener* ptr)
    {
        IntPtr ip = new IntPtr(*(int*)ptr);
        GCHandle gch = (GCHandle)ip;
        return (IFrameQueueSinkListener)gch.Target;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void reset(gc_handle_frame_queue_sink_listener* ptr)
    {
        IntPtr ip = new IntPtr(*(int*)ptr);
        GCHandle gch = (GCHandle)ip;
        gch.Free();
        *(int*)ptr = 0;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe IFrameQueueBuffer as_framequeuebuffer(gc_handle_frame_queue_buffer* ptr)
    {
        IntPtr ip = new IntPtr(*(int*)ptr);
        GCHandle gch = (GCHandle)ip;
        return (IFrameQueueBuffer)gch.Target;
    }

    /// <summary>
    /// Keeps the existing handle and replaces only its Target, so the slot value does not change.
    /// The slot must have been set up before and not reset.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe gc_handle_frame_queue_buffer* assign(gc_handle_frame_queue_buffer* ptr, IFrameQueueBuffer t)
    {
        IntPtr ip = new IntPtr(*(int*)ptr);
        GCHandle gch = (GCHandle)ip;
        gch.Target = t;
        return ptr;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void reset(gc_handle_frame_queue_buffer* ptr)
    {
        IntPtr ip = new IntPtr(*(int*)ptr);
        GCHandle gch = (GCHandle)ip;
        gch.Free();
        *(int*)ptr = 0;
    }

    /// <summary>
    /// Gives native code the managed buffer behind a native buffer object, read from the same
    /// offset-4 slot as the accessors above.
    /// </summary>
    internal static unsafe IFrameQueueBuffer to_FrameQueueBufferImpl(frame_queue_buffer_net* e)
    {
        return as_framequeuebuffer_const((gc_handle_frame_queue_buffer*)((byte*)e + 4));
    }

    /// <summary>
    /// Sizes the result from vector_size, then walks from begin to end in 8-byte steps, reading
    /// each entry's first 4 bytes as a handle. For example, 3 entries span 24 bytes and fill
    /// tmp[0], tmp[1] and tmp[2].
    /// </summary>
    internal static unsafe IFrameQueueBuffer[] to_framequeue(std.frame_queue_buffer_vector* lst)
    {
        IFrameQueueBuffer[] tmp = new IFrameQueueBuffer[(int)vector_size(lst)];
        int i = 0;
        gc_handle_frame_queue_buffer_entry* it = vector_begin(lst);
        gc_handle_frame_queue_buffer_entry* last = vector_end(lst);
        // The step must match both the entry size and vector_size, or i would run past the array
        // or leave trailing nulls.
        for (; it != last; it = (gc_handle_frame_queue_buffer_entry*)((byte*)it + 8))
        {
            tmp[i] = as_framequeuebuffer(it);
            i = i + 1;
        }

        return tmp;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe IFrameQueueBuffer as_framequeuebuffer_const(gc_handle_frame_queue_buffer* ptr)
    {
        IntPtr ip = new IntPtr(*(int*)ptr);
        GCHandle gch = (GCHandle)ip;
        return (IFrameQueueBuffer)gch.Target;
    }

    /// <summary>
    /// Copies len bytes of native memory into a new managed array. A null pointer throws
    /// ArgumentNullException and len 0 gives an empty array. A len above int.MaxValue turns
    /// negative in the cast, and the array allocation throws OverflowException.
    /// </summary>
    internal static unsafe byte[] to_byte_array(byte* pData, uint len)
    {
        if (pData == null)
        {
            throw new ArgumentNullException("pData");
        }
        byte[] buffer = new byte[(int)len];
        IntPtr ip = new IntPtr(pData);
        Marshal.Copy(ip, buffer, 0, (int)len);
        return buffer;
    }

    #endregion

    #region MediaSampleInfo Wrapper

    /// <summary>
    /// Treats the data store as a shared pointer and runs that destructor on it, which drops its
    /// reference.
    /// </summary>
    internal static unsafe void destructor(DShowLib.MediaSampleInfoDataStore* e)
    {
        shared_ptr_destructor((std.media_sample_info_data_store_ptr*)e);
    }

    /// <summary>
    /// Transfers ownership from other into e through the shared-pointer move and returns e so calls
    /// can chain.
    /// </summary>
    internal static unsafe DShowLib.MediaSampleInfoDataStore* move_assign(DShowLib.MediaSampleInfoDataStore* e, DShowLib.MediaSampleInfoDataStore* other)
    {
        shared_ptr_move_assign((std.media_sample_info_data_store_ptr*)e, (std.media_sample_info_data_store_ptr*)other);
        return e;
    }

    /// <summary>
    /// Every ref_count_* destructor casts to the common base and runs the base destructor, so each
    /// variant depends on the base being at the start of the object.
    /// </summary>
    internal static unsafe void destructor(std.ref_count_resource* e)
    {
        ref_count_base_destructor((std.ref_count_base*)e);
    }

    internal static unsafe void destructor(std.ref_count_object* e)
    {
        ref_count_base_destructor((std.ref_count_base*)e);
    }

    internal static unsafe void destructor(std.ref_count_deleter* e)
    {
        ref_count_base_destructor((std.ref_count_base*)e);
    }

    internal static unsafe void destructor(std.ref_count_allocator* e)
    {
        ref_count_base_destructor((std.ref_count_base*)e);
    }

    internal static unsafe void destructor(std.ref_count_resource_allocator* e)
    {
        ref_count_base_destructor((std.ref_count_base*)e);
    }

    internal static unsafe void destructor(std.ref_count_object_allocator* e)
    {
        ref_count_base_destructor((std.ref_count_base*)e);
    }

    /// <summary>
    /// Returns null when the store carries no MediaSampleInfo, so callers must check before use.
    /// </summary>
    internal static unsafe MediaSampleInfo to_managed(DShowLib.MediaSampleInfoDataStore* msids)
    {
        DShowLib.MediaSampleInfo* pcMSI = getDataMSI(msids);
        if (pcMSI == null)
            return null;
        return new MediaSampleInfo(pcMSI);
    }

    /// <summary>
    /// Needs both the multi-frame id and the sample info; if either is missing it returns null. The
    /// multi-frame part is checked first.
    /// </summary>
    internal static unsafe MultiFrameSetMediaSampleInfo as_multiframe_msi(DShowLib.MediaSampleInfoDataStore* msids)
    {
        DShowLib.MediaSampleInfoMultiFrameSetFrameId* pcMFI = getDataMFI(msids);
        if (pcMFI == null)
            return null;
        DShowLib.MediaSampleInfo* pcMSI = getDataMSI(msids);
        if (pcMSI == null)
            return null;
        return new MultiFrameSetMediaSampleInfo(pcMSI, pcMFI);
    }

    /// <summary>
    /// Always destroys the shared pointer; bit 0 of flags also frees the 12-byte object. For
    /// example, flags 1 destroys and deletes, while flags 0 only destroys. The pointer is returned
    /// either way.
    /// </summary>
    internal static unsafe void* native_destructor(DShowLib.MediaSampleInfoDataStore* msids, uint flags)
    {
        shared_ptr_destructor((std.media_sample_info_data_store_ptr*)msids);
        if ((flags & 1u) != 0u)
            @delete(msids, 12u);
        return msids;
    }

    /// <summary>
    /// Builds the reference-count base in place around the given data store and returns e for
    /// chaining.
    /// </summary>
    internal static unsafe std.ref_count_object* ctor(std.ref_count_object* e, std.in_place_t inPlace, DShowLib.MediaSampleInfoDataStore* msids)
    {
        ref_count_base_ctor((std.ref_count_base*)e, inPlace, msids);
        return e;
    }

    /// <summary>
    /// Placement delete does nothing, because placement construction did not allocate memory.
    /// </summary>
    internal static unsafe void @delete(void* A_0, void* A_1, __clr_placement_new_t A_2)
    {
    }

    #endregion

    #region DSNSIFrame Wrapper

    /// <summary>
    /// The DSNSIFrame accessors expose a managed IFrame, held through the handle at offset 4, to
    /// native code, each forwarding one property.
    /// </summary>
    internal static unsafe DShowLib.FrameTypeInfo* DSNSIFrame_from_BRARERIX_wrapper_get_FrameType(DSNSIFrame_from_BRARERIX_wrapper* e)
    {
        return as_iframe((gc_handle_iframe*)((byte*)e + 4)).FrameType.getImpl();
    }

    internal static unsafe byte* DSNSIFrame_from_BRARERIX_wrapper_get_Ptr(DSNSIFrame_from_BRARERIX_wrapper* e)
    {
        return as_iframe((gc_handle_iframe*)((byte*)e + 4)).Ptr;
    }

    /// <summary>
    /// Get the current size of meaningful data in the buffer in bytes.
    /// </summary>
    internal static unsafe uint DSNSIFrame_from_BRARERIX_wrapper_get_ActualDataSize_Bytes(DSNSIFrame_from_BRARERIX_wrapper* e)
    {
        // Same int-to-uint cast as the queue buffer size, so the bit pattern is kept.
        return (uint)(as_iframe((gc_handle_iframe*)((byte*)e + 4)).ActualDataSize);
    }

    /// <summary>
    /// Always null: no metadata container is offered for frames coming from the managed side.
    /// </summary>
    internal static unsafe DShowLib.FrameMetaDataContainer* DSNSIFrame_from_BRARERIX_get_metadata_container(DSNSIFrame_from_BRARERIX_wrapper* e)
    {
        return null;
    }

    /// <summary>
    /// Copies fixed-offset fields from the native metadata block. Signed reads are cast to
    /// unsigned, which keeps the bits, so a stored -1 becomes 0xFFFFFFFFFFFFFFFF. Bytes 16–19 and
    /// 64–71 are not read.
    /// </summary>
    internal static unsafe FrameMetadata as_framemetadata(DShowLib.FrameMetaData* data)
    {
        byte* p = (byte*)data;
        FrameMetadata fm = new FrameMetadata();
        fm.SampleStartTimeValue = (ulong)(*(long*)p);							// offset 0
        fm.SampleEndTimeValue = (ulong)(*(long*)(p + 8));							// offset 8
        fm.SampleFlagsValue = (uint)(*(int*)(p + 20));                      		// offset 20
        fm.DriverFrameNumberValue = (ulong)(*(long*)(p + 24));					// offset 24
        fm.DriverFrameFirstPacketTimeValue = (ulong)(*(long*)(p + 32));	// offset 32
        fm.DriverFrameLastPacketTimeValue = (ulong)(*(long*)(p + 40));	// offset 40
        fm.DeviceTimeStampValue = (ulong)(*(long*)(p + 48));						// offset 48
        fm.DeviceFrameNumberValue = (ulong)(*(long*)(p + 56));   					// offset 56
        fm.MediaSampleInfoFlagsValue = (uint)(*(int*)(p + 72));					// offset 72
        return fm;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe IFrame as_iframe(gc_handle_iframe* ptr)
    {
        IntPtr ip = new IntPtr(*(int*)ptr);
        GCHandle gch = (GCHandle)ip;
        return (IFrame)gch.Target;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void reset(gc_handle_iframe* e) 
    {
        IntPtr ip = new IntPtr(*(int*)e);
        GCHandle gch = (GCHandle)ip;
        gch.Free();
        *(int*)e = 0;
    }

    /// <summary>
    /// An empty native string maps to ""; otherwise a new managed string is built from the pointer
    /// returned by data.
    /// </summary>
    internal static unsafe string to_String(std.native_string* s)
    {
        if (empty(s)) return "";
        else return new String(data(s));
    }

    #endregion

    #region CFrameFilterAdapter Wrapper

    /// <summary>
    /// Scans every type in the assembly and adds a FrameFilterInfo for each type marked directly
    /// with FilterInfoAttribute; inherited attributes are ignored and only the first attribute is
    /// used. Because GetTypes throws before the loop runs, an assembly that fails to load adds no
    /// entries. Other exceptions propagate.
    /// </summary>
    internal static void findFiltersInAssembly(Assembly assembly, ArrayList filterList)
    {
        try
        {
            Type[] types = assembly.GetTypes();
            for (int i = 0; i < types.Length; i++)
            {
                Type type = types[i];
                object[] attributes = type.GetCustomAttributes(typeof(FilterInfoAttribute), false);
                if (attributes.Length > 0)
                {
                    // The array was filtered by attribute type, so this cast yields a non-null
                    // attribute.
                    FilterInfoAttribute info = attributes[0] as FilterInfoAttribute;
                    filterList.Add(new FrameFilterInfo(info.Name, assembly.GetName().Name, type));
                }
            }
        }
        catch (ReflectionTypeLoadException)
        {
            // Debug.WriteLine is conditional on DEBUG, so it is compiled here only because of the
            // #define DEBUG at the top of the file.
            System.Diagnostics.Debug.WriteLine("findFiltersInAssembly(): Unable to load assembly");
        }
    }

    /// <summary>
    /// Pushes the native impl of each FrameType into the native array in list order; entries that
    /// are not FrameType are skipped silently.
    /// </summary>
    internal static unsafe void call_GetSupportedTypes(ArrayList pList, DShowLib.FrameTypeInfoArray* arr)
    {
        for (int i = 0; i < pList.Count; i++)
        {
            FrameType type = pList[i] as FrameType;
            if (type != null)
            {
                vector_push_back((std.frame_type_info_vector*)arr, type.getImpl());
            }
        }
    }

    /// <summary>
    /// The filter at offset 8 fills a fresh list, which is then copied into the native array;
    /// existing array contents are not cleared here.
    /// </summary>
    internal static unsafe void call_GetSupportedInputTypes(CFrameFilterAdapter* e, DShowLib.FrameTypeInfoArray* arr)
    {
        ArrayList tmp = new ArrayList();
        as_frame_filter((gc_handle_frame_filter*)((byte*)e + 8)).GetSupportedInputTypes(tmp);
        call_GetSupportedTypes(tmp, arr);
    }

    /// <summary>
    /// U1 marshals the result as a one-byte bool. When the filter declines, out_types is left
    /// untouched and false is returned.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool call_GetTransformOutputTypes(CFrameFilterAdapter* e, DShowLib.FrameTypeInfo* in_type, DShowLib.FrameTypeInfoArray* out_types)
    {
        ArrayList retList = new ArrayList();
        FrameFilterImpl tmpFrameFilter = as_frame_filter((gc_handle_frame_filter*)((byte*)e + 8));
        FrameType tmp = new FrameType(in_type);
        if (tmpFrameFilter.GetTransformOutputTypes(tmp, retList))
        {
            call_GetSupportedTypes(retList, out_types);
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Attaches the reusable wrappers at offsets 16 and 20 to the native source and destination,
    /// runs the managed Transform, detaches both and returns Transform's result.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool call_Transform(CFrameFilterAdapter* e, DShowLib.IFrame* src, DShowLib.IFrame* dest)
    {
        bool retval;
        gc_handle_tisframe* arg_src = (gc_handle_tisframe*)((byte*)e + 16);
        gc_handle_tisframe* arg_dst = (gc_handle_tisframe*)((byte*)e + 20);
        as_tisframe(arg_src).reset(src);
        as_tisframe(arg_dst).reset(dest);
        FrameFilterImpl tmpFrameFilter = as_frame_filter((gc_handle_frame_filter*)((byte*)e + 8));
        // Both frames must be attached before Transform runs; otherwise the filter would read
        // stale frames.
        TISIFrame_from_DSNS_wrapper dstFrame = as_tisframe_const(arg_dst);
        TISIFrame_from_DSNS_wrapper srcFrame = as_tisframe_const(arg_src);
        retval = tmpFrameFilter.Transform(srcFrame, dstFrame);
        as_tisframe(arg_src).reset();
        as_tisframe(arg_dst).reset();
        return retval;
    }

    /// <summary>
    /// Wraps both native frame types in managed FrameType objects before calling NotifyStart with
    /// the input type first.
    /// </summary>
    internal static unsafe void call_NotifyStart(CFrameFilterAdapter* e, DShowLib.FrameTypeInfo* in_type, DShowLib.FrameTypeInfo* out_type)
    {
        FrameFilterImpl tmpFrameFilter = as_frame_filter((gc_handle_frame_filter*)((byte*)e + 8));
        FrameType pOutType = new FrameType(out_type);
        FrameType pInType = new FrameType(in_type);
        tmpFrameFilter.NotifyStart(pInType, pOutType);
    }

    internal static unsafe void call_NotifyStop(CFrameFilterAdapter* e) 
    {
        as_frame_filter((gc_handle_frame_filter*)((byte*)e + 8)).NotifyStop();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool call_HasDialog(CFrameFilterAdapter* e) 
    {
        return as_frame_filter((gc_handle_frame_filter*)((byte*)e + 8)).HasDialog();
    }

    ///<summary>
    ///Copies the filter name and the assembly name into the native filter info.
    ///</summary>
    internal static unsafe void call_GetFilterInfo(CFrameFilterAdapter* e, DShowLib.FilterInfo* pInfo)
    {
        // Uses the attribute name if present and the class name otherwise, writing it at the start
        // of pInfo with a capacity of 34 chars. At 2 bytes per char that is 68 bytes, which is why
        // the assembly name goes at byte offset 68, with a capacity of 260.
        Type tmpType = as_frame_filter((gc_handle_frame_filter*)((byte*)e + 8)).GetType();
        object[] attributes = tmpType.GetCustomAttributes(typeof(FilterInfoAttribute), false);
        if (attributes.Length > 0)
        {
            string_to_char_buffer((attributes[0] as FilterInfoAttribute).Name, (char*)pInfo, 34u);
        }
        else
        {
            string_to_char_buffer(tmpType.Name, (char*)pInfo, 34u);
        }
        string_to_char_buffer(tmpType.Assembly.GetName().Name, (char*)((byte*)pInfo + 68), 260u);
    }

    /// <summary>
    /// Ignores the module argument.
    /// </summary>
    internal static unsafe void call_set_module(CFrameFilterAdapter* e, char* module)
    {
    }

    /// <summary>
    /// Blocks until the Mutex at offset 8 is acquired. It must be paired with call_Leave on the
    /// same thread, because ReleaseMutex throws ApplicationException when the calling thread does
    /// not own the mutex.
    /// </summary>
    internal static unsafe void call_Lock(CFrameFilterAdapter* e)
    {
        as_mutex((gc_handle_mutex*)((byte*)e + 8)).WaitOne();
    }

    internal static unsafe void call_Leave(CFrameFilterAdapter* e) 
    {
        as_mutex((gc_handle_mutex*)((byte*)e + 8)).ReleaseMutex();
    }

    /// <summary>
    /// Returns false for a null output, an index at or beyond m_ParamEnum.Count (with Count 3 only
    /// 0–2 pass), or a null entry; otherwise it fills pPD and returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool call_GetParameterDescription(CFrameFilterAdapter* e, uint index, DShowLib.IParameterCtrl.ParamDesc* pPD)
    {
        if (pPD == null)
        {
            return false;
        }
        gc_handle_frame_filter* filter = (gc_handle_frame_filter*)((byte*)e + 4);
        // The index is an unsigned value compared as uint, so it never needs a negative check.
        if (index >= (uint)as_frame_filter(filter).m_ParamEnum.Count)
        {
            return false;
        }
        FrameFilterImpl.BaseParamInfo the_val = as_frame_filter(filter).m_ParamEnum[(int)index];
        if (the_val == null)
        {
            return false;
        }
        fill_param_desc(the_val, pPD);
        return true;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe Mutex as_mutex(gc_handle_mutex* e)
    {
        IntPtr ip = new IntPtr(*(int*)e);
        GCHandle gch = (GCHandle)ip;
        return (Mutex)gch.Target;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe Mutex as_mutex_const(gc_handle_mutex* ptr)
    {
        IntPtr ip = new IntPtr(*(int*)ptr);
        GCHandle gch = (GCHandle)ip;
        return (Mutex)gch.Target;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void reset(gc_handle_mutex* e)
    {
        IntPtr ip = new IntPtr(*(int*)e);
        GCHandle gch = (GCHandle)ip;
        gch.Free();
        *(int*)e = 0;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe FrameFilterImpl as_frame_filter(gc_handle_frame_filter* ptr)
    {
        IntPtr ip = new IntPtr(*(int*)ptr);
        GCHandle gch = (GCHandle)ip;
        return (FrameFilterImpl)gch.Target;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void reset(gc_handle_frame_filter* e) 
    {
        IntPtr ip = new IntPtr(*(int*)e);
        GCHandle gch = (GCHandle)ip;
        gch.Free();
        *(int*)e = 0;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe FrameFilterImpl as_frame_filter_const(gc_handle_frame_filter* ptr)
    {
        IntPtr ip = new IntPtr(*(int*)ptr);
        GCHandle gch = (GCHandle)ip;
        return (FrameFilterImpl)gch.Target;
    }

    #endregion

    #region enum_devices und Hilfswrapper

    /// <summary>
    /// Rebuilds a Guid from the native layout: 4 bytes, then two 2-byte parts at offsets 4 and 6,
    /// then the 8 bytes at offsets 8–15, read in machine byte order.
    /// </summary>
    internal static unsafe Guid __nogc_GUID2Guid(_GUID* id)
    {
        byte* p = (byte*)id;
        return new Guid((uint)(*(int*)p), *(ushort*)(p + 4), *(ushort*)(p + 6), p[8], p[9], p[10], p[11], p[12], p[13], p[14], p[15]);
    }

    /// <summary>
    /// Maps each known error code to a user-facing message; any code without a case, including
    /// Unknown, falls through to the generic text.
    /// </summary>
    internal static string errorCodeToString(ICException.ErrorCodes err)
    {
        switch (err)
        {
            case ICException.ErrorCodes.ModeAlreadyActive:
                return "Mode already active";
            case ICException.ErrorCodes.NoDeviceOpen:
                return "No device opened.\nYou cannot alter device specific behavior without opening a device.";
            case ICException.ErrorCodes.DeviceLost:
                return "Device is lost. This may happen when the user unplugs the device from the computer.";
            case ICException.ErrorCodes.OptionNotAvailable:
                return "Option is not available";
            case ICException.ErrorCodes.DeviceNotFound:
                return "Device not found";
            case ICException.ErrorCodes.OptionNotAvailableInLiveMode:
                return "Option is not available in live mode";
            case ICException.ErrorCodes.OptionNotAvailableOutsideLiveMode:
                return "Option is only available in live mode";
            case ICException.ErrorCodes.OptionNotAvailableWithoutFrameHandlerSink:
                return "No frame handler sink set.\nCertain functionality does only work, when a FrameHandlerSink is set in the main object.";
            case ICException.ErrorCodes.OptionNotAvailable_LiveDisplayDefault:
                return "This option is not available, because LiveDisplayDefault is set.";
            case ICException.ErrorCodes.NotAvailableOutsideSnapMode:
                return "The requested operation is not available when SnapMode is false.";
            case ICException.ErrorCodes.NotAvailableInImageAvailableExecutionModeInvoke:
                return "The requested operation is not available when ICImagingControl.ImageAvailableExecutionMode is set to EventExecutionMode.Invoke.\r\nCalling SnapImage() would cause a deadlock.";
            case ICException.ErrorCodes.ObjectInvalid:
                return "Object is invalid.";
            case ICException.ErrorCodes.VCDPropertyGetFailed:
                return "A get operation on a VCDProperty object failed.";
            case ICException.ErrorCodes.VCDPropertySetFailed:
                return "A set operation on a VCDProperty object failed.";
            case ICException.ErrorCodes.FrameFilterNotFound:
                return "The specified frame filter could not be found.";
            case ICException.ErrorCodes.FrameFilterParamNotFound:
                return "A parameter with this name is not available.";
            case ICException.ErrorCodes.FrameFilterParamIncompatibleValue:
                return "The parameter you passed, or requested is incompatible to the parameter.";
            case ICException.ErrorCodes.FrameFilterParamInvalidState:
                return "The filter is in a state, where you cannot use this parameter.";
            case ICException.ErrorCodes.NoImageBufferAvailable:
                return "There is no ImageBuffer available to return.";
            case ICException.ErrorCodes.MediaSampleInfoNotAvailable:
                return "The selected device does not provide a MediaSampleInfo.";
            case ICException.ErrorCodes.MultiFrameSetMediaSampleInfoNotAvailable:
                return "The selected device does not provide a MultiFrameSetMediaSampleInfo.";
            case ICException.ErrorCodes.TimeoutElapsed:
                return "Timeout elapsed";
            case ICException.ErrorCodes.DataIncompatible:
                return "Passed data does not fit to the compressor";
            case ICException.ErrorCodes.SerialNumberInvalid:
                return "Serial number invalid";
            case ICException.ErrorCodes.FileNotFound:
                return "File not found.";
            case ICException.ErrorCodes.SinkNotConnected:
                return "The sink is not connected.";
            case ICException.ErrorCodes.SinkFrameTypeMismatch:
                return "Failed to queue or copy into frame due to incompatible FrameTypes.";
        }
        return "Unknown error occurred";
    }

    /// <summary>
    /// Groups native error numbers into ICException codes. Cases 4 and 25 break to the final
    /// return, so they yield Unknown just like unlisted numbers and negatives.
    /// </summary>
    internal static ICException.ErrorCodes DShowErrorToErrorCode(int err)
    {
        switch (err)
        {
            case 1:
            case 2:
            case 3:
            case 14:
            case 30:
                return ICException.ErrorCodes.Unknown;
            case 4:
                break;
            case 5:
            case 7:
            case 12:
            case 16:
            case 24:
            case 33:
            case 34:
                return ICException.ErrorCodes.ArgumentError;
            case 6:
            case 29:
            case 31:
                return ICException.ErrorCodes.OptionNotAvailable;
            case 8:
            case 9:
            case 11:
            case 15:
            case 17:
            case 18:
            case 26:
                return ICException.ErrorCodes.OptionNotAvailable;
            case 10:
            case 21:
                return ICException.ErrorCodes.ObjectInvalid;
            case 13:
                return ICException.ErrorCodes.DeviceLost;
            case 19:
                return ICException.ErrorCodes.OptionNotAvailableInLiveMode;
            case 20:
                return ICException.ErrorCodes.OptionNotAvailableOutsideLiveMode;
            case 22:
                return ICException.ErrorCodes.OptionNotAvailableWithoutFrameHandlerSink;
            case 23:
                return ICException.ErrorCodes.SerialNumberInvalid;
            case 25:
                break;
            case 27:
                return ICException.ErrorCodes.TimeoutElapsed;
            case 28:
            case 32:
                return ICException.ErrorCodes.DataIncompatible;
            case 35:
                return ICException.ErrorCodes.FileNotFound;
            case 36:
            case 37:
            case 40:
            case 42:
            case 43:
            case 44:
                return ICException.ErrorCodes.Unknown;
            case 38:
                return ICException.ErrorCodes.SinkNotConnected;
            case 39:
                return ICException.ErrorCodes.SinkFrameTypeMismatch;
            case 41:
                return ICException.ErrorCodes.Unknown;
        }
        return ICException.ErrorCodes.Unknown;
    }

    /// <summary>
    /// Same conversion as __nogc_GUID2Guid.
    /// </summary>
    internal static unsafe Guid __nogc2Guid(_GUID* id)
    {
        byte* p = (byte*)id;
        return new Guid((uint)(*(int*)p), *(ushort*)(p + 4), *(ushort*)(p + 6), p[8], p[9], p[10], p[11], p[12], p[13], p[14], p[15]);
    }

    /// <summary>
    /// Frees the object handle and zeroes the slot; this is the counterpart of the object ctor
    /// below.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void reset(gc_handle_object* e)
    {
        IntPtr ip = new IntPtr(*(int*)e);
        GCHandle gch = (GCHandle)ip;
        gch.Free();
        *(int*)e = 0;
    }

    /// <summary>
    /// Allocates an empty handle so an object can be assigned to the slot later.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe gc_handle_object* ctor(gc_handle_object* e)
    {
        IntPtr ip = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        *(int*)e = ip.ToInt32();
        return e;
    }

    /// <summary>
    /// Retargets the existing handle to the delegate. The handle roots it, so the delegate stays
    /// reachable while native code holds the slot, until reset frees the handle.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe gc_handle_device_list_changed* assign(gc_handle_device_list_changed* e, DeviceListChangedDelegate t)
    {
        IntPtr ip = new IntPtr(*(int*)e);
        GCHandle gch = (GCHandle)ip;
        gch.Target = t;
        return e;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void reset(gc_handle_device_list_changed* e)
    {
        IntPtr ip = new IntPtr(*(int*)e);
        GCHandle gch = (GCHandle)ip;
        gch.Free();
        *(int*)e = 0;
    }

    /// <summary>
    /// Same retargeting for the overlay delegate; the slot must already hold a valid handle.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe gc_handle_overlay_update* assign(gc_handle_overlay_update* e, OverlayUpdateDelegate t)
    {
        IntPtr ip = new IntPtr(*(int*)e);
        GCHandle gch = (GCHandle)ip;
        gch.Target = t;
        return e;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void reset(gc_handle_overlay_update* e)
    {
        IntPtr ip = new IntPtr(*(int*)e);
        GCHandle gch = (GCHandle)ip;
        gch.Free();
        *(int*)e = 0;
    }
    #endregion
}
