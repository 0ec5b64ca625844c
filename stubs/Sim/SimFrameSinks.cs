// Stand-in for the native 3.5 sinks of DShowLib (FrameNotificationSink, FrameQueueSink, FrameSnapSink) and their listener
// forwarders (frame_notification_listener_wrapper, frame_queue_listener_wrapper): they receive the simulated camera's frames
// and call the managed listeners as the callbacks of Module1.SigWrapper.cs (sink_connected_cb, frame_ready_cb, frames_queued, ...) did.
using System;
using System.Collections.Generic;
using System.Threading;
using BRARERIX.Imaging;
using DShowLib;
using FrameQueueSink = BRARERIX.Imaging.FrameQueueSink;

/// <summary>Base of the three sinks: the frame types asked for and the frame type negotiated at connect (null when not connected).</summary>
internal abstract unsafe class SimFrameSinkBase : SimSink
{
    readonly FrameTypes m_types;
    readonly FrameTypeInfo* m_outType = (FrameTypeInfo*)NativeCell.Alloc((ulong)sizeof(FrameTypeInfo));
    protected readonly object Sync = new object();
    protected volatile bool IsConnected;
    /// <summary>Reused wrapper handing a frame of the camera to managed code as IFrame (frame_ready_cb's gc_handle_tisframe).</summary>
    protected readonly TISIFrame_from_DSNS_wrapper Wrapper = new TISIFrame_from_DSNS_wrapper();

    protected SimFrameSinkBase(FrameTypes types)
    {
        m_types = types;
    }

    public override FrameTypes FrameTypes => m_types;

    public FrameTypeInfo* OutputFrameType => IsConnected ? m_outType : null;

    public override void Connected(SimGrabber grabber, SimFrame type)
    {
        lock (Sync)
        {
            *m_outType = *type.Type;
            IsConnected = true;
        }
    }

    /// <summary>Copy the frame into a user buffer (UserFrame.CopyFrom: data, actual size, metadata).</summary>
    protected void CopyInto(IFrameQueueBuffer buffer, SimFrame frame)
    {
        Wrapper.reset((DShowLib.IFrame*)NativeCell.RawOf(frame));
        try
        {
            buffer.CopyFrom(Wrapper);
        }
        finally
        {
            Wrapper.reset();
        }
    }

    /// <summary>SinkFrameTypeMismatch unless the buffer has the negotiated frame type.</summary>
    protected void CheckType(IFrameQueueBuffer buffer)
    {
        if (IsConnected && buffer.FrameType != new FrameType(m_outType))
            throw ICException.create(ICException.ErrorCodes.SinkFrameTypeMismatch);
    }

    public void Free() => NativeCell.Free(m_outType);
}

/// <summary>The listener forwarder of a FrameNotificationSink: the listener, or the delegate when there is none.</summary>
internal sealed class SimNotificationListener
{
    public readonly IFrameNotificationSinkListener Listener;
    public readonly Action<BRARERIX.Imaging.IFrame> Action;

    public SimNotificationListener(IFrameNotificationSinkListener listener, Action<BRARERIX.Imaging.IFrame> action)
    {
        Listener = listener;
        Action = action;
    }
}

/// <summary>DShowLib::FrameNotificationSink: every frame goes to the listener (or the delegate) on the camera's thread.</summary>
internal sealed unsafe class SimNotificationSink : SimFrameSinkBase
{
    readonly SimNotificationListener m_fwd;

    public SimNotificationSink(SimNotificationListener fwd, FrameTypes types) : base(types)
    {
        m_fwd = fwd;
    }

    public override void Connected(SimGrabber grabber, SimFrame type)
    {
        base.Connected(grabber, type);
        m_fwd.Listener?.SinkConnected(new FrameType(type.Type));
    }

    public override bool Deliver(SimFrame frame)
    {
        Wrapper.reset((DShowLib.IFrame*)NativeCell.RawOf(frame));
        try
        {
            if (m_fwd.Listener != null)
                m_fwd.Listener.FrameReceived(Wrapper);
            else
                m_fwd.Action(Wrapper);
        }
        finally
        {
            Wrapper.reset();
        }
        return true;
    }

    public override void Disconnected()
    {
        IsConnected = false;
        m_fwd.Listener?.SinkDisconnected();
    }
}

/// <summary>The listener forwarder of a FrameQueueSink: the listener and the managed sink passed back to it.</summary>
internal sealed class SimQueueListener
{
    public readonly IFrameQueueSinkListener Listener;
    public readonly FrameQueueSink Owner;

    public SimQueueListener(IFrameQueueSinkListener listener, FrameQueueSink owner)
    {
        Listener = listener;
        Owner = owner;
    }
}

/// <summary>
/// DShowLib::FrameQueueSink: a frame is copied into the next buffer of the input queue (none: the frame is dropped), which
/// then moves to the output queue, and the listener is told (FramesQueued). At stop both queues are emptied into SinkDisconnected.
/// </summary>
internal sealed unsafe class SimQueueSink : SimFrameSinkBase
{
    readonly SimQueueListener m_fwd;
    readonly Queue<IFrameQueueBuffer> m_input = new Queue<IFrameQueueBuffer>(), m_output = new Queue<IFrameQueueBuffer>();
    public volatile bool CancelRequested;

    public SimQueueSink(SimQueueListener fwd, FrameTypes types) : base(types)
    {
        m_fwd = fwd;
    }

    public int InputCount { get { lock (Sync) return m_input.Count; } }
    public int OutputCount { get { lock (Sync) return m_output.Count; } }

    public void Queue(IFrameQueueBuffer buffer)
    {
        lock (Sync)
            m_input.Enqueue(buffer);
    }

    public IFrameQueueBuffer Pop()
    {
        lock (Sync)
            return m_output.Count == 0 ? null : m_output.Dequeue();
    }

    public override void Connected(SimGrabber grabber, SimFrame type)
    {
        CancelRequested = false;
        base.Connected(grabber, type);
        m_fwd.Listener.SinkConnected(m_fwd.Owner, new FrameType(type.Type));
    }

    public override bool Deliver(SimFrame frame)
    {
        IFrameQueueBuffer buffer;
        lock (Sync)
        {
            if (m_input.Count == 0)
                return false;
            buffer = m_input.Dequeue();
        }
        CopyInto(buffer, frame);
        lock (Sync)
            m_output.Enqueue(buffer);
        m_fwd.Listener.FramesQueued(m_fwd.Owner);
        return true;
    }

    public override void Disconnected()
    {
        CancelRequested = true;
        var dequeued = new List<IFrameQueueBuffer>();
        lock (Sync)
        {
            dequeued.AddRange(m_input);
            dequeued.AddRange(m_output);
            m_input.Clear();
            m_output.Clear();
        }
        m_fwd.Listener.SinkDisconnected(m_fwd.Owner, dequeued.ToArray());
        IsConnected = false;
    }
}

/// <summary>DShowLib::FrameSnapSink: frames are copied only while a snap waits for them; the others are ignored.</summary>
internal sealed unsafe class SimSnapSink : SimFrameSinkBase
{
    IFrameQueueBuffer[] m_request;
    int m_next;

    public SimSnapSink(FrameTypes types) : base(types)
    {
    }

    public override bool Deliver(SimFrame frame)
    {
        lock (Sync)
        {
            if (m_request == null)
                return true;
            CopyInto(m_request[m_next], frame);
            if (++m_next == m_request.Length)
            {
                m_request = null;
                Monitor.PulseAll(Sync);
            }
        }
        return true;
    }

    public override void Disconnected()
    {
        lock (Sync)
        {
            IsConnected = false;
            Monitor.PulseAll(Sync);
        }
    }

    /// <summary>Fill the buffers with the next frames; false when the timeout (ms, -1 infinite) elapses or live stops first.</summary>
    public bool Snap(IFrameQueueBuffer[] buffers, int timeout)
    {
        foreach (IFrameQueueBuffer b in buffers)
            CheckType(b);
        if (buffers.Length == 0)
            return true;
        lock (Sync)
        {
            m_request = buffers;
            m_next = 0;
            long end = Environment.TickCount + (long)timeout;
            while (m_request == buffers && IsConnected)
            {
                int left = timeout < 0 ? -1 : (int)Math.Max(0, end - Environment.TickCount);
                if (!Monitor.Wait(Sync, left))
                    break;
            }
            bool done = m_request != buffers;
            m_request = null;
            return done;
        }
    }
}
