// Stand-in for the native DShowLib::OverlayBitmap and the overlay step of the grabber's frame path: one 32 bpp bitmap per
// path (Device, Sink, Display), drawn on with GDI+ (also through its HDC), composited onto the frames at the chosen paths.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Threading;
using BRARERIX.Imaging;

/// <summary>What DShowLib.OverlayBitmap* points to. Colours are 0x00BBGGRR.</summary>
internal sealed unsafe class SimOverlay
{
    readonly SimGrabber m_grabber;
    public readonly PathPositions Path;
    readonly object m_sync = new object();
    Bitmap m_bmp;
    Graphics m_g;
    IntPtr m_hdc;

    public uint DropOutColor, FontBackColor;
    /// <summary>The value of OverlayBitmap.ColorMode (tOVBColorMode, numbered as OverlayColorModes).</summary>
    public uint ColorMode;
    public volatile bool Enable, FlipVertical;
    public bool FontTransparent = true;

    public SimOverlay(SimGrabber grabber, PathPositions path)
    {
        m_grabber = grabber;
        Path = path;
    }

    public static SimOverlay Of(DShowLib.OverlayBitmap* ob) => NativeCell.Get<SimOverlay>(ob);

    static Color ToColor(uint c) => Color.FromArgb((int)(c & 0xFF), (int)((c >> 8) & 0xFF), (int)((c >> 16) & 0xFF));

    /// <summary>Size the bitmap to <paramref name="s"/> (new contents: the drop-out colour); not while a Graphics is out.</summary>
    void Resize(Size s)
    {
        if (s.IsEmpty || m_g != null || (m_bmp != null && m_bmp.Size == s))
            return;
        Bitmap b = new Bitmap(s.Width, s.Height, PixelFormat.Format32bppRgb);
        using (Graphics g = Graphics.FromImage(b))
            g.Clear(ToColor(DropOutColor));
        m_bmp?.Dispose();
        m_bmp = b;
    }

    /// <summary>The bitmap, sized to the frames of this path (1x1 while no device is open).</summary>
    Bitmap Current
    {
        get
        {
            Resize(m_grabber.OverlaySize(Path));
            if (m_bmp == null)
                Resize(new Size(1, 1));
            return m_bmp;
        }
    }

    public void DrawLine(uint color, int x0, int y0, int x1, int y1)
    {
        lock (m_sync)
            using (Graphics g = Graphics.FromImage(Current))
            using (Pen p = new Pen(ToColor(color), 1))
            {
                g.SmoothingMode = SmoothingMode.None;
                g.DrawLine(p, x0, y0, x1, y1);
            }
    }

    public void Fill(uint color)
    {
        lock (m_sync)
            using (Graphics g = Graphics.FromImage(Current))
                g.Clear(ToColor(color));
    }

    /// <summary>Begin painting: the frames wait until <see cref="Unlock"/>.</summary>
    public void Lock()
    {
        if (m_g != null && Monitor.IsEntered(m_sync))
            return;
        Monitor.Enter(m_sync);
        m_g = Graphics.FromImage(Current);
        m_hdc = m_g.GetHdc();
    }

    public IntPtr Hdc => m_g != null && Monitor.IsEntered(m_sync) ? m_hdc : IntPtr.Zero;

    public void Unlock()
    {
        if (m_g == null || !Monitor.IsEntered(m_sync))
            return;
        m_g.ReleaseHdc(m_hdc);
        m_g.Dispose();
        m_g = null;
        m_hdc = IntPtr.Zero;
        Monitor.Exit(m_sync);
    }

    /// <summary>False while live (the colour mode can't change then).</summary>
    public bool SetColorMode(uint mode)
    {
        if (m_grabber.IsLive)
            return false;
        ColorMode = mode;
        return true;
    }

    /// <summary>
    /// Draw the overlay into <paramref name="f"/>: every pixel other than the drop-out colour replaces the frame's pixel
    /// (gray in Y formats and in Grayscale mode); with FlipVertical the overlay's first row is the image's last row.
    /// </summary>
    public void Composite(SimFrame f)
    {
        lock (m_sync)
        {
            Resize(new Size(f.Width, f.Height));
            if (!Enable || m_bmp == null)
                return;
            int w = Math.Min(f.Width, m_bmp.Width), h = Math.Min(f.Height, m_bmp.Height), bpp = f.Bpp;
            uint drop = DropOutColor & 0xFFFFFF;
            bool gray = ColorMode == (uint)OverlayColorModes.Grayscale;
            Guid st = f.Subtype;
            BitmapData bd = m_bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format32bppRgb);
            try
            {
                for (int y = 0; y < h; y++)
                {
                    byte* s = (byte*)bd.Scan0 + y * bd.Stride, d = f.Row(FlipVertical ? f.Height - 1 - y : y);
                    for (int x = 0; x < w; x++, s += 4)
                    {
                        byte b = s[0], g = s[1], r = s[2];
                        if ((r | (uint)g << 8 | (uint)b << 16) == drop)
                            continue;
                        if (gray)
                            r = g = b = SimFrame.Luma(r, g, b);
                        SimFrame.Put(d, x, st, bpp, r, g, b);
                    }
                }
            }
            finally
            {
                m_bmp.UnlockBits(bd);
            }
        }
    }
}

/// <summary>The overlay part of the grabber: the three overlays and the overlay step of the frame path.</summary>
internal sealed unsafe partial class SimGrabber
{
    static int OverlayIndex(PathPositions pos) => pos == PathPositions.Device ? 0 : pos == PathPositions.Sink ? 1 : 2;

    public SimOverlay Overlay(PathPositions pos) => (SimOverlay)Overlays[OverlayIndex(pos)];

    partial void CreateOverlays()
    {
        for (int i = 0; i < 3; i++)
            Overlays[i] = new SimOverlay(this, (PathPositions)(1 << i));
    }

    /// <summary>The size of the frames at a path: the frames made at prepare, else the video format's (empty: no device).</summary>
    internal Size OverlaySize(PathPositions pos)
    {
        SimFrame f = !m_prepared ? null : pos == PathPositions.Sink ? m_sinkFrame : m_dispFrame;
        if (f != null)
            return new Size(f.Width, f.Height);
        return Format == null ? Size.Empty : Format.Size;
    }

    partial void ApplyOverlay(PathPositions pos, SimFrame frame)
    {
        if ((OverlayPathPositions & (uint)pos) == 0)
            return;
        FireOverlayUpdate(pos, frame.Meta->SampleStartTime / 1e7, frame.Meta->SampleEndTime / 1e7);
        Overlay(pos).Composite(frame);
    }
}
