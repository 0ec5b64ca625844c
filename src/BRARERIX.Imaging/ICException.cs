using System;

namespace BRARERIX.Imaging
{
	/// <summary>
    /// This class represents a general exception to the base class that gets thrown by the IC Imaging Devlib library.
	/// </summary>
    public partial class ICException : System.Exception
    {
        /// <summary>
        /// The exceptions.
        /// </summary>
        public enum ErrorCodes
        {
            /// <summary>
            /// Unkown Exception occured
            /// </summary>
            Unknown = 1,
            /// <summary>
            /// A Mode is already active
            /// </summary>
            ModeAlreadyActive,
            /// <summary>
            /// No Device was open
            /// </summary>
            NoDeviceOpen,
            /// <summary>
            /// The device was lost
            /// </summary>
            DeviceLost,
            /// <summary>
            /// A miscellaneous option was not available
            /// </summary>
            OptionNotAvailable,
            /// <summary>
            /// No image source was attahced to the imaging control
            /// </summary>
            DeviceNotFound,
            /// <summary>
            /// Option not available while in live mode
            /// </summary>
            OptionNotAvailableInLiveMode,
            /// <summary>
            /// Option is not available outside live mode
            /// </summary>
            OptionNotAvailableOutsideLiveMode,
            /// <summary>
            /// Option not available without a framehandler sink attached
            /// </summary>
            OptionNotAvailableWithoutFrameHandlerSink,
            /// <summary>
            /// Option not available before the LiveDisplayDefault property has been set.
            /// </summary>
            OptionNotAvailable_LiveDisplayDefault,
            /// <summary>
            /// Method is not available outside snap mode
            /// </summary>
            NotAvailableOutsideSnapMode,
            /// <summary>
            /// Members without an explicit value continue the sequence that starts at Unknown = 1,
            /// so inserting or reordering a member renumbers every later one.
            /// </summary>
            NotAvailableInImageAvailableExecutionModeInvoke,
            ObjectInvalid,
            VCDPropertyGetFailed,
            VCDPropertySetFailed,
            FrameFilterNotFound,
            FrameFilterParamNotFound,
            FrameFilterParamIncompatibleValue,
            FrameFilterParamInvalidState,
            NoImageBufferAvailable,
            MediaSampleInfoNotAvailable,
            MultiFrameSetMediaSampleInfoNotAvailable,
            TimeoutElapsed,
            /// <summary>
            /// Data set is incompatible to run live.
            /// </summary>
            DataIncompatible,
            /// <summary>
            /// TranslateBaseErrorCode still produces this value, so it must stay in the enum.
            /// </summary>
            [Obsolete("Directly throw a ArgumentExecption")]
            ArgumentError,
            SerialNumberInvalid,
            FileNotFound,
            SinkNotConnected,
            SinkFrameTypeMismatch,
            /// <summary>
            /// The three-argument create turns this code into an OutOfMemoryException, but the
            /// overloads below still build an ICException for it.
            /// </summary>
            [Obsolete("Directly throw a OutOfMemoryException")]
            OutOfMemory
        };

        /// <summary>
        /// Set only by the constructors and exposed read-only.
        /// </summary>
        private ErrorCodes _errorCode;
        public ErrorCodes ErrorCode { get => _errorCode; }

        /// <summary>
        /// Unlike the three-argument overload, this always returns an ICException, even for
        /// OutOfMemory, and it takes its text from Native.getErrorString.
        /// </summary>
        internal static Exception create( ErrorCodes e, string specificText )
        {
            var errorText = Native.getErrorString(e);
            // A null specificText gives the code text alone; otherwise it follows on a new line.
            if (specificText == null)
                return new ICException( e,  errorText);
            else
                return new ICException( e, errorText+"\n"+specificText);
        }

        internal static Exception create( ErrorCodes e)
        {
            return new ICException(e, Native.getErrorString(e));
        }


        /// <summary>
        /// Stores the message as given, with no text for the code added.
        /// </summary>
        private ICException( ErrorCodes e, string message ) : 
            base( message )
        {
            _errorCode = e;
        }
    }
}
