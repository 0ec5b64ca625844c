// Stand-in for the CRT/STL support and the native helper functions that the global Module1 (the decompiled <Module>
// type of the mixed-mode assembly: src/Module1.cs, Module1.Helpers.cs, Module1.Runtime.cs and
// Module1.SigWrapper.cs) uses but no file defines: CRT startup state, the AtExit lock, std::wstring/locale internals,
// and the std::vector / shared_ptr / std::string helpers that Module1.SigWrapper.cs calls. All of it is managed bookkeeping.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using BRARERIX.Imaging;
using DShowLib;

internal unsafe partial class Module1
{
    // ---- CRT startup (crtdll / mstartup.cpp) ----
    internal enum __enative_startup_state { __uninitialized, __initializing, __initialized }
    internal static __enative_startup_state __native_startup_state;
    internal static uint __native_dllmain_reason = uint.MaxValue;
    internal static uint __native_vcclrit_reason = uint.MaxValue;
    /// <summary>DefaultDomain: InitializedPerProcess / Entered / InitializedNative / InitializedNativeFromCCTOR / Count.</summary>
    internal static bool InitializedPerProcess, DefaultDomainEntered, InitializedNative, InitializedNativeFromCCTOR;
    internal static int DefaultDomainCount;
    /// <summary>DefaultDomain::HasPerProcess / HasNative: there is no native image, so no per-process or native part.</summary>
    internal static bool HasPerProcess() => false;
    internal static bool HasNative() => false;
    /// <summary>DefaultDomain::Initialize / LanguageSupport::_Initialize / DefaultDomain::Uninitialize.</summary>
    internal static void InitializeDefaultDomain() => DefaultDomainEntered = true;
    internal static void InitializeLanguageSupport(CrtImplementationDetails.LanguageSupport* support) { }
    internal static void UninitializeDefaultDomain() => DefaultDomainEntered = false;
    internal static void _exit_callback() { }
    internal static void _app_exit_callback() { }
    internal static int _atexit_m_appdomain(delegate*<void> func)
    {
        if (func == null)
            return -1;
        AppDomain.CurrentDomain.DomainUnload += (s, e) => func();
        return 0;
    }

    // ---- msilexit.cpp: exit list of the process (v3.2 names) and the AtExit lock ----
    internal static ulong __exit_list_size_m;
    internal static delegate*<void>* __onexitbegin_m;
    internal static delegate*<void>* __onexitend_m;
    private static object s_atExitLock;
    internal static void SetAtExitLock(object o) => s_atExitLock = o;
    internal static object GetAtExitLock() => s_atExitLock;
    internal static void DestructAtExitLock() => s_atExitLock = null;
    internal static void InitializeAtExitLock() { if (s_atExitLock == null) s_atExitLock = new object(); }

    // ---- std internals ----
    /// <summary>std::_Fac_head: the list of locale facets to destroy at exit (none here).</summary>
    internal static std._Fac_node* _Fac_head;
    internal static void DestroyFacNode(std._Fac_node* node) { }
    /// <summary>std::wstring::_Tidy(built, newSize): free the heap buffer of a long string and make it empty.</summary>
    internal static void TidyString(CppString* s, bool built, ulong newSize)
    {
        // The newSize argument is ignored, so the size always becomes 0. MSVC's _Tidy sets the
        // size to newSize and writes the terminator there.
        byte* p = (byte*)s;
        ulong cap = *(ulong*)(p + 32);
        if (built && cap >= 8)
            NativeCell.Free(*(void**)p);
        *(ulong*)(p + 24) = 0;
        *(ulong*)(p + 32) = 7;
        *(char*)p = '\0';
    }
    /// <summary>std::wstring::assign(right, pos, count) (MSVC layout: 16-byte buffer/pointer, size at 24, capacity at 32).</summary>
    internal static CppString* AssignString(CppString* s, CppString* right, ulong pos, ulong count)
    {
        byte* r = (byte*)right;
        ulong rsize = *(ulong*)(r + 24);
        char* rdata = *(ulong*)(r + 32) >= 8 ? *(char**)r : (char*)r;
        // A position past the end throws ArgumentOutOfRangeException here, where MSVC throws
        // std::out_of_range.
        if (pos > rsize)
            throw new ArgumentOutOfRangeException("pos");
        ulong n = Math.Min(count, rsize - pos);
        char* dst;
        // MSVC's assign keeps an existing buffer that is large enough. This stub always frees the
        // old buffer and allocates a new one once the result reaches 8 characters.
        if (n < 8)
        {
            TidyString(s, true, 0);
            dst = (char*)s;
        }
        else
        {
            TidyString(s, true, 0);
            dst = AllocateCharBuffer(n + 1, 0);
            *(char**)s = dst;
            *(ulong*)((byte*)s + 32) = n;
        }
        Buffer.MemoryCopy(rdata + pos, dst, n * 2, n * 2);
        dst[n] = '\0';
        *(ulong*)((byte*)s + 24) = n;
        return s;
    }
    /// <summary>std::_Allocate&lt;wchar_t&gt;(count).</summary>
    internal static char* AllocateCharBuffer(ulong count, long hint) => (char*)NativeCell.Alloc(count * 2);

    // ---- native heap (v3.5 sized delete) ----
    internal static void @delete(void* p, uint size) => NativeCell.Free(p);

    // ---- helpers of Module1.SigWrapper.cs ----
    /// <summary>One element of std::vector&lt;gc_handle_frame_queue_buffer&gt;: 8 bytes, handle at +0.</summary>
    internal static IFrameQueueBuffer as_framequeuebuffer(gc_handle_frame_queue_buffer_entry* p) => as_framequeuebuffer((gc_handle_frame_queue_buffer*)p);

    /// <summary>std::vector&lt;gc_handle_frame_queue_buffer&gt; = { begin, end } pointers.</summary>
    internal static uint vector_size(std.frame_queue_buffer_vector* v) => (uint)((vector_end(v) - vector_begin(v)));
    internal static gc_handle_frame_queue_buffer_entry* vector_begin(std.frame_queue_buffer_vector* v) => ((gc_handle_frame_queue_buffer_entry**)v)[0];
    internal static gc_handle_frame_queue_buffer_entry* vector_end(std.frame_queue_buffer_vector* v) => ((gc_handle_frame_queue_buffer_entry**)v)[1];

    /// <summary>std::vector&lt;FrameTypeInfo&gt;::push_back: the vector cell holds a managed list.</summary>
    internal static void vector_push_back(std.frame_type_info_vector* v, FrameTypeInfo* info) => NativeCell.GetOrBind(v, () => new List<FrameTypeInfo>()).Add(*info);

    /// <summary>shared_ptr&lt;MediaSampleInfoDataStore&gt;: a cell holding the managed data store.</summary>
    internal static void shared_ptr_destructor(std.media_sample_info_data_store_ptr* p) => NativeCell.Release(p);
    internal static void shared_ptr_move_assign(std.media_sample_info_data_store_ptr* dst, std.media_sample_info_data_store_ptr* src)
    {
        if (dst == src)
            return;
        NativeCell.Release(dst);
        *(IntPtr*)dst = *(IntPtr*)src;
        *(IntPtr*)src = IntPtr.Zero;
    }
    internal static void ref_count_base_destructor(std.ref_count_base* p) => NativeCell.Release(p);
    /// <summary>
    /// msids is ignored and the cell is left empty, unlike the library's in-place control block,
    /// which holds the data store it constructs.
    /// </summary>
    internal static void ref_count_base_ctor(std.ref_count_base* p, std.in_place_t inPlace, MediaSampleInfoDataStore* msids) => *(IntPtr*)p = IntPtr.Zero;

    /// <summary>MediaSampleInfoDataStore: slot 0 = MediaSampleInfo*, slot 1 = MediaSampleInfoMultiFrameSetFrameId* (null when absent).</summary>
    internal static DShowLib.MediaSampleInfo* getDataMSI(MediaSampleInfoDataStore* p) => p == null ? null : ((DShowLib.MediaSampleInfo**)p)[0];
    internal static MediaSampleInfoMultiFrameSetFrameId* getDataMFI(MediaSampleInfoDataStore* p) => p == null ? null : ((MediaSampleInfoMultiFrameSetFrameId**)p)[1];

    /// <summary>std::wstring (native_string) = { char* data } holding a NUL-terminated string.</summary>
    internal static bool empty(std.native_string* s) => s == null || *(char**)s == null || **(char**)s == '\0';
    internal static char* data(std.native_string* s) => *(char**)s;

    /// <summary>Copy a string into a fixed char buffer, truncated to maxChars - 1 characters and NUL-terminated.</summary>
    internal static void string_to_char_buffer(string s, char* buffer, uint maxChars)
    {
        if (buffer == null || maxChars == 0)
            return;
        int n = Math.Min(s == null ? 0 : s.Length, (int)maxChars - 1);
        for (int i = 0; i < n; i++)
            buffer[i] = s[i];
        buffer[n] = '\0';
    }

    /// <summary>Fill the native parameter description (name, type) of a frame filter parameter.</summary>
    internal static void fill_param_desc(FrameFilterImpl.BaseParamInfo info, IParameterCtrl.ParamDesc* desc)
    {
        string_to_char_buffer(info.m_Name, desc->name, 64u);
        desc->type = info.m_Type;
        desc->flags = 0;
    }
}

/// <summary>One element of a std::vector of frame-queue-buffer gc handles (8 bytes, 4-byte handle at +0).</summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct gc_handle_frame_queue_buffer_entry { internal int h; }
