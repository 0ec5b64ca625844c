using System;
using System.ComponentModel;

namespace BRARERIX.Imaging
{
    /// <summary>
    /// Converter class for a VideoFormat
    /// </summary>
    public class VideoFormatConverter : ICBaseMethodConverter
    {
        /// <summary>
        /// - no implemented.
        /// </summary>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return null;
        }

    }
}
