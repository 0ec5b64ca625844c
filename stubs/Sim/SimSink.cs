// Stand-in for the native sink objects of DShowLib (DShowLib::FrameHandlerSink and the other sinks): what a sink of the
// simulated camera's grabber receives, and the FrameHandlerSink ring buffer of MemBuffers.
using System;
using System.Threading;
using BRARERIX.Imaging;
using DShowLib;

/// <summary>The native side of a sink: the grabber negotiates its frame type, then calls Connected, Deliver per frame, Disconnected.</summary>
internal abstract class SimSink
{
    /// <summary>BaseSink.SinkModeRunning: false withholds frames from the sink.</summary>
    public volatile bool Running = true;

    /// <summary>The frame types the sink accepts (null or empty: the device's type).</summary>
    public abstract FrameTypes FrameTypes { get; }

    /// <summary>The frame filters of the sink (FrameHandlerSink/MediaStreamSink.FrameFilters), null when the sink has none.</summary>
    public FrameFilters FrameFilters;

    /// <summary>Live is prepared: frames of <paramref name="type"/> will follow.</summary>
    public abstract void Connected(SimGrabber grabber, SimFrame type);

    /// <summary>One frame in the negotiated type, on the grabber's thread. False: the frame was dropped.</summary>
    public abstract bool Deliver(SimFrame frame);

    /// <summary>Live stopped (or the device was lost).</summary>
    public abstract void Disconnected();
}

/// <summary>DShowLib::FrameHandlerSink: a ring of MemBuffers, in snap mode filled only on request (SnapImages).</summary>
internal sealed unsafe class SimFrameHandlerSink : SimSink
{
    readonly FrameTypes m_types;
    public int BufferCount;
    public volatile bool SnapMode;
    /// <summary>The ring (the MemBufferCollection); it stays readable after live stops.</summary>
    public SimFrame[] Buffers;
    public volatile int LastIndex = -1;
    public int FrameCount;
    SimGrabber m_grabber;
    int m_pending, m_next;
    readonly object m_sync = new object();

    public SimFrameHandlerSink(FrameTypes types, int bufferCount, bool snapMode)
    {
        m_types = types;
        BufferCount = bufferCount;
        SnapMode = snapMode;
    }

    public override FrameTypes FrameTypes => m_types;

    public override void Connected(SimGrabber grabber, SimFrame type)
    {
        lock (m_sync)
        {
            m_grabber = grabber;
            m_pending = 0;
            SimFrame[] old = Buffers;
            if (old != null && old.Length == BufferCount && old[0].Subtype == type.Subtype && old[0].Width == type.Width && old[0].Height == type.Height)
                return;
            var ring = new SimFrame[BufferCount];
            for (int i = 0; i < ring.Length; i++)
                ring[i] = new SimFrame(type.Subtype, type.Width, type.Height, i);
            Buffers = ring;
            LastIndex = -1;
            m_next = 0;
        }
    }

    public override bool Deliver(SimFrame frame)
    {
        int slot = -1;
        lock (m_sync)
        {
            SimFrame[] ring = Buffers;
            if (ring == null || (SnapMode && m_pending <= 0))
                return true;
            for (int i = 0; i < ring.Length; i++)
            {
                int k = (m_next + i) % ring.Length;
                if (ring[k].LockCount == 0) { slot = k; break; }
            }
            if (slot < 0)
                return false;
            ring[slot].CopyFrom(frame);
            m_next = (slot + 1) % ring.Length;
            LastIndex = slot;
            FrameCount++;
            if (SnapMode && --m_pending == 0)
                Monitor.PulseAll(m_sync);
        }
        m_grabber.FireImageAvailable(slot, (int)frame.Meta->DriverFrameNumber);
        return true;
    }

    public override void Disconnected()
    {
        lock (m_sync)
        {
            m_pending = -1;
            Monitor.PulseAll(m_sync);
        }
    }

    /// <summary>Wait until <paramref name="count"/> frames are in the ring (timeout in ms, -1 infinite). False on timeout.</summary>
    public bool SnapImages(int count, int timeout)
    {
        SimGrabber g = m_grabber;
        // On the grabber's own thread (inside ImageAvailable) the frames could never come: fail at once instead of deadlocking.
        if (g == null || !g.IsLive || g.IsWorkerThread)
            return false;
        lock (m_sync)
        {
            m_pending = count;
            long end = Environment.TickCount + timeout;
            while (m_pending > 0)
            {
                int left = timeout < 0 ? -1 : (int)Math.Max(0, end - Environment.TickCount);
                if (!g.IsLive || !Monitor.Wait(m_sync, left))
                {
                    m_pending = 0;
                    return false;
                }
            }
            return m_pending == 0;
        }
    }
}
