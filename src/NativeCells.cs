using System.Runtime.InteropServices;

/// <summary>
/// Native 16 byte value with assignment and release helpers.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct NativeCell16A
{
    private long m_storage;

    /// <summary>
    /// Assign the content of one cell to another.
    /// </summary>
    public static unsafe void AssignFromCell(NativeCell16A* target, NativeCell16A* source)
    {
        Module1.aid(target, source);
    }

    /// <summary>
    /// Release the content of a cell.
    /// </summary>
    public static unsafe void ReleaseCell(NativeCell16A* cell)
    {
        Module1.aie(cell);
    }
}

/// <summary>
/// Native 16 byte value with assignment and release helpers.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct NativeCell16B
{
    private long m_storage;

    /// <summary>
    /// Assign the content of one cell to another.
    /// </summary>
    public static unsafe void AssignFromAltCell(NativeCell16B* target, NativeCell16B* source)
    {
        Module1.afz(target, source);
    }

    /// <summary>
    /// Release the content of a cell.
    /// </summary>
    public static unsafe void ReleaseAltCell(NativeCell16B* cell)
    {
        Module1.aga(cell);
    }
}
