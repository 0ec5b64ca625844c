using System;

namespace BRARERIX.Imaging{
    /// <summary>
    /// The media subtypes (DirectShow video subtype GUIDs) of the frame formats a <see cref="FrameType"/> can have.
    /// </summary>
    public static class MediaSubtypes
    {
        /// <summary>MEDIASUBTYPE_RGB32: 32 bit RGB, bottom up.</summary>
        public static readonly Guid RGB32 = new Guid("E436EB7E-524F-11CE-9F53-0020AF0BA770");
        /// <summary>MEDIASUBTYPE_RGB24: 24 bit RGB, bottom up.</summary>
        public static readonly Guid RGB24 = new Guid("E436EB7D-524F-11CE-9F53-0020AF0BA770");
        /// <summary>MEDIASUBTYPE_RGB565: 16 bit RGB (5-6-5), bottom up.</summary>
        public static readonly Guid RGB565 = new Guid("E436EB7B-524F-11CE-9F53-0020AF0BA770");
        /// <summary>MEDIASUBTYPE_RGB555: 16 bit RGB (5-5-5), bottom up.</summary>
        public static readonly Guid RGB555 = new Guid("E436EB7C-524F-11CE-9F53-0020AF0BA770");
        /// <summary>MEDIASUBTYPE_RGB8: 8 bit palettized, bottom up (gray palette).</summary>
        public static readonly Guid RGB8 = new Guid("E436EB7A-524F-11CE-9F53-0020AF0BA770");
        /// <summary>Y800: 8 bit gray, top down.</summary>
        public static readonly Guid Y800 = new Guid("30303859-0000-0010-8000-00AA00389B71");
        /// <summary>Y16: 16 bit gray, top down.</summary>
        public static readonly Guid Y16 = new Guid("20363159-0000-0010-8000-00AA00389B71");
        /// <summary>UYVY: YUV 4:2:2.</summary>
        public static readonly Guid UYVY = new Guid("59565955-0000-0010-8000-00AA00389B71");
        /// <summary>BY8: 8 bit raw Bayer.</summary>
        public static readonly Guid BY8 = new Guid("20385942-0000-0010-8000-00AA00389B71");
        /// <summary>YGB0: 10 bit gray in 16 bit, packing 0.</summary>
        public static readonly Guid YGB0 = new Guid("30424759-0000-0010-8000-00AA00389B71");
        /// <summary>YGB1: 10 bit gray in 16 bit, packing 1.</summary>
        public static readonly Guid YGB1 = new Guid("31424759-0000-0010-8000-00AA00389B71");
        /// <summary>RGB64: 16 bit per channel RGBA (FourCC "BR64").</summary>
        public static readonly Guid RGB64 = new Guid("34365242-0000-0010-8000-00AA00389B71");
    }
}
