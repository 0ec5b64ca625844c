using System;
using System.ComponentModel;

namespace BRARERIX.Imaging
{
    /// <summary>
    /// Converter class for an input channel
    /// </summary>
    public class InputChannelConverter : ICBaseMethodConverter
    { 
        

        /// <summary>
        /// No implemtation.
        /// </summary>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return null;
        }

    }
}
