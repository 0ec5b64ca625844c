using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace BRARERIX.Imaging
{
	public abstract partial class FrameFilterImpl
	{
#if LEGACY_V33
		internal abstract class BaseParamInfo
		{
			public string m_Name;
			public DShowLib.IParameterCtrl.tParamType m_Type;

			public abstract unsafe void get( _variant_t* var );
			public abstract unsafe void set( _variant_t* var );

			public BaseParamInfo( DShowLib.IParameterCtrl.tParamType t )
			{
				m_Type = t;
			}
		}

		internal partial class IntParamInfo : BaseParamInfo
		{
			public SetIntParam m_setFunc;
			public GetIntParam m_getFunc;

			public override unsafe void get( _variant_t* var )
			{
				var->SetValue( m_getFunc() );
			}

			public override unsafe void set( _variant_t* var )
			{
				m_setFunc( var->ToInt32() );
			}
		}

		internal partial class BoolParamInfo : BaseParamInfo
		{
			public SetBoolParam m_setFunc;
			public GetBoolParam m_getFunc;

			public override unsafe void get( _variant_t* var )
			{
				var->SetValue( m_getFunc() );
			}

			public override unsafe void set( _variant_t* var )
			{
				m_setFunc( var->ToBoolean() );
			}
		}

		internal partial class FloatParamInfo : BaseParamInfo
		{
			public SetFloatParam m_setFunc;
			public GetFloatParam m_getFunc;

			public override unsafe void get( _variant_t* var )
			{
				var->SetValue( m_getFunc() );
			}

			public override unsafe void set( _variant_t* var )
			{
				m_setFunc( var->ToSingle() );
			}
		}

		internal partial class DataParamInfo : BaseParamInfo
		{
			public SetDataParam m_setFunc;
			public GetDataParam m_getFunc;

			public override unsafe void get( _variant_t* var )
			{
				throw new ArgumentException("var");
			}

			public override unsafe void set( _variant_t* var )
			{
				throw new ArgumentException("var");
			}
		}
#endif
	}
}
