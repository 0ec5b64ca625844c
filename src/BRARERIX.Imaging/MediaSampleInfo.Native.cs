/*
 * Adds the frame set and frame id, read from the native record, to the base sample info.
 */
namespace BRARERIX.Imaging
{
    public partial class MultiFrameSetMediaSampleInfo
    {
        internal unsafe MultiFrameSetMediaSampleInfo(DShowLib.MediaSampleInfo* msi, DShowLib.MediaSampleInfoMultiFrameSetFrameId* mfi)
            : base(msi)
        {
            frame_set = mfi->frame_set;
            frame_id = mfi->frame_id;
        }
    }
}
