using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace BRARERIX.Imaging
{
	///<summary>Abstract base class of a sink</summary>
	public abstract class BaseSink : IDisposable
	{
		///<summary>Returns the current type of this particular sink.</summary>
		public abstract BaseSinkTypes SinkType { get; }

		internal abstract unsafe DShowLib.IImageSink* getBasePtr( DShowLib.IImageSink* sink);
		
		internal BaseSink()
		{
		}

        ///<summary> Not directly accessible. NULL's out this.m_AttachedControl  </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		internal virtual bool PostDetach()
		{
			m_AttachedControl = null;
			return true;
		}
		
		internal bool IsAttached
		{	
			[return: MarshalAs(UnmanagedType.U1)]
			get { return m_AttachedControl != null; }
		}
		
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{	
			if ( disposing )
				m_AttachedControl = null;
		}

		public void Dispose()		
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		internal ICImagingControl m_AttachedControl = null;
		private bool m_bSinkMode = true;
	}
}
