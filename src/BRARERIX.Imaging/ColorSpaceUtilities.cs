using System;
using System.Drawing.Imaging;

namespace BRARERIX.Imaging{
    /// <summary>
    /// Conversions between <see cref="ICImagingControlColorformats"/>, media subtypes and <see cref="PixelFormat"/>.
    /// The tables are the ones of the <c>Util</c> class.
    /// </summary>
    internal static class ColorSpaceUtilities
    {
        /// <summary>
        /// These are thin wrappers over Util overloads that share one name.
        /// </summary>
        internal static ICImagingControlColorformats ColorformatFromMediaSubType(Guid subtype)
        {
            return Util.convMediaSubType(subtype);
        }
        internal static Guid MediaSubTypeFromColorformat(ICImagingControlColorformats fmt)
        {
            // The static type of the argument selects the overload, so it also decides the
            // direction of the conversion.
            return Util.convMediaSubType(fmt);
        }
        internal static PixelFormat ColorformatToPixelFormat(ICImagingControlColorformats fmt)
        {
            // Same pattern: the PixelFormat overload converts the other way.
            return Util.convPixelFormatICCF(fmt);
        }
        internal static ICImagingControlColorformats PixelFormatToColorformat(PixelFormat fmt)
        {
            return Util.convPixelFormatICCF(fmt);
        }
    }
}
