/*
 * Turns numeric error codes from the underlying layer into ICException.ErrorCodes values and
 * builds the exceptions thrown for them. TranslateBaseErrorCode maps a raw code to an ErrorCodes
 * value. CreateErrorDescString joins the text from Module1.errorCodeToString with optional detail
 * text. The create overloads choose which exception type to return.
 */
using Microsoft.Win32;
using System;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Serialization;

#nullable disable
namespace BRARERIX.Imaging
{
  public partial class ICException : Exception
  {
    private static string GetErrorDesc(ICException.ErrorCodes e)
    {
      return Module1.errorCodeToString(e);
    }

    /// <summary>
    /// Returns the code's description alone when specificText is null; otherwise it appends
    /// specificText after a newline character.
    /// </summary>
    private static string CreateErrorDescString(ICException.ErrorCodes e, string specificText)
    {
      string errorDesc = ICException.GetErrorDesc(e);
      string errorDescString = errorDesc;
      if (specificText != null)
        errorDescString = errorDesc + "\n" + specificText;
      return errorDescString;
    }

    private static ICException.ErrorCodes TranslateBaseErrorCode(int err)
    {
      // The switch is on err - 4, so each case label is the raw code minus four. Raw 4 is case 0
      // (OutOfMemory), raw 13 is case 9 (DeviceLost) and raw 35 is case 31 (FileNotFound). Raw
      // codes below 4 and any code not listed fall to Unknown.
      switch (err - 4)
      {
        case 0:
          return ICException.ErrorCodes.OutOfMemory;
        case 1:
        case 3:
        case 8:
        case 13:
        case 20:
        case 29:
        case 30:
          return ICException.ErrorCodes.ArgumentError;
        // This group and the next both map to OptionNotAvailable.
        case 2:
        case 25:
        case 27:
          return ICException.ErrorCodes.OptionNotAvailable;
        case 4:
        case 5:
        case 7:
        case 11:
        case 12:
        case 14:
        case 22:
          return ICException.ErrorCodes.OptionNotAvailable;
        case 6:
        case 17:
          return ICException.ErrorCodes.ObjectInvalid;
        case 9:
          return ICException.ErrorCodes.DeviceLost;
        case 15:
          return ICException.ErrorCodes.OptionNotAvailableInLiveMode;
        case 16:
          return ICException.ErrorCodes.OptionNotAvailableOutsideLiveMode;
        case 18:
          return ICException.ErrorCodes.OptionNotAvailableWithoutFrameHandlerSink;
        case 19:
          return ICException.ErrorCodes.SerialNumberInvalid;
        case 23:
          return ICException.ErrorCodes.TimeoutElapsed;
        case 24:
        case 28:
          return ICException.ErrorCodes.DataIncompatible;
        case 31:
          return ICException.ErrorCodes.FileNotFound;
        default:
          return ICException.ErrorCodes.Unknown;
      }
    }

    /// <summary>
    /// Out-of-memory becomes a plain OutOfMemoryException, which drops specificText and inner;
    /// every other code becomes an ICException that carries both.
    /// </summary>
    internal static Exception create(ICException.ErrorCodes e, string specificText, Exception inner) => e != ICException.ErrorCodes.OutOfMemory ? new ICException(e, specificText, inner) : new OutOfMemoryException();

    /// <summary>
    /// Convenience overload that passes no detail text.
    /// </summary>
    internal static Exception create(ICException.ErrorCodes e, Exception inner) => ICException.create(e, null, inner);
  }
}
