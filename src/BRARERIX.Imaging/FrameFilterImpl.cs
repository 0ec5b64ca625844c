namespace BRARERIX.Imaging
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Collections;
    using System.Runtime.InteropServices;
    using DShowLib;

    /// <summary>
    /// This class allows the creation of a frame filter in .NET. Frame filters
    /// are the middle blocks in a directshow filter graph.
    /// 
    /// Getting data into such a frame filter is done by the frame grabber and
    /// configuration is done over the IFrameFilterControl API.
    /// </summary>
    /// <remarks>
    /// Base class for user defined 2D frame filters.
    /// A filter implementation must be defined for every pixel
    /// format returned for GetOutputTypes
    /// </remarks>
    public abstract partial class FrameFilterImpl
    {
        #region Filter interface
        /// <summary>
        /// Constructor
        /// </summary>
        public FrameFilterImpl()
        {
        }

        /// <summary>
        /// Fills the list with the frame types the filter accepts as input.
        /// </summary>
        /// <param name="frameTypes">List to fill</param>
        public abstract void GetSupportedInputTypes(ArrayList frameTypes);

        // GetTransformOutputTypes
        // Report supported output types for each input type
        // This function defines what type of frames the overlay grabber will support
        // depending 
        // Return false if if the overlay grabber should not support this conversion type

        /// <summary>
        /// Fills the list with the output frame types the filter produces for the given input type.
        /// </summary>
        /// <remarks>
        /// For each supported input format, a list of natively supported output formats must
        /// be added to(O) the <param name="outTypes">outTypes</param> array.
        /// </remarks>
        /// <param name="inType">Input frame type</param>
        /// <param name="outTypes">List to fill</param>
        /// <returns>return true if inType is supported</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool GetTransformOutputTypes(FrameType inType, ArrayList outTypes);

        /// <summary>
        /// Transforms the source frame into the destination frame.
        /// </summary>
        /// <remarks>
        /// The callback function that processes the frames.
        /// Transform receives a frame <param name="src"/> from the currently used grabber. This 
        /// function then transforms the frame. 'Doubling', 'inverting' and
        /// 'Mapping' are some examples.
        /// How to process the transformed frame <param name="dest"/> then must be implemented 
        /// in the callback dest handler.
        /// </remarks>
        /// <param name="src">Source frame</param>
        /// <param name="dest">Destination frame</param>
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Transform(IFrame src, IFrame dest);

        // get input (incoming frame) and output (outgoing frame) to initialize a filter
        // for a specific pixel format combination
        // this methid is called by the filter manager to configure the filter just
        // before release

        /// <summary>
        /// Called when the filter is started.
        /// </summary>
        /// <param name="inType">Input frame type</param>
        /// <param name="outType">Output frame type</param>
        public virtual void NotifyStart(FrameType inType, FrameType outType)
        {
        }

        /// <summary>
        /// Called when the filter is stopped.
        /// </summary>
        public virtual void NotifyStop()
        {
        }

        //---- Dialog Box 
        // A frame filter needs not have a dialog box and hence a non overloaded 
        // virtual method HasDialog() is provided. The function returns FALSE as default behavior
        // and is not overloaded in a custom frame filter implementation if no dialog box should be
        // supported by the filter.

        /// <summary>
        /// Returns whether the filter has a dialog.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool HasDialog()
        {
            // Both methods default to nothing; override ShowDialog together with this one, or the
            // dialog is never requested.
            return false;
        }

        // A custom filter can provide help to display any needed dialog box only if HasDialog()
        // returns true. Otherwise this dialog box request will never be issued.

        /// <summary>
        /// Shows the dialog of the filter.
        /// </summary>
        public virtual void ShowDialog()
        {
        }
        #endregion

        #region Processing of parameters
        //////////////////////////////////////////////////////////////////
        // Support for Frame Filter Parameters

        /// <summary>
        /// Delegate definition of getting an int parameter
        /// </summary>
        public delegate int GetIntParam();
        /// <summary>
        /// Delegate definition of getting a float parameter
        /// </summary>
        public delegate float GetFloatParam();
        /// <summary>
        /// Delegate definition of getting a boolean parameter
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public delegate bool GetBoolParam();
        /// <summary>
        /// Delegate definition of getting a binary data parameter
        /// </summary>
        public delegate byte[] GetDataParam();
        /// <summary>
        /// Delegate definition of getting a String parameter
        /// </summary>
        public delegate string GetStringParam();

        /// <summary>
        /// Delegate definition of setting an int parameter
        /// </summary>
        public delegate void SetIntParam(int value);
        /// <summary>
        /// Delegate definition of setting a float parameter
        /// </summary>
        public delegate void SetFloatParam(float value);
        /// <summary>
        /// Delegate definition of setting a boolean parameter
        /// </summary>
        public delegate void SetBoolParam([MarshalAs(UnmanagedType.U1)] bool value);
        /// <summary>
        /// Delegate definition of setting a binary data parameter
        /// </summary>
        public delegate void SetDataParam(byte[] value);
        /// <summary>
        /// Delegate definition of setting a String parameter
        /// </summary>
        public delegate void SetStringParam(string value);

        // A Frame Filter can control the parameters of one or more devices
        // but the filter has to lock them whenever parameters are modified
        internal Mutex m_pParamLock;

        // Map presentation parameters by name
        internal SortedList<string, BaseParamInfo> m_Params = new SortedList<string, BaseParamInfo>();
        /// <summary>
        /// Binary data parameters go in their own map, so a lookup in m_Params never finds them,
        /// and a data parameter may share a name with a typed one.
        /// </summary>
        internal SortedList<string, DataParamInfo> m_DataParams = new SortedList<string, DataParamInfo>();
        /// <summary>
        /// Holds every registered parameter, data ones included, in registration order; the two
        /// maps above are sorted by name instead.
        /// </summary>
        internal System.Collections.Generic.List<BaseParamInfo> m_ParamEnum = new List<BaseParamInfo>();

        /// <summary>
        /// Holds the information about a single, int parameter.
        /// </summary>
        internal partial class IntParamInfo : BaseParamInfo
        {
            public SetIntParam m_setFunc;
            public GetIntParam m_getFunc;

            /// <summary>
            /// Converts the incoming variant to int and hands it to the filter's setter; no lock is
            /// taken here.
            /// </summary>
            public override unsafe void set(_variant_t* var)
            {
                m_setFunc(cpp_bridge.VARIANT_Get_int(var));
            }

            /// <summary>
            /// Fills the caller's variant with the getter's current value.
            /// </summary>
            public override unsafe void get(_variant_t* var)
            {
                cpp_bridge.VARIANT_Put_i4(var, m_getFunc());
            }
        }

        /// <summary>
        /// Holds the information about a single, boolean parameter
        /// </summary>
        internal partial class BoolParamInfo : BaseParamInfo
        {
            public SetBoolParam m_setFunc;
            public GetBoolParam m_getFunc;

            /// <summary>
            /// Same pattern as the int parameter, with a bool read from the variant.
            /// </summary>
            public override unsafe void set(_variant_t* var)
            {
                m_setFunc(cpp_bridge.VARIANT_Get_bool(var));
            }

            public override unsafe void get(_variant_t* var)
            {
                cpp_bridge.VARIANT_Put_bool(var, m_getFunc());
            }
        }

        /// <summary>
        /// Holds the information about a single, float parameter
        /// </summary>
        internal partial class FloatParamInfo : BaseParamInfo
        {
            public SetFloatParam m_setFunc;
            public GetFloatParam m_getFunc;

            /// <summary>
            /// Same pattern as the int parameter, with a float read from the variant.
            /// </summary>
            public override unsafe void set(_variant_t* var)
            {
                m_setFunc(cpp_bridge.VARIANT_Get_float(var));
            }
            public override unsafe void get(_variant_t* var)
            {
                cpp_bridge.VARIANT_Put_fltval(var, m_getFunc());
            }
        }

        /// <summary>
        /// Holds the information about a single string parameter 
        /// </summary>
        internal partial class StringParamInfo : BaseParamInfo
        {
            public SetStringParam m_setFunc;
            public GetStringParam m_getFunc;
        }

        /// <summary>
        /// Holds the information about a single binary data parameter
        /// </summary>
        internal partial class DataParamInfo : BaseParamInfo
        {
            public SetDataParam m_setFunc;
            public GetDataParam m_getFunc;

            /// <summary>
            /// Binary data never passes through the variant path: set and get always throw
            /// ArgumentException, so data parameters are never read or written through these two
            /// methods.
            /// </summary>
            public override unsafe void set(_variant_t* var)
            {
                throw new ArgumentException("var");
            }

            public override unsafe void get(_variant_t* var)
            {
                throw new ArgumentException("var");
            }
        }

        // Frame Filter Paramter Support
        // We support directShow parameter feature on the basis of local structures to allow 
        // the typical transform like interfaces within a frame filter instance
        internal abstract class BaseParamInfo
        {
            /// <summary>
            /// Key under which the parameter is stored; the Add methods copy their name argument
            /// here.
            /// </summary>
            public string m_Name;
            public IParameterCtrl.tParamType m_Type;

            public BaseParamInfo(IParameterCtrl.tParamType t)
            {
                m_Type = t;
            }

            /// <summary>
            /// Implementations convert between the variant and the typed delegates held by the
            /// subclass.
            /// </summary>
            public abstract unsafe void set(_variant_t* var);
            public abstract unsafe void get(_variant_t* var);
        }

        //! Add More Parameter

        /// <summary>
        /// Adds a frame filter parameter of type int
        /// </summary>
        /// <param name="name">Name of the parameter</param>
        /// <param name="setFunc">Setter delegate</param>
        /// <param name="getFunc">Getter delegate</param>
        protected void AddIntParam(string name, SetIntParam setFunc, GetIntParam getFunc)
        {
            // The name doubles as the map key. Both delegates are stored without a null check and
            // are called on every set or get.
            IntParamInfo p = new IntParamInfo();
            p.m_Name = name;
            p.m_setFunc = setFunc;
            p.m_getFunc = getFunc;

            // SortedList.Add throws on a duplicate or null name before m_ParamEnum is touched, so
            // a rejected registration leaves both collections consistent.
            m_Params.Add(name, p);
            m_ParamEnum.Add(p);
        }

        /// <summary>
        /// Adds a frame filter parameter of type bool
        /// </summary>
        /// <param name="name">Name of the parameter</param>
        /// <param name="setFunc">Setter delegate</param>
        /// <param name="getFunc">Getter delegate</param>
        protected void AddBoolParam(string name, SetBoolParam setFunc, GetBoolParam getFunc)
        {
            BoolParamInfo p = new BoolParamInfo();
            p.m_Name = name;
            p.m_setFunc = setFunc;
            p.m_getFunc = getFunc;

            // Same ordering as AddIntParam: the map add comes first, so a rejected name never
            // reaches m_ParamEnum.
            m_Params.Add(name, p);
            m_ParamEnum.Add(p);
        }

        /// <summary>
        /// Adds a frame filter parameter of type float
        /// </summary>
        /// <param name="name">Name of the parameter</param>
        /// <param name="setFunc">Setter delegate</param>
        /// <param name="getFunc">Getter delegate</param>
        protected void AddFloatParam(string name, SetFloatParam setFunc, GetFloatParam getFunc)
        {
            FloatParamInfo p = new FloatParamInfo();
            p.m_Name = name;
            p.m_setFunc = setFunc;
            p.m_getFunc = getFunc;

            // Same ordering as AddIntParam: the map add comes first, so a rejected name never
            // reaches m_ParamEnum.
            m_Params.Add(name, p);
            m_ParamEnum.Add(p);
        }

        /// <summary>
        /// Adds a frame filter parameter of type string
        /// </summary>
        /// <param name="name">Name of the parameter</param>
        /// <param name="setFunc">Setter delegate</param>
        /// <param name="getFunc">Getter delegate</param>
        protected void AddStringParam(string name, SetStringParam setFunc, GetStringParam getFunc)
        {
            StringParamInfo p = new StringParamInfo();
            p.m_Name = name;
            p.m_setFunc = setFunc;
            p.m_getFunc = getFunc;

            // Same ordering as AddIntParam: the map add comes first, so a rejected name never
            // reaches m_ParamEnum.
            m_Params.Add(name, p);
            m_ParamEnum.Add(p);
        }

        /// <summary>
        /// Adds a frame filter parameter of type binary data
        /// </summary>
        /// <param name="name">Name of the parameter</param>
        /// <param name="setFunc">Setter delegate</param>
        /// <param name="getFunc">Getter delegate</param>
        protected void AddDataParam(string name, SetDataParam setFunc, GetDataParam getFunc)
        {
            DataParamInfo p = new DataParamInfo();
            p.m_Name = name;
            p.m_setFunc = setFunc;
            p.m_getFunc = getFunc;

            // Goes into m_DataParams, not m_Params, so duplicate names are checked only against
            // other data parameters.
            m_DataParams.Add(name, p);
            m_ParamEnum.Add(p);
        }
        #endregion

        #region Synchronisation
        //////////////////////////////////////////////////////////////////
        // Support for Frame Filter Parameter Locking
        // each filter can have a mutex that protects the internals            

        /// <summary>
        /// Blocks the parameter transfer and currently active image processing
        /// </summary>
        public void BeginParameterTransfer()
        {
            // Read once into a local, so a concurrent RegisterParamLock cannot swap the mutex
            // between the null check and WaitOne.
            var lck = m_pParamLock;
            // With no lock registered, both transfer methods do nothing, and parameters are then
            // changed without any exclusion.
            if (lck != null)
            {
                // Blocks until the mutex is free. A Mutex is reentrant for its owning thread, so
                // each nested Begin needs its own End.
                lck.WaitOne();
            }
        }

        /// <summary>
        /// Allow parameter transfer and image processing
        /// </summary>
        public void EndParameterTransfer()
        {
            var lck = m_pParamLock;
            if (lck != null)
            {
                // ReleaseMutex must be called on the same mutex, from the thread that called
                // WaitOne. Otherwise it throws ApplicationException, for example when the lock was
                // replaced in between.
                lck.ReleaseMutex();
            }
        }

        // register a lock that synchronizes parameter transfer to a device
        // and parameter transfer to a parameter of the frame filter

        /// <summary>
        /// Registers the parameter lock.
        /// </summary>
        internal void RegisterParamLock(Mutex pLock)
        {
            // Replaces any earlier lock without waiting on it or disposing it; passing null turns
            // locking off.
            m_pParamLock = pLock;
        }
        #endregion
    }
}
