using System.Runtime.InteropServices;

/// <summary>
/// Native 16 byte value with assignment and release helpers.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct FrameHandlerSinkPtr
{
    /// <summary>
    /// Size = 16 pads the struct to 16 bytes, so sizeof and pointer steps cover the whole value
    /// although only the first 8 bytes are named.
    /// </summary>
    private long m_storage;

    /// <summary>
    /// Assign the content of one cell to another.
    /// </summary>
    public static unsafe void AssignFrom(FrameHandlerSinkPtr* target, FrameHandlerSinkPtr* source)
    {
        // The copy goes through Module1 rather than *target = *source, so the native side makes
        // it.
        Module1.ConstructFrameHandlerSinkPtr(target, source);
    }

    /// <summary>
    /// Release the content of a cell.
    /// </summary>
    public static unsafe void Destroy(FrameHandlerSinkPtr* cell)
    {
        Module1.DestroyFrameHandlerSinkPtr(cell);
    }
}

/// <summary>
/// Native 16 byte value with assignment and release helpers.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct MediaStreamSinkPtr
{
    /// <summary>
    /// This is the same 16-byte layout as FrameHandlerSinkPtr.
    /// </summary>
    private long m_storage;

    /// <summary>
    /// Assign the content of one cell to another.
    /// </summary>
    public static unsafe void AssignFrom(MediaStreamSinkPtr* target, MediaStreamSinkPtr* source)
    {
        Module1.ConstructMediaStreamSinkPtr(target, source);
    }

    /// <summary>
    /// Release the content of a cell.
    /// </summary>
    public static unsafe void Destroy(MediaStreamSinkPtr* cell)
    {
        Module1.DestroyMediaStreamSinkPtr(cell);
    }
}
