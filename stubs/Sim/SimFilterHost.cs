// Stand-in for the native frame-filter host of DShowLib: the IFrameFilter chains of a grabber's device and display paths
// and of a FrameHandlerSink, and the CFrameFilterAdapter through which the native side called a .NET FrameFilterImpl
// (Module1.SigWrapper.cs call_GetSupportedInputTypes, call_GetTransformOutputTypes, call_NotifyStart/Stop, call_Transform).
using System;
using System.Collections;
using System.Collections.Generic;
using BRARERIX.Imaging;
using DShowLib;

/// <summary>
/// The frame filters of one path. <see cref="Negotiate"/> tells each filter its input type and takes the first output type it
/// gives (a frame of another type is first converted to the first input type the filter lists); <see cref="Start"/> and
/// <see cref="Stop"/> follow live; <see cref="Run"/> transforms each frame, the source and destination handed over as IFrame.
/// </summary>
internal sealed unsafe class SimFilterChain
{
    readonly FrameFilterImpl[] m_filters;
    SimFrame[] m_in, m_out;
    FrameType[] m_inTypes, m_outTypes;
    readonly TISIFrame_from_DSNS_wrapper m_src = new TISIFrame_from_DSNS_wrapper(), m_dst = new TISIFrame_from_DSNS_wrapper();
    bool m_started;

    public SimFilterChain(IEnumerable<FrameFilterImpl> filters)
    {
        m_filters = new List<FrameFilterImpl>(filters).ToArray();
    }

    public int Count => m_filters.Length;

    /// <summary>Negotiates the chain for frames of the given type, which becomes the chain's output type. False: a filter takes no type.</summary>
    public bool Negotiate(ref Guid subtype, ref int width, ref int height)
    {
        int n = m_filters.Length;
        m_in = new SimFrame[n];
        m_out = new SimFrame[n];
        m_inTypes = new FrameType[n];
        m_outTypes = new FrameType[n];
        for (int i = 0; i < n; i++)
        {
            // call_GetSupportedInputTypes: the frame's own type, else the first listed type the converter makes from it
            ArrayList inputs = new ArrayList();
            m_filters[i].GetSupportedInputTypes(inputs);
            FrameType take = null;
            foreach (FrameType t in inputs)
                if (take == null && t.Subtype == subtype && Fits(t, width, height))
                    take = t;
            foreach (FrameType t in inputs)
                if (take == null && Convertible(subtype) && Convertible(t.Subtype) && Fits(t, width, height))
                    m_in[i] = new SimFrame((take = t).Subtype, width, height, 0);
            if (take == null)
                return false;

            // call_GetTransformOutputTypes: the first output type the filter gives for that input (0 x 0: the input's size)
            Guid st = take.Subtype;
            FrameType inType = new FrameType(st, width, height, (int)(width * height * Native.BitsPerPixelOf(st) / 8));
            ArrayList outs = new ArrayList();
            if (!m_filters[i].GetTransformOutputTypes(inType, outs) || outs.Count == 0 || Native.BitsPerPixelOf(((FrameType)outs[0]).Subtype) == 0)
                return false;
            FrameType o = (FrameType)outs[0];
            subtype = o.Subtype;
            if (o.Width != 0) width = o.Width;
            if (o.Height != 0) height = o.Height;
            m_out[i] = new SimFrame(subtype, width, height, 0);
            m_inTypes[i] = inType;
            m_outTypes[i] = new FrameType(subtype, width, height, m_out[i].Size);
        }
        return true;
    }

    static bool Fits(FrameType t, int w, int h) => (t.Width == 0 || t.Width == w) && (t.Height == 0 || t.Height == h);

    static bool Convertible(Guid st) => st == MediaSubtypes.RGB32 || st == MediaSubtypes.RGB24 || st == MediaSubtypes.RGB8 || st == MediaSubtypes.Y800 || st == MediaSubtypes.Y16;

    /// <summary>call_NotifyStart of each filter with its negotiated types.</summary>
    public void Start()
    {
        if (m_started)
            return;
        m_started = true;
        for (int i = 0; i < m_filters.Length; i++)
            m_filters[i].NotifyStart(m_inTypes[i], m_outTypes[i]);
    }

    /// <summary>call_NotifyStop of each started filter.</summary>
    public void Stop()
    {
        if (!m_started)
            return;
        m_started = false;
        foreach (FrameFilterImpl f in m_filters)
            f.NotifyStop();
    }

    /// <summary>Runs the frame through the filters (call_Transform, under the filter's parameter lock). Null: a filter dropped it.</summary>
    public SimFrame Run(SimFrame frame)
    {
        for (int i = 0; i < m_filters.Length; i++)
        {
            SimFrame src = frame, dst = m_out[i];
            if (m_in[i] != null)
                SimFrame.Convert(frame, src = m_in[i]);
            *dst.Meta = *src.Meta;
            dst.AdditionalData = src.AdditionalData;
            dst.ActualSize = dst.Size;
            FrameFilterImpl f = m_filters[i];
            bool ok;
            f.BeginParameterTransfer();
            try
            {
                m_src.reset((DShowLib.IFrame*)NativeCell.RawOf(src));
                m_dst.reset((DShowLib.IFrame*)NativeCell.RawOf(dst));
                ok = f.Transform(m_src, m_dst);
            }
            finally
            {
                m_src.reset();
                m_dst.reset();
                f.EndParameterTransfer();
            }
            if (!ok)
                return null;
            frame = dst;
        }
        return frame;
    }
}

/// <summary>The frame-filter part of the grabber: the device, display and sink chains, negotiated at prepare, run in the frame loop.</summary>
internal sealed unsafe partial class SimGrabber
{
    SimFilterChain m_devChain, m_dispChain, m_sinkChain;

    static SimFilterChain Chain(List<object> filters) => new SimFilterChain(filters.ConvertAll(o => (FrameFilterImpl)o));

    partial void GetDeviceFilterOutputType(ref Guid subtype, ref int width, ref int height)
    {
        m_devChain = Chain(DeviceFilters);
        m_dispChain = Chain(DisplayFilters);
        m_sinkChain = null;
        if (!m_devChain.Negotiate(ref subtype, ref width, ref height))
            throw ICException.create(ICException.ErrorCodes.DataIncompatible, "A device frame filter takes no frame of the video format.");
        Guid st = subtype;
        int w = width, h = height;
        if (!m_dispChain.Negotiate(ref st, ref w, ref h))
            throw ICException.create(ICException.ErrorCodes.DataIncompatible, "A display frame filter takes no frame of the device path.");
        m_devChain.Start();
        m_dispChain.Start();
    }

    partial void PrepareSinkFilters(SimSink sink, ref Guid subtype, ref int width, ref int height)
    {
        var impls = new List<FrameFilterImpl>();
        if (sink.FrameFilters != null)
            foreach (FrameFilter f in sink.FrameFilters)
                impls.Add(f.getImpl());
        m_sinkChain = new SimFilterChain(impls);
        if (!m_sinkChain.Negotiate(ref subtype, ref width, ref height))
        {
            LiveStopped();
            throw ICException.create(ICException.ErrorCodes.DataIncompatible, "A frame filter of the sink takes no frame of the sink's type.");
        }
        m_sinkChain.Start();
    }

    partial void LiveStopped()
    {
        m_devChain?.Stop();
        m_dispChain?.Stop();
        m_sinkChain?.Stop();
    }

    partial void RunDeviceFilters(ref SimFrame frame) => frame = m_devChain.Run(frame);

    partial void RunSinkFilters(ref SimFrame frame) => frame = m_sinkChain.Run(frame);

    partial void RunDisplayFilters(ref SimFrame frame) => frame = m_dispChain.Run(frame);
}
