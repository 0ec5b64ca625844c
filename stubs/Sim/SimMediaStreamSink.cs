// Stand-in for DShowLib::MediaStreamSink: the native sink that writes the frames it receives into the media file of its
// managed MediaStreamSink (file name, codec), opened when the grabber connects it and closed when it disconnects.
using BRARERIX.Imaging;

/// <summary>DShowLib::MediaStreamSink: one AVI file per connection, a frame written per delivery.</summary>
internal sealed unsafe class SimMediaStreamSink : SimSink
{
    readonly MediaStreamSink m_owner;
    SimAviWriter m_writer;

    public SimMediaStreamSink(MediaStreamSink owner)
    {
        m_owner = owner;
    }

    /// <summary>Any type: the device's type is written.</summary>
    public override FrameTypes FrameTypes => null;

    public override void Connected(SimGrabber grabber, SimFrame type)
    {
        AviCompressor codec = m_owner.Codec;
        lock (this)
        {
            m_writer?.Dispose();
            m_writer = null;
            m_writer = new SimAviWriter(m_owner.Filename, type, grabber.Fps, codec == null ? null : NativeCell.Get<SimCodec>(codec.m_ppObjRef));
        }
    }

    public override bool Deliver(SimFrame frame)
    {
        lock (this)
            m_writer?.Write(frame);
        return true;
    }

    public override void Disconnected()
    {
        lock (this)
        {
            m_writer?.Dispose();
            m_writer = null;
        }
    }
}
