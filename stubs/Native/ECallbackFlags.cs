// Stand-in for the native DShowLib::GrabberListener callback flag enumeration (values are the stand-in's choice).
namespace BRARERIX.Imaging
{
    /// <summary>Listener callback mask of the native grabber. EVENT_SET is a status bit ("a callback is running") that reset(ALL) does not clear.</summary>
    [System.Flags]
    internal enum ECallbackFlags : uint
    {
        ECallbackFlags_FRAME_READY = 0x1,
        ECallbackFlags_OVERLAY_UPDATE = 0x2,
        ECallbackFlags_DEVICE_LOST = 0x4,
        ECallbackFlags_DEVICE_LIST_CHANGED = 0x8,
        ECallbackFlags_PREPARE_CLOSE = 0x10,
        ECallbackFlags_ALL = 0x1F,
        ECallbackFlags_EVENT_SET = 0x80000000,
    }
}
