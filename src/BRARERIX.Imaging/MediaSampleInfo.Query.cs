/*
 * Gets the media sample metadata attached to an image buffer by fetching the buffer's data store,
 * asking the store for the info pointer and wrapping it. Query throws when either step yields
 * nothing, while TryQuery returns false instead.
 */
using System;

namespace BRARERIX.Imaging
{
    public unsafe partial class MediaSampleInfo
    {

        /// <param name="buffer">Buffer, the meta data blob is requested for.</param>
        public static MediaSampleInfo Query(ImageBuffer buffer)
        {
            if (buffer == null) throw new ArgumentNullException("buffer");

            DShowLib.MediaSampleInfoDataStore* msids = buffer.get_msids();

            // A missing store and a missing info block both raise the same error code, so callers
            // cannot tell them apart.
            if (msids == null) throw ICException.create(ICException.ErrorCodes.MediaSampleInfoNotAvailable);

            DShowLib.MediaSampleInfo* msi = DShowLib.MediaSampleInfoDataStore.queryMSI(msids);

            MediaSampleInfo info = msi == null ? null : new MediaSampleInfo(msi);

            if (null == info) throw ICException.create(ICException.ErrorCodes.MediaSampleInfoNotAvailable);
            return info;
        }

        public static bool TryQuery(ImageBuffer buffer, out MediaSampleInfo result)
        {
            // Assigned first so that each false return leaves result null.
            result = null;
            // Unlike the lookup failures, a null buffer still throws rather than returning false.
            if (buffer == null) throw new ArgumentNullException("buffer");

            DShowLib.MediaSampleInfoDataStore* msids = buffer.get_msids();

            if (msids == null) return false;

            DShowLib.MediaSampleInfo* msi = DShowLib.MediaSampleInfoDataStore.queryMSI(msids);

            MediaSampleInfo info = msi == null ? null : new MediaSampleInfo(msi);

            if (null == info) return false;

            result = info;
            return true;
        }
    }
}
