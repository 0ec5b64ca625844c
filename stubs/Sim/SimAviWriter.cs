// Stand-in for the media file writing behind DShowLib::MediaStreamSink (the DirectShow AVI multiplexer and file writer,
// and the installed video codecs): a RIFF AVI 1.0 writer (hdrl with avih, strl with strh/strf, movi, idx1) with one video
// stream of uncompressed DIB frames or of MJPEG frames, the codecs and the containers that the stand-in can write.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

/// <summary>A video codec of the simulated system (what DShowLib::Codec points to). Its configuration is the JPEG quality.</summary>
internal sealed class SimCodec
{
    public readonly string Name;
    public readonly string FourCC;
    public int Quality = 75;

    public SimCodec(string name, string fourCC)
    {
        Name = name;
        FourCC = fourCC;
    }

    /// <summary>The installed codecs: a new instance of each, with its default configuration.</summary>
    public static SimCodec[] Installed() => new[] { new SimCodec("MJPEG Compressor", "MJPG") };

    /// <summary>No codec of the stand-in has a property page.</summary>
    public bool HasPropertyPage => false;

    /// <summary>The configuration data: the quality as a 32-bit little-endian integer.</summary>
    public byte[] Data => BitConverter.GetBytes(Quality);

    /// <summary>Apply configuration data; false when it is no quality of 0..100.</summary>
    public bool SetData(byte[] data)
    {
        if (data.Length != 4)
            return false;
        int q = BitConverter.ToInt32(data, 0);
        if (q < 0 || q > 100)
            return false;
        Quality = q;
        return true;
    }
}

/// <summary>A media container of the simulated system (what DShowLib::MediaStreamContainer points to).</summary>
internal sealed class SimContainer
{
    public readonly BRARERIX.Imaging.MediaStreamContainer.StandardContainer Kind;
    public readonly string Name;
    public readonly bool CustomCodecSupported;

    SimContainer(BRARERIX.Imaging.MediaStreamContainer.StandardContainer kind, string name, bool customCodecs)
    {
        Kind = kind;
        Name = name;
        CustomCodecSupported = customCodecs;
    }

    /// <summary>The containers the stand-in can write.</summary>
    public static readonly SimContainer[] All = { new SimContainer(BRARERIX.Imaging.MediaStreamContainer.StandardContainer.AviContainer, "AVI", true) };

    /// <summary>The container of a standard kind; null when the stand-in cannot write it.</summary>
    public static SimContainer Of(BRARERIX.Imaging.MediaStreamContainer.StandardContainer kind) => Array.Find(All, c => c.Kind == kind);
}

/// <summary>Writes one video stream into a RIFF AVI 1.0 file: uncompressed DIB frames (no codec) or MJPEG frames.</summary>
internal sealed unsafe class SimAviWriter : IDisposable
{
    const uint AVIF_HASINDEX = 0x10, AVIIF_KEYFRAME = 0x10;

    readonly FileStream m_file;
    readonly BinaryWriter m_w;
    readonly SimCodec m_codec;
    readonly int m_width, m_height, m_bits, m_stride;
    readonly string m_chunkId;
    readonly List<uint> m_offsets = new List<uint>(), m_sizes = new List<uint>();
    readonly double m_fps;
    long m_posRiff, m_posTotalFrames, m_posAvihBuffer, m_posLength, m_posStrhBuffer, m_posMaxBytes, m_posMovi;
    uint m_maxChunk;

    /// <summary>Creates the file and writes the headers for frames of the size and colour format of <paramref name="type"/>.</summary>
    public SimAviWriter(string path, SimFrame type, double fps, SimCodec codec)
    {
        m_codec = codec;
        m_fps = fps;
        m_width = type.Width;
        m_height = type.Height;
        // DIB: 8-bit gray for Y800/RGB8/Y16, else the bit depth of the frame; MJPEG frames are decoded to 24 bits
        m_bits = codec != null ? 24 : type.Bpp == 16 ? 8 : type.Bpp;
        m_stride = (m_width * m_bits / 8 + 3) & ~3;
        m_chunkId = codec != null ? "00dc" : "00db";
        m_file = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.Read);
        m_w = new BinaryWriter(m_file, Encoding.ASCII);
        WriteHeaders();
    }

    /// <summary>Number of frames written.</summary>
    public int FrameCount => m_sizes.Count;

    void FourCC(string s) => m_w.Write(Encoding.ASCII.GetBytes(s));

    long BeginList(string type, string name)
    {
        FourCC(type);
        m_w.Write(0u);
        long start = m_file.Position;
        FourCC(name);
        return start;
    }

    void EndList(long start)
    {
        long end = m_file.Position;
        m_file.Position = start - 4;
        m_w.Write((uint)(end - start));
        m_file.Position = end;
    }

    void WriteHeaders()
    {
        int palette = m_bits == 8 ? 256 : 0;
        uint frameSize = (uint)(m_stride * m_height);
        long riff = BeginList("RIFF", "AVI ");
        long hdrl = BeginList("LIST", "hdrl");
        FourCC("avih");
        m_w.Write(56u);
        m_w.Write((uint)Math.Round(1000000.0 / m_fps));  // dwMicroSecPerFrame
        m_posMaxBytes = m_file.Position;
        m_w.Write(0u);                                  // dwMaxBytesPerSec
        m_w.Write(0u);                                  // dwPaddingGranularity
        m_w.Write(AVIF_HASINDEX);                       // dwFlags
        m_posTotalFrames = m_file.Position;
        m_w.Write(0u);                                  // dwTotalFrames
        m_w.Write(0u);                                  // dwInitialFrames
        m_w.Write(1u);                                  // dwStreams
        m_posAvihBuffer = m_file.Position;
        m_w.Write(0u);                                  // dwSuggestedBufferSize
        m_w.Write((uint)m_width);
        m_w.Write((uint)m_height);
        m_w.Write(new byte[16]);                        // dwReserved[4]

        long strl = BeginList("LIST", "strl");
        FourCC("strh");
        m_w.Write(56u);
        FourCC("vids");
        FourCC(m_codec != null ? m_codec.FourCC : "DIB ");
        m_w.Write(0u);                                  // dwFlags
        m_w.Write(0u);                                  // wPriority, wLanguage
        m_w.Write(0u);                                  // dwInitialFrames
        m_w.Write(1000u);                               // dwScale
        m_w.Write((uint)Math.Round(m_fps * 1000));      // dwRate: frames per second = dwRate / dwScale
        m_w.Write(0u);                                  // dwStart
        m_posLength = m_file.Position;
        m_w.Write(0u);                                  // dwLength
        m_posStrhBuffer = m_file.Position;
        m_w.Write(0u);                                  // dwSuggestedBufferSize
        m_w.Write(uint.MaxValue);                       // dwQuality (default)
        m_w.Write(0u);                                  // dwSampleSize (0: one frame per chunk)
        m_w.Write((short)0);                            // rcFrame
        m_w.Write((short)0);
        m_w.Write((short)m_width);
        m_w.Write((short)m_height);

        FourCC("strf");
        m_w.Write((uint)(40 + palette * 4));
        m_w.Write(40u);                                 // BITMAPINFOHEADER.biSize
        m_w.Write(m_width);
        m_w.Write(m_height);                            // positive: bottom-up
        m_w.Write((short)1);                            // biPlanes
        m_w.Write((short)m_bits);
        if (m_codec != null)
            FourCC(m_codec.FourCC);                     // biCompression
        else
            m_w.Write(0u);                              // BI_RGB
        m_w.Write(m_codec != null ? (uint)(m_width * m_height * 3) : frameSize);
        m_w.Write(0);                                   // biXPelsPerMeter
        m_w.Write(0);                                   // biYPelsPerMeter
        m_w.Write((uint)palette);                       // biClrUsed
        m_w.Write(0u);                                  // biClrImportant
        for (int i = 0; i < palette; i++)
            m_w.Write((uint)(i | i << 8 | i << 16));    // gray RGBQUAD
        EndList(strl);
        EndList(hdrl);
        m_posMovi = BeginList("LIST", "movi");
        m_posRiff = riff;
    }

    /// <summary>Append a frame (of the type given at construction) as a 00db / 00dc chunk.</summary>
    public void Write(SimFrame frame)
    {
        byte[] data = m_codec != null ? Jpeg(frame) : Dib(frame);
        m_offsets.Add((uint)(m_file.Position - m_posMovi));
        m_sizes.Add((uint)data.Length);
        m_maxChunk = Math.Max(m_maxChunk, (uint)data.Length);
        FourCC(m_chunkId);
        m_w.Write((uint)data.Length);
        m_w.Write(data);
        if ((data.Length & 1) != 0)
            m_w.Write((byte)0);
        m_w.Flush();
    }

    /// <summary>The frame as DIB bits: bottom-up rows, each padded to a multiple of 4 bytes.</summary>
    byte[] Dib(SimFrame frame)
    {
        byte[] bits = new byte[m_stride * m_height];
        int bpp = frame.Bpp, rowBytes = m_width * m_bits / 8;
        fixed (byte* dst = bits)
        {
            for (int y = 0; y < m_height; y++)
            {
                byte* s = frame.Row(y), d = dst + (m_height - 1 - y) * m_stride;
                if (bpp == m_bits)
                    Buffer.MemoryCopy(s, d, rowBytes, rowBytes);
                else
                    for (int x = 0; x < m_width; x++)
                        d[x] = s[2 * x + 1];            // Y16: the high byte
            }
        }
        return bits;
    }

    /// <summary>The frame compressed to JPEG with the codec's quality.</summary>
    byte[] Jpeg(SimFrame frame)
    {
        using (var bmp = new Bitmap(m_width, m_height, PixelFormat.Format24bppRgb))
        {
            BitmapData bd = bmp.LockBits(new Rectangle(0, 0, m_width, m_height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            int bpp = frame.Bpp;
            for (int y = 0; y < m_height; y++)
            {
                byte* s = frame.Row(y), d = (byte*)bd.Scan0 + y * bd.Stride;
                for (int x = 0; x < m_width; x++)
                {
                    SimFrame.Get(s, x, bpp, out byte r, out byte g, out byte b);
                    d[3 * x] = b;
                    d[3 * x + 1] = g;
                    d[3 * x + 2] = r;
                }
            }
            bmp.UnlockBits(bd);
            ImageCodecInfo jpeg = Array.Find(ImageCodecInfo.GetImageEncoders(), c => c.FormatID == ImageFormat.Jpeg.Guid);
            using (var ps = new EncoderParameters(1))
            using (var ms = new MemoryStream())
            {
                ps.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)m_codec.Quality);
                bmp.Save(ms, jpeg, ps);
                return ms.ToArray();
            }
        }
    }

    /// <summary>Writes the index and the sizes and counts in the headers, and closes the file.</summary>
    public void Dispose()
    {
        if (!m_file.CanWrite)
            return;
        EndList(m_posMovi);
        FourCC("idx1");
        m_w.Write((uint)(16 * m_sizes.Count));
        for (int i = 0; i < m_sizes.Count; i++)
        {
            FourCC(m_chunkId);
            m_w.Write(AVIIF_KEYFRAME);
            m_w.Write(m_offsets[i]);
            m_w.Write(m_sizes[i]);
        }
        EndList(m_posRiff);
        uint buffer = m_maxChunk + 8;
        Patch(m_posTotalFrames, (uint)m_sizes.Count);
        Patch(m_posLength, (uint)m_sizes.Count);
        Patch(m_posAvihBuffer, buffer);
        Patch(m_posStrhBuffer, buffer);
        Patch(m_posMaxBytes, (uint)Math.Round(buffer * m_fps));
        m_w.Dispose();
    }

    void Patch(long pos, uint value)
    {
        m_file.Position = pos;
        m_w.Write(value);
    }
}
