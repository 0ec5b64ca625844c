// Stand-in for the native frame objects (DShowLib::MemBuffer / DShowLib::IFrame): frame memory, frame type and metadata
// of the simulated camera, plus the pixel generator and the colour-format converter of its pipeline.
using System;
using System.Runtime.InteropServices;
using BRARERIX.Imaging;
using DShowLib;

/// <summary>One frame in native memory: what MemBuffer* and DShowLib.IFrame* point to.</summary>
internal sealed unsafe class SimFrame : IDisposable
{
    public readonly FrameTypeInfo* Type;
    public readonly FrameMetaData* Meta;
    public byte* Data;
    public int ActualSize;
    public int Index;
    public int LockCount;
    public bool WasLocked;
    public byte[] AdditionalData;

    public SimFrame(Guid subtype, int width, int height, int index)
    {
        Type = (FrameTypeInfo*)NativeCell.Alloc((ulong)sizeof(FrameTypeInfo));
        int size = (int)(width * height * Native.BitsPerPixelOf(subtype) / 8);
        Native.constructFrameTypeInfo(Type, subtype, width, height, size);
        Meta = (FrameMetaData*)NativeCell.Alloc((ulong)sizeof(FrameMetaData));
        Data = (byte*)NativeCell.Alloc((ulong)size);
        ActualSize = size;
        Index = index;
    }

    public Guid Subtype => *(Guid*)&Type->subtype;
    public int Width => Type->width;
    public int Height => Type->height;
    public int Size => Type->bufferSize;
    public int Bpp => (int)Native.BitsPerPixelOf(Subtype);
    public int Stride => Width * Bpp / 8;
    public bool BottomUp => Native.getBottomUp(Type);

    /// <summary>Start of the image row <paramref name="y"/> counted from the top of the image.</summary>
    public byte* Row(int y) => Data + (BottomUp ? Height - 1 - y : y) * Stride;

    /// <summary>Copy data and metadata of <paramref name="src"/> (same type).</summary>
    public void CopyFrom(SimFrame src)
    {
        int n = Math.Min(src.ActualSize, Size);
        Buffer.MemoryCopy(src.Data, Data, Size, n);
        ActualSize = n;
        *Meta = *src.Meta;
        AdditionalData = src.AdditionalData;
    }

    public void Dispose()
    {
        if (Data == null) return;
        NativeCell.Free(Data);
        NativeCell.Free(Type);
        NativeCell.Free(Meta);
        Data = null;
    }

    ~SimFrame() { Dispose(); }

    // ---- pixels ----

    /// <summary>Write the pixel (r,g,b) at image position (x, row) in this frame's colour format.</summary>
    public static void Put(byte* row, int x, Guid st, int bpp, byte r, byte g, byte b)
    {
        switch (bpp)
        {
            case 32: row += x * 4; row[0] = b; row[1] = g; row[2] = r; row[3] = 0xFF; break;
            case 24: row += x * 3; row[0] = b; row[1] = g; row[2] = r; break;
            case 16: ((ushort*)row)[x] = (ushort)(Luma(r, g, b) << 8); break;
            default: row[x] = Luma(r, g, b); break;
        }
    }

    /// <summary>Read the pixel at x of an image row as (r,g,b).</summary>
    public static void Get(byte* row, int x, int bpp, out byte r, out byte g, out byte b)
    {
        switch (bpp)
        {
            case 32: row += x * 4; b = row[0]; g = row[1]; r = row[2]; break;
            case 24: row += x * 3; b = row[0]; g = row[1]; r = row[2]; break;
            case 16: r = g = b = (byte)(((ushort*)row)[x] >> 8); break;
            default: r = g = b = row[x]; break;
        }
    }

    public static byte Luma(byte r, byte g, byte b) => (byte)((77 * r + 150 * g + 29 * b) >> 8);

    /// <summary>Convert <paramref name="src"/> into <paramref name="dst"/> (same size, any of RGB32/RGB24/RGB8/Y800/Y16), metadata included.</summary>
    public static void Convert(SimFrame src, SimFrame dst)
    {
        if (src.Subtype == dst.Subtype)
        {
            dst.CopyFrom(src);
            return;
        }
        int sb = src.Bpp, db = dst.Bpp;
        for (int y = 0; y < dst.Height; y++)
        {
            byte* s = src.Row(y), d = dst.Row(y);
            for (int x = 0; x < dst.Width; x++)
            {
                Get(s, x, sb, out byte r, out byte g, out byte b);
                Put(d, x, dst.Subtype, db, r, g, b);
            }
        }
        dst.ActualSize = dst.Size;
        *dst.Meta = *src.Meta;
    }

    /// <summary>
    /// The camera image of frame <paramref name="n"/>: R=(x+n)&amp;255, G=(y+2n)&amp;255, B=(x^y)&amp;255 ("Off" test pattern),
    /// or a horizontal gray ramp for any other test pattern; plus (Brightness-128); flipped as set.
    /// </summary>
    public void Generate(long n, int brightness, string testPattern, bool flipH, bool flipV)
    {
        bool ramp = !string.IsNullOrEmpty(testPattern) && testPattern != "Off";
        int off = brightness - 128, w = Width, h = Height, bpp = Bpp;
        Guid st = Subtype;
        for (int y = 0; y < h; y++)
        {
            int sy = flipV ? h - 1 - y : y;
            byte* row = Row(y);
            for (int x = 0; x < w; x++)
            {
                int sx = flipH ? w - 1 - x : x;
                int r, g, b;
                if (ramp)
                    r = g = b = sx * 255 / Math.Max(1, w - 1);
                else
                {
                    r = (int)((sx + n) & 255); g = (int)((sy + 2 * n) & 255); b = (sx ^ sy) & 255;
                }
                Put(row, x, st, bpp, Clamp(r + off), Clamp(g + off), Clamp(b + off));
            }
        }
        ActualSize = Size;
    }

    static byte Clamp(int v) => (byte)(v < 0 ? 0 : v > 255 ? 255 : v);
}
