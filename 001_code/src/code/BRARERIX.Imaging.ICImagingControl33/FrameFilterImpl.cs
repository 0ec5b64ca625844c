using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace BRARERIX.Imaging
{
	///<summary>Base class for frame filters written in managed code.</summary>
	public abstract partial class FrameFilterImpl
	{
		internal Mutex m_pParamLock;

		public abstract void GetSupportedInputTypes( ArrayList frameTypes );

		[return: MarshalAs(UnmanagedType.U1)]
		public abstract bool GetTransformOutputTypes( FrameType inType, ArrayList outTypes );

		[return: MarshalAs(UnmanagedType.U1)]
		public abstract bool Transform( IFrame src, IFrame dest );

		internal SortedList<string, BaseParamInfo> m_Params = new SortedList<string, BaseParamInfo>();
		internal SortedList<string, DataParamInfo> m_DataParams = new SortedList<string, DataParamInfo>();
		internal List<BaseParamInfo> m_ParamEnum = new List<BaseParamInfo>();

		public FrameFilterImpl()
		{
		}

		public virtual void NotifyStart( FrameType inType, FrameType outType )
		{
		}

		public virtual void NotifyStop()
		{
		}

		///<summary>Returns true if the filter has a dialog.</summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool HasDialog()
		{
			return false;
		}

		public virtual void ShowDialog()
		{
		}

		///<summary>Registers an integer parameter.</summary>
		protected void AddIntParam( string name, SetIntParam setFunc, GetIntParam getFunc )
		{
			IntParamInfo info = new IntParamInfo();
			info.m_Name = name;
			info.m_setFunc = setFunc;
			info.m_getFunc = getFunc;
			m_Params.Add( name, info );
			m_ParamEnum.Add( info );
		}

		///<summary>Registers a boolean parameter.</summary>
		protected void AddBoolParam( string name, SetBoolParam setFunc, GetBoolParam getFunc )
		{
			BoolParamInfo info = new BoolParamInfo();
			info.m_Name = name;
			info.m_setFunc = setFunc;
			info.m_getFunc = getFunc;
			m_Params.Add( name, info );
			m_ParamEnum.Add( info );
		}

		///<summary>Registers a float parameter.</summary>
		protected void AddFloatParam( string name, SetFloatParam setFunc, GetFloatParam getFunc )
		{
			FloatParamInfo info = new FloatParamInfo();
			info.m_Name = name;
			info.m_setFunc = setFunc;
			info.m_getFunc = getFunc;
			m_Params.Add( name, info );
			m_ParamEnum.Add( info );
		}

		///<summary>Registers a string parameter.</summary>
		protected void AddStringParam( string name, SetStringParam setFunc, GetStringParam getFunc )
		{
			StringParamInfo info = new StringParamInfo();
			info.m_Name = name;
			info.m_setFunc = setFunc;
			info.m_getFunc = getFunc;
			m_Params.Add( name, info );
			m_ParamEnum.Add( info );
		}

		///<summary>Registers a data parameter.</summary>
		protected void AddDataParam( string name, SetDataParam setFunc, GetDataParam getFunc )
		{
			DataParamInfo info = new DataParamInfo();
			info.m_Name = name;
			info.m_setFunc = setFunc;
			info.m_getFunc = getFunc;
			m_DataParams.Add( name, info );
			m_ParamEnum.Add( info );
		}

		public void BeginParameterTransfer()
		{
			Mutex paramLock = m_pParamLock;
			if ( paramLock != null )
				paramLock.WaitOne();
		}

		public void EndParameterTransfer()
		{
			Mutex paramLock = m_pParamLock;
			if ( paramLock != null )
				paramLock.ReleaseMutex();
		}

		internal void RegisterParamLock( Mutex pLock )
		{
			m_pParamLock = pLock;
		}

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

		[return: MarshalAs(UnmanagedType.U1)]
		public delegate bool GetBoolParam();
		public delegate byte[] GetDataParam();
		public delegate float GetFloatParam();
		public delegate int GetIntParam();
		public delegate string GetStringParam();
		public delegate void SetBoolParam( [MarshalAs(UnmanagedType.U1)] bool value );
		public delegate void SetDataParam( byte[] value );
		public delegate void SetFloatParam( float value );
		public delegate void SetIntParam( int value );
		public delegate void SetStringParam( string value );

		internal partial class StringParamInfo : BaseParamInfo
		{
			public SetStringParam m_setFunc;
			public GetStringParam m_getFunc;
		}
	}
}
