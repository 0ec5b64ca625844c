using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace BRARERIX.Imaging
{
    public abstract unsafe partial class FrameFilterImpl
    {
#if LEGACY_V34
        internal abstract class BaseParamInfo : object
        {
            public string m_Name;
            public DShowLib.IParameterCtrl.tParamType m_Type;
            public BaseParamInfo(DShowLib.IParameterCtrl.tParamType t) { m_Type = t; }
            public abstract void get(_variant_t* var);
            public abstract void set(_variant_t* var);
        }

        internal partial class IntParamInfo : BaseParamInfo
        {
            public SetIntParam m_setFunc;
            public GetIntParam m_getFunc;
            public override void get(_variant_t* var)
            {
                DShowLib.FilterNativeMethods.set_variant_I4(var, m_getFunc());
            }
            public override void set(_variant_t* var)
            {
                m_setFunc(DShowLib.FilterNativeMethods.get_variant_I4(var));
            }
        }

        internal partial class BoolParamInfo : BaseParamInfo
        {
            public SetBoolParam m_setFunc;
            public GetBoolParam m_getFunc;
            public override void get(_variant_t* var)
            {
                DShowLib.FilterNativeMethods.set_variant_I4(var, m_getFunc() ? 1 : 0);
            }
            public override void set(_variant_t* var)
            {
                m_setFunc(DShowLib.FilterNativeMethods.get_variant_I4(var) != 0);
            }
        }
        internal partial class FloatParamInfo : BaseParamInfo
        {
            public SetFloatParam m_setFunc;
            public GetFloatParam m_getFunc;
            public override void get(_variant_t* var)
            {
                DShowLib.FilterNativeMethods.set_variant_R8(var, m_getFunc());
            }
            public override void set(_variant_t* var)
            {
                m_setFunc((float)DShowLib.FilterNativeMethods.get_variant_R8(var));
            }
        }

        internal partial class StringParamInfo : BaseParamInfo
        {
            public SetStringParam m_setFunc;
            public GetStringParam m_getFunc;
        }

        internal partial class DataParamInfo : BaseParamInfo
        {
            public SetDataParam m_setFunc;
            public GetDataParam m_getFunc;
            public override void get(_variant_t* var)
            {
                throw new ArgumentException("var");
            }
            public override void set(_variant_t* var)
            {
                throw new ArgumentException("var");
            }
        }
#endif
    }
}
