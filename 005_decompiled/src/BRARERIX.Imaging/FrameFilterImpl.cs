using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace BRARERIX.Imaging
{
    /// <summary>
    /// Base class for user defined 2D frame filters.
    /// A filter implementation must be defined for every pixel
    /// format returned for GetOutputTypes
    /// </summary>
    public abstract unsafe partial class FrameFilterImpl
    {
        public abstract void GetSupportedInputTypes(ArrayList frameTypes);

        // A Frame Filter can control the parameters of one or more devices
        // but the filter has to lock them whenever parameters are modified
        internal Mutex m_pParamLock = null;

        // Map presentation parameters by name
        internal SortedList<string, BaseParamInfo> m_Params = new SortedList<string, BaseParamInfo>();
        internal SortedList<string, DataParamInfo> m_DataParams = new SortedList<string, DataParamInfo>();
        internal List<BaseParamInfo> m_ParamEnum = new List<BaseParamInfo>();

        // GetTransformOutputTypes
        // Report supported output types for each input type
        // This function defines what type of frames the overlay grabber will support
        // depending 
        // Return false if if the overlay grabber should not support this conversion type

        /// <summary>
        /// For each supported input format, a list of natively supported output formats must
        /// be added to(O) the <param name="outTypes">outTypes</param> array.
        /// </summary>
        /// <param name="inType">An input frame type</param>
        /// <param name="outTypes">An array that will contain the supported output frame types for <param name="inType">inType</param>.</param>
        /// <returns>return true if inType is supported</returns>
        [return: MarshalAs(UnmanagedType.U1)]        
		public abstract bool GetTransformOutputTypes(FrameType inType, ArrayList outTypes);
        /// <summary>
        /// The callback function that processes the frames.
        /// Transform receives a frame <param name="src"/> from the currently used grabber. This 
        /// function then transforms the frame. 'Doubling', 'inverting' and
        /// 'Mapping' are some examples.
        /// How to process the transformed frame <param name="dest"/> then must be implemented 
        /// in the callback dest handler.
        /// </summary>
        /// <param name="src">The original video frame.</param>
        /// <param name="dest">The transformed frame. This is left unmodified from the earlier frame.</param>
        [return: MarshalAs(UnmanagedType.U1)]        
		public abstract bool Transform(IFrame src, IFrame dest);

        // get input (incoming frame) and output (outgoing frame) to initialize a filter
        // for a specific pixel format combination
        // this methid is called by the filter manager to configure the filter just
        // before release
        public virtual void NotifyStart(FrameType inType, FrameType outType)
        {
        }

        public virtual void NotifyStop()
        {
        }

        //---- Dialog Box 
        // A frame filter needs not have a dialog box and hence a non overloaded 
        // virtual method HasDialog() is provided. The function returns FALSE as default behavior
        // and is not overloaded in a custom frame filter implementation if no dialog box should be
        // supported by the filter.

		[return: MarshalAs(UnmanagedType.U1)]        
		public virtual bool HasDialog() { return false; }
        
        // A custom filter can provide help to display any needed dialog box only if HasDialog()
        // returns true. Otherwise this dialog box request will never be issued.
        public virtual void ShowDialog()
        { }

        //////////////////////////////////////////////////////////////////
        // Support for Frame Filter Parameters

        public delegate void SetIntParam(int value);
        public delegate int GetIntParam();

        public delegate void SetBoolParam([MarshalAs(UnmanagedType.U1)] bool value);
        [return: MarshalAs(UnmanagedType.U1)]
        public delegate bool GetBoolParam();

        public delegate void SetFloatParam(float value);
        public delegate float GetFloatParam();

        public delegate void SetStringParam(string value);
        public delegate string GetStringParam();

        public delegate void SetDataParam(byte[] value);
        public delegate byte[] GetDataParam();

        //! Add More Parameter
        protected void AddIntParam(string name, SetIntParam setFunc, GetIntParam getFunc)
        {
            IntParamInfo param = new IntParamInfo();
            param.m_Name = name;
            param.m_setFunc = setFunc;
            param.m_getFunc = getFunc;
            m_Params.Add(name, param);
            m_ParamEnum.Add(param);
        }
        protected void AddBoolParam(string name, SetBoolParam setFunc, GetBoolParam getFunc)
        {
            BoolParamInfo param = new BoolParamInfo();
            param.m_Name = name;
            param.m_setFunc = setFunc;
            param.m_getFunc = getFunc;
            m_Params.Add(name, param);
            m_ParamEnum.Add(param);
        }

        protected void AddFloatParam(string name, SetFloatParam setFunc, GetFloatParam getFunc)
        {
            FloatParamInfo param = new FloatParamInfo();
            param.m_Name = name;
            param.m_setFunc = setFunc;
            param.m_getFunc = getFunc;
            m_Params.Add(name, param);
            m_ParamEnum.Add(param);
        }

        protected void AddStringParam(string name, SetStringParam setFunc, GetStringParam getFunc)
        {
            StringParamInfo param = new StringParamInfo();
            param.m_Name = name;
            param.m_setFunc = setFunc;
            param.m_getFunc = getFunc;
            m_Params.Add(name, param);
            m_ParamEnum.Add(param);
        }
        protected void AddDataParam(string name, SetDataParam setFunc, GetDataParam getFunc)
        {
            DataParamInfo param = new DataParamInfo();
            param.m_Name = name;
            param.m_setFunc = setFunc;
            param.m_getFunc = getFunc;
            m_DataParams.Add(name, param);
            m_ParamEnum.Add(param);
        }

        // Frame Filter Paramter Support
        // We support directShow parameter feature on the basis of local structures to allow 
        // the typical transform like interfaces within a frame filter instance

        //////////////////////////////////////////////////////////////////
        // Support for Frame Filter Parameter Locking
        // each filter can have a mutex that protects the internals            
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

        public void BeginParameterTransfer()
        {
            Mutex tmp = m_pParamLock;
            if (tmp != null)
                tmp.WaitOne();
        }

        public void EndParameterTransfer()
        {
            Mutex tmp = m_pParamLock;
            if (tmp != null)
                tmp.ReleaseMutex();
        }

        // register a lock that synchronizes parameter transfer to a device
        // and parameter transfer to a parameter of the frame filter
        internal void RegisterParamLock(Mutex pLock)
        {
            m_pParamLock = pLock;
        }
    }
}
