using System;
using BRARERIX.Imaging.Detail;
using System.Drawing.Design;
using System.Runtime.InteropServices;

namespace BRARERIX.Imaging
{
    /// <summary>
    /// Interface of properties with integer value within a defined range.
    /// </summary>
    public interface VCDRangeProperty : VCDPropertyInterface
    {

        /// <summary>
        /// value of property
        /// </summary>
        Int32 Value { get; set; }

        /// <summary>
        /// minimum of range
        /// </summary>
        Int32 RangeMin { get; }

        /// <summary>
        /// maximum of range
        /// </summary>
        Int32 RangeMax { get; }

        /// <summary>
        /// default value
        /// </summary>
        Int32 Default { get; }

        /// <summary>
        /// Delta for increasing/ decreasing the property value.
        /// </summary>
        Int32 Delta { get; }
    }

    /// <summary>
    /// Interface of properties with switch values.
    /// </summary>
    public interface VCDSwitchProperty : VCDPropertyInterface
    {

        /// <summary>
        /// switch (true or false)
        /// </summary>
        Boolean Switch { [return:MarshalAsAttribute(UnmanagedType.U1)]
        get;  [param: MarshalAsAttribute(UnmanagedType.U1)]
        set; }
    }
}
