/*
 * Builds an image buffer around a native memory buffer. The data pointer, line count, width,
 * stride and buffer size come from the wrapped frame's type.
 */
namespace BRARERIX.Imaging;
public partial class ImageBuffer
{
	internal unsafe ImageBuffer(MemBufferSmartPtr* ppBuffer)
	{
		m_ppBuffer = ppBuffer;
		// No serialized bitmap exists yet, and index -1 marks that none is stored.
		m_SerializedBmp = null;
		m_SerializedIndex = -1;
		buffer_wrapper_ = new TISIFrame_from_DSNS_wrapper((DShowLib.IFrame*)Module1.MemBufferSmartPtr_get(ppBuffer));
		FrameType frameType = buffer_wrapper_.FrameType;
		m_Ptr = buffer_wrapper_.Ptr;
		m_Lines = frameType.Height;
		m_PixelPerLine = frameType.Width;
		m_BytePerLine = frameType.BytesPerLine;
		m_BytesInBuffer = (uint)frameType.BufferSize;
	}
}
