using System;
using System.ComponentModel;
using System.Collections;
using BRARERIX;
using BRARERIX.Imaging;

namespace BRARERIX.Imaging
{
    /// <summary>
    /// Converter class for a device
    /// </summary>
    public class DeviceConverter : ICBaseMethodConverter
    {
        /// <summary>
        /// returns an empty entry followed by the names of all available devices.
        /// </summary>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            if (null == context)
            {
                return null;
            }
            ICImagingControl myControl = ((ICImagingControl)context.Instance);
            ArrayList returnValue = new ArrayList();
            returnValue.Add("");
            foreach (BRARERIX.Imaging.Device elem in myControl.Devices)
            {
                returnValue.Add(elem.Name);
            }
            return new StandardValuesCollection(returnValue);
        }
    }
}
