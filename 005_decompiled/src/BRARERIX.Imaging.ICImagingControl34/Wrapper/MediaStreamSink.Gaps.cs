using DShowLib;
using System;

namespace BRARERIX.Imaging
{
	public partial class MediaStreamSink
	{
		/// <summary>
		/// Creates the native media stream sink for the current file name, container, codec and
		/// frame time correction, stores it in <c>m_ppSink</c> and copies it into <paramref name="p0"/>.
		/// Called when the sink is attached to the grabber.
		/// </summary>
		internal override unsafe SinkPtr* getBasePtr(SinkPtr* p0)
		{
			return Native.MediaStreamSink_create(p0, m_ppSink, this);
		}
	}
}
