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

    public class ICBaseMethodConverter : StringConverter
    {
	    [return: MarshalAs(UnmanagedType.U1)]        
	    public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
	    }
	    [return: MarshalAs(UnmanagedType.U1)]        
	    public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
	    }
    }

    //
    //  DeviceConverter
    //	GetStandardValues()
    //	    create a list of all opened devices
    //	    
    //

    public class DeviceConverter : ICBaseMethodConverter
    {
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            ICImagingControl parent = null;
            if (context != null)
            {
                parent = (ICImagingControl)context.Instance;
                ArrayList aDeviceList = new System.Collections.ArrayList();
                aDeviceList.Add( "");

                Device [] devices = parent.Devices;
                for (int i = 0; i < devices.Length; ++i)
                    aDeviceList.Add(devices[i].Name);

                return new StandardValuesCollection(aDeviceList);
            }
            return null;
        }
    }

    public class VideoFormatConverter : ICBaseMethodConverter
    {
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
                        return null;
        }
    }

    public class VideoNormConverter : ICBaseMethodConverter
    {
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return null;
        }
    }

    public class InputChannelConverter : ICBaseMethodConverter
    {
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return null;
        }
    }
}
