using System;
using System.ComponentModel;

namespace BRARERIX.Imaging
{
    /// <summary>
    /// Converter class for a video norm
    /// </summary>
    public class VideoNormConverter : ICBaseMethodConverter
    { 

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return null;
        }

    }
}
