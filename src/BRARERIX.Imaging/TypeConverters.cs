using System;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;
using DShowLib;

namespace BRARERIX.Imaging
{
    //
    //  Helper Classes
    //
    //
    //  Base Method Converter Class 
    //          SetStandardValueSupported() = yes
    //          SetStandardValueExclusive() = yes
    //

    /// <summary>
    /// The converter class for the IC methods.
    /// </summary>
    public class ICBaseMethodConverter : StringConverter
    {
        // Sets the StandardValuesSupported property to true, to indicate that the
        // GetStandardValues method should be called to retrieve the collection of
        // valid values.
	    [return: MarshalAs(UnmanagedType.U1)]        
	    public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
	    }
        // Sets the StandardValuesExclusive property to true, to indicate that the
        // collection returned from GetStandardValues represents the one and only
        // collection of valid values.
	    [return: MarshalAs(UnmanagedType.U1)]        
	    public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Supported plus exclusive makes the property grid offer a drop-down list only, with
            // no free text entry.
            return true;
	    }
    }

    //
    //  DeviceConverter
    //	GetStandardValues()
    //	    create a list of all opened devices
    //	    
    //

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
            ICImagingControl parent = null;
            if (context != null)
            {
                // The cast throws InvalidCastException if this converter is attached to a property
                // of any type other than ICImagingControl.
                parent = (ICImagingControl)context.Instance;
                ArrayList aDeviceList = new System.Collections.ArrayList();
                // The leading empty entry lets the user select no device.
                aDeviceList.Add( "");

                Device [] devices = parent.Devices;
                for (int i = 0; i < devices.Length; ++i)
                    aDeviceList.Add(devices[i].Name);

                return new StandardValuesCollection(aDeviceList);
            }
            // Without a context there is no control to list devices from, so no standard values
            // are offered.
            return null;
        }
    }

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
                        // Returning null leaves the grid with no list to show, even though values
                        // are marked exclusive.
                        return null;
        }
    }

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
