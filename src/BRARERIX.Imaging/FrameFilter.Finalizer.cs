using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;
using System.Runtime.ExceptionServices;
using Microsoft.Win32;
using System.IO;
using System.Windows.Forms;
using DShowLib;

namespace BRARERIX.Imaging
{
	public partial class FrameFilter : IDisposable
	{
		// destructor
		~FrameFilter()
		{
			Dispose(false);
		}

#if LEGACY_V33
		unsafe void cleanup() 
		{ 
			if ( m_ppFilter != null ) 
			{
				m_ppFilter->Destruct();
				Module1.delete( m_ppFilter );
			}
			m_ppFilter = (FrameFilterPtr*)0;
		}

		///<summary>Here we write the filter parameters as string to a file.</summary>
		public void SaveFilterData(string filename)
		{
			using (System.IO.FileStream fs = new System.IO.FileStream(filename,
				System.IO.FileMode.Create, System.IO.FileAccess.Write))
			using (System.IO.StreamWriter	port	= new System.IO.StreamWriter( fs ))
			{
				string		data	= this.FilterData;
			
				port.Write(data);
				port.Flush();
				port.Close();
				fs.Close();
			}
		}
		
		///<summary>Read the file given by <c>filename</c>,  and configure this filter 
		///based on that data</summary>
		public void LoadFilterData(string filename)
		{
			string data;
			using (System.IO.FileStream fs = new System.IO.FileStream(filename,
				System.IO.FileMode.Open, System.IO.FileAccess.Read))
			using (System.IO.StreamReader port = new System.IO.StreamReader( fs ))
			{
				data = port.ReadToEnd();
				port.Close();
				fs.Close();
			}
			this.FilterData = data;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		private bool checkFilterError( DShowLib.tFilterError err, string param_name )
		{
            if (err == tFilterError.fe_success)
                return true;

            string cause = null;
            if (param_name != null)
                cause = "Parameter name : " + param_name + ".";

            switch (err)
            {
                case tFilterError.fe_param_not_found:
                    throw ICException.create(ICException.ErrorCodes.FrameFilterParamNotFound, cause);                    
                case tFilterError.fe_param_incompatible_value:
                    throw ICException.create(ICException.ErrorCodes.FrameFilterParamIncompatibleValue, cause);
                case tFilterError.fe_incompatible_class:
                    throw ICException.create(ICException.ErrorCodes.FrameFilterParamIncompatibleValue, cause);                  
                case tFilterError.fe_begintransfer_err:
                    throw ICException.create(ICException.ErrorCodes.FrameFilterParamInvalidState, cause); 
                default:
                    throw ICException.create(ICException.ErrorCodes.FrameFilterParamInvalidState, cause); 
            }
            
		}
#endif
	}
}
