// Stand-in for the native DShowLib "cpp_bridge" helper functions of the 3.5 C++/CLI assembly (3.5 sinks, user frames,
// VARIANT access). The per-frame data holder and the VARIANT functions have their real behaviour; the sink objects
// are the simulated camera's (stubs/Sim/SimFrameSinks.cs).
using System;
using System.Runtime.InteropServices;
using BRARERIX.Imaging;

namespace DShowLib
{
    public static unsafe class cpp_bridge
    {
        /// <summary>Native FrameQueueSink object (cell).</summary>
        public struct FrameQueueSink_t { internal IntPtr h; }
        /// <summary>Native FrameSnapSink object (cell).</summary>
        public struct FrameSnapSink_t { internal IntPtr h; }
        /// <summary>Native FrameNotificationSink object (cell).</summary>
        public struct FrameNotificationSink_t { internal IntPtr h; }
        /// <summary>Native listener forwarder of a FrameQueueSink (cell).</summary>
        public struct FrameQueueSinkListener { internal IntPtr h; }
        /// <summary>Native listener forwarder of a FrameNotificationSink (cell).</summary>
        public struct FrameNotificationSinkListener { internal IntPtr h; }
        /// <summary>Per-frame metadata and additional-data holder of a UserFrame: FrameMetaData at 0, then the blob handle.</summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct FrameSecondaryDataHolder
        {
            public FrameMetaData meta;
            internal IntPtr additionalData;
        }

        // ---- FrameSecondaryDataHolder ----
        public static FrameSecondaryDataHolder* FrameSecondaryDataHolder_new() => (FrameSecondaryDataHolder*)NativeCell.Alloc((ulong)sizeof(FrameSecondaryDataHolder));
        public static void FrameSecondaryDataHolder_Free(FrameSecondaryDataHolder* p) { if (p != null) NativeCell.Release(&p->additionalData); }
        public static void FrameSecondaryDataHolder_delete(FrameSecondaryDataHolder* p) => NativeCell.Free(p);
        public static FrameMetadata FrameSecondaryDataHolder_fm(FrameSecondaryDataHolder* p) => p == null ? new FrameMetadata() : Module1.as_framemetadata(&p->meta);
        public static byte[] FrameSecondaryDataHolder_af_data_Get(FrameSecondaryDataHolder* p) => p == null ? null : NativeCell.Get<byte[]>(&p->additionalData);
        public static FrameMetaDataContainer* FrameSecondaryDataHolder_fm_container(FrameSecondaryDataHolder* p) => p == null ? null : (FrameMetaDataContainer*)&p->meta;

        public static void UserFrame_CopyFrom(UserFrame dst, BRARERIX.Imaging.IFrame src) => Native.copyFrame(dst, src);

        // ---- user buffer memory (FrameQueueBufferImpl) ----
        public static byte* Allocate_Memory(uint size) => (byte*)NativeCell.Alloc(size);
        public static void Free_Allocated_Memory(byte* p) => NativeCell.Free(p);

        // ---- VARIANT (16 bytes: vt at 0, value at 8) ----
        const ushort VT_I4 = 3, VT_R4 = 4, VT_BOOL = 11;
        public static int VARIANT_Get_int(_variant_t* v) => v->vt == VT_R4 ? (int)v->fltVal : v->vt == VT_BOOL ? (v->boolVal != 0 ? 1 : 0) : v->lVal;
        public static bool VARIANT_Get_bool(_variant_t* v) => v->vt == VT_BOOL ? v->boolVal != 0 : v->vt == VT_R4 ? v->fltVal != 0 : v->lVal != 0;
        public static float VARIANT_Get_float(_variant_t* v) => v->vt == VT_R4 ? v->fltVal : v->vt == VT_BOOL ? (v->boolVal != 0 ? 1f : 0f) : v->lVal;
        public static void VARIANT_Put_i4(_variant_t* v, int val) { v->llVal = 0; v->vt = VT_I4; v->lVal = val; }
        public static void VARIANT_Put_bool(_variant_t* v, bool val) { v->llVal = 0; v->vt = VT_BOOL; v->boolVal = (short)(val ? -1 : 0); }
        public static void VARIANT_Put_fltval(_variant_t* v, float val) { v->llVal = 0; v->vt = VT_R4; v->fltVal = val; }

        // ---- sink pointers: a SinkPtr cell holds the managed sink object of the simulated camera ----
        public static SinkPtr* assignSinkPtr(SinkPtr* dst, FrameHandlerSinkSmartPtr* src) { NativeCell.Copy(dst, src); return dst; }
        public static SinkPtr* assignSinkPtr(SinkPtr* dst, FrameQueueSink_t* src) { NativeCell.Copy(dst, src); return dst; }
        public static SinkPtr* assignSinkPtr(SinkPtr* dst, FrameSnapSink_t* src) { NativeCell.Copy(dst, src); return dst; }
        public static SinkPtr* assignSinkPtr(SinkPtr* dst, FrameNotificationSink_t* src) { NativeCell.Copy(dst, src); return dst; }
        public static void releaseSinkPtr(SinkPtr* p) => NativeCell.Release(p);
        public static void setSinkModeRunning(SinkPtr* p, bool running) { SimSink s = NativeCell.Get<SimSink>(p); if (s != null) s.Running = running; }

        // ---- 3.5 sinks (simulated camera) ----
        public static FrameNotificationSinkListener* FrameNotificationSinkListener_new(Action<BRARERIX.Imaging.IFrame> frameReceived) => NativeCell.New<FrameNotificationSinkListener>(new SimNotificationListener(null, frameReceived));
        public static FrameNotificationSinkListener* FrameNotificationSinkListener_new(IFrameNotificationSinkListener listener) => NativeCell.New<FrameNotificationSinkListener>(new SimNotificationListener(listener, null));
        public static void FrameNotificationSinkListener_delete(FrameNotificationSinkListener* fwd) { NativeCell.Release(fwd); NativeCell.Free(fwd); }
        public static FrameNotificationSink_t* FrameNotificationSink_new(FrameNotificationSinkListener* fwd, FrameTypes frameTypes) => NativeCell.New<FrameNotificationSink_t>(new SimNotificationSink(NativeCell.Get<SimNotificationListener>(fwd), frameTypes));
        public static void FrameNotificationSink_Free(FrameNotificationSink_t* sink) => FreeSink(sink);
        public static void FrameNotificationSink_delete(FrameNotificationSink_t* sink) => NativeCell.Free(sink);

        public static FrameQueueSinkListener* FrameQueueSinkListener_new(IFrameQueueSinkListener listener, BRARERIX.Imaging.FrameQueueSink sink) => NativeCell.New<FrameQueueSinkListener>(new SimQueueListener(listener, sink));
        public static void FrameQueueSinkListener_delete(FrameQueueSinkListener* fwd) { NativeCell.Release(fwd); NativeCell.Free(fwd); }
        public static FrameQueueSink_t* FrameQueueSink_new(FrameQueueSinkListener* fwd, FrameTypes frameTypes) => NativeCell.New<FrameQueueSink_t>(new SimQueueSink(NativeCell.Get<SimQueueListener>(fwd), frameTypes));
        public static void FrameQueueSink_Free(FrameQueueSink_t* sink) => FreeSink(sink);
        public static void FrameQueueSink_delete(FrameQueueSink_t* sink) => NativeCell.Free(sink);
        public static FrameTypeInfo* FrameQueueSink_getOutputFrameType(FrameQueueSink_t* sink) => NativeCell.Get<SimQueueSink>(sink).OutputFrameType;
        public static void FrameQueueSink_queueBuffer(FrameQueueSink_t* sink, IFrameQueueBuffer buffer) => NativeCell.Get<SimQueueSink>(sink).Queue(buffer);
        public static IFrameQueueBuffer FrameQueueSink_popOutputBuffer(FrameQueueSink_t* sink) => NativeCell.Get<SimQueueSink>(sink).Pop();

        public static FrameSnapSink_t* FrameSnapSink_new(FrameTypes frameTypes) => NativeCell.New<FrameSnapSink_t>(new SimSnapSink(frameTypes));
        public static FrameTypeInfo* FrameSnapSink_getOutputFrameType(FrameSnapSink_t* sink) => NativeCell.Get<SimSnapSink>(sink).OutputFrameType;
        public static bool FrameSnapSink_snapSingle(FrameSnapSink_t* sink, IFrameQueueBuffer buffer, int timeoutMs) => NativeCell.Get<SimSnapSink>(sink).Snap(new[] { buffer }, timeoutMs);
        public static bool FrameSnapSink_snapSequence(FrameSnapSink_t* sink, IFrameQueueBuffer[] buffers, int timeoutMs) => NativeCell.Get<SimSnapSink>(sink).Snap(buffers, timeoutMs);
        public static bool FrameQueueSink_isCancelRequested(FrameQueueSink_t* sink) => NativeCell.Get<SimQueueSink>(sink).CancelRequested;
        public static uint FrameQueueSink_pInputQueue_getSize(FrameQueueSink_t* sink) => (uint)NativeCell.Get<SimQueueSink>(sink).InputCount;
        public static uint FrameQueueSink_pOutputQueue_getSize(FrameQueueSink_t* sink) => (uint)NativeCell.Get<SimQueueSink>(sink).OutputCount;
        public static void FrameSnapSink_Free(FrameSnapSink_t* sink) => FreeSink(sink);
        /// <summary>Release the sink object of the cell (the memory is freed by the _delete function).</summary>
        static void FreeSink(void* cell) { NativeCell.Get<SimFrameSinkBase>(cell)?.Free(); NativeCell.Release(cell); }
        public static void FrameSnapSink_delete(FrameSnapSink_t* sink) => NativeCell.Free(sink);
    }
}
