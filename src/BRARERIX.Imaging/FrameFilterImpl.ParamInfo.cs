/*
 * Each parameter-info kind of a frame filter hands its native parameter type to the base
 * constructor. The string kind also moves its value in and out of a COM VARIANT holding a BSTR,
 * through the filter's getter and setter delegates.
 */
namespace BRARERIX.Imaging
{
    using System;
    using System.Runtime.InteropServices;
    using DShowLib;

    public abstract unsafe partial class FrameFilterImpl
    {
        internal partial class IntParamInfo
        {
            public IntParamInfo()
                : base(IParameterCtrl.tParamType.eParamLong)
            {
            }
        }

        internal partial class BoolParamInfo
        {
            public BoolParamInfo()
                : base(IParameterCtrl.tParamType.eParamBoolean)
            {
            }
        }

        internal partial class FloatParamInfo
        {
            public FloatParamInfo()
                : base(IParameterCtrl.tParamType.eParamFloat)
            {
            }
        }

        internal partial class StringParamInfo
        {
            private const ushort VT_BSTR = 8;

            public StringParamInfo()
                : base(IParameterCtrl.tParamType.eParamString)
            {
            }

            /// <summary>
            /// Sets the parameter from a VARIANT holding a BSTR.
            /// </summary>
            public override unsafe void set(_variant_t* var)
            {
                // Only a BSTR variant is accepted; any other variant type throws.
                if (var->vt != VT_BSTR)
                {
                    throw new ArgumentException("var");
                }
                // The BSTR pointer sits in the value field at byte offset 8; a null BSTR arrives
                // as an empty string.
                IntPtr bstr = *(IntPtr*)((byte*)var + 8);
                m_setFunc(bstr == IntPtr.Zero ? string.Empty : Marshal.PtrToStringBSTR(bstr));
            }

            /// <summary>
            /// Puts the parameter value into the VARIANT as a BSTR (the VARIANT owns it).
            /// </summary>
            public override unsafe void get(_variant_t* var)
            {
                // A BSTR already in the variant is freed before it is overwritten, so it is not
                // leaked.
                if (var->vt == VT_BSTR && *(IntPtr*)((byte*)var + 8) != IntPtr.Zero)
                {
                    Marshal.FreeBSTR(*(IntPtr*)((byte*)var + 8));
                }
                // Zeroing the whole 8-byte value field leaves no bytes of the old value beside the
                // new pointer.
                var->llVal = 0;
                var->vt = VT_BSTR;
                *(IntPtr*)((byte*)var + 8) = Marshal.StringToBSTR(m_getFunc() ?? string.Empty);
            }
        }

        internal partial class DataParamInfo
        {
            public DataParamInfo()
                : base(IParameterCtrl.tParamType.eParamData)
            {
            }
        }
    }
} //namespace BRARERIX.Imaging
