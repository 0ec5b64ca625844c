using DShowLib;
using System;

namespace BRARERIX.Imaging
{
	public partial class MediaStreamSink
	{
		/// <summary>
		/// Called before the sink is attached: the frame filters are read-only until <see cref="PostDetach"/>.
		/// </summary>
		internal override bool PreAttach(ICImagingControl ctrl)
		{
			base.PreAttach(ctrl);
			// Frame filters must stay unchanged while the sink is attached; PostDetach makes them
			// writable again after detaching.
			m_pFrameFilters.m_bReadOnly = true;
			return true;
		}

		/// <summary>
		/// Creates the native media stream sink for the current file name, container, codec and
		/// frame time correction, stores it in <c>m_ppSink</c> and copies it into <paramref name="sinkPtr"/>.
		/// Called when the sink is attached to the grabber.
		/// </summary>
		internal override unsafe SinkPtr* getBasePtr(SinkPtr* sinkPtr)
		{
			return Native.MediaStreamSink_create(sinkPtr, m_ppSink, this);
		}
	}
}
