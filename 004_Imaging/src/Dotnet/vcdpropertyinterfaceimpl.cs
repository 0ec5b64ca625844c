using System;
using System.Runtime.InteropServices;

namespace BRARERIX.Imaging
{
	internal unsafe partial class VCDPropertyInterfaceImpl : VCDPropertyInterface
	{
		public static unsafe Exception createGetException() 
		{  
			return ICException.create( ICException.ErrorCodes.VCDPropertyGetFailed );  
		}

		public static unsafe Exception createSetException() 
		{  
			return ICException.create( ICException.ErrorCodes.VCDPropertySetFailed );  
		}

		public static unsafe Exception createGeneralException() 
		{  
			return ICException.create( ICException.ErrorCodes.VCDPropertyGetFailed );  
		}

		public virtual string InterfaceID
		{
			get { return Util.GUIDStringFromSystemGuid(InterfaceGUID); }
		}

		public virtual VCDPropertyElement Parent
		{
			get{ return m_pParent; }
		}

		private unsafe void _Finalize()
		{
			PropertyElementNative* element = m_ppElement;
			if (element != null)
			{
				Module1.tv(element);
				Module1.delete((void*)element);
			}
			m_ppElement = null;
		}

		private unsafe void _Uninitialize()
		{
			PropertyElementNative* element = m_ppElement;
			if (element != null)
			{
				Module1.tv(element);
				Module1.delete((void*)element);
			}
			m_ppElement = null;
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (!disposing)
			{
				_Uninitialize();
			}
			else
			{
				_Finalize();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#region Member variables
		unsafe PropertyElementNative* m_ppElement;

		VCDPropertyElement m_pParent;
		#endregion
	}
}

namespace BRARERIX.Imaging
{
	internal unsafe class VCDRangePropertyImpl : VCDPropertyInterfaceImpl, VCDRangeProperty
	{
		protected unsafe RangePropertyNative* get_()
		{  return RangeHandle;  }

		private unsafe void _Finalize()
		{
			RangePropertyNative* itf = RangeHandle;
			if (itf != null)
			{
				Module1.akx(itf);
				Module1.delete((void*)itf);
			}
			RangeHandle = null;
		}

		private unsafe void _Uninitialize()
		{
			RangePropertyNative* itf = RangeHandle;
			if (itf != null)
			{
				Module1.akx(itf);
				Module1.delete((void*)itf);
			}
			RangeHandle = null;
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (!disposing)
			{
				try
				{
					_Uninitialize();
				}
				finally
				{
					base.Dispose(false);
				}
			}
			else
			{
        try
				{
					_Finalize();
				}
				finally
				{
          base.Dispose(true);
				}
			}
		}

		#region Data members
		protected unsafe RangePropertyNative* RangeHandle;
		#endregion
	}
}

namespace BRARERIX.Imaging
{
	internal unsafe class VCDSwitchPropertyImpl : VCDPropertyInterfaceImpl, VCDSwitchProperty
	{
		protected unsafe SwitchPropertyNative* get_()
		{  return SwitchHandle;  }

		private unsafe void _Finalize()
		{
			SwitchPropertyNative* itf = SwitchHandle;
			if (itf != null)
			{
				Module1.alb(itf);
				Module1.delete((void*)itf);
			}
			SwitchHandle = null;
		}

		private unsafe void _Uninitialize()
		{
			SwitchPropertyNative* itf = SwitchHandle;
			if (itf != null)
			{
				Module1.alb(itf);
				Module1.delete((void*)itf);
			}
			SwitchHandle = null;
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (!disposing)
			{
				try
				{
					_Uninitialize();
				}
				finally
				{
					base.Dispose(false);
				}
			}
			else
			{
        try
				{
					_Finalize();
				}
				finally
				{
          base.Dispose(true);
				}
			}
		}

		#region data members
		protected unsafe SwitchPropertyNative* SwitchHandle;
		#endregion
	}
}

namespace BRARERIX.Imaging
{
	internal unsafe class VCDButtonPropertyImpl : VCDPropertyInterfaceImpl, VCDButtonProperty
	{
		protected unsafe ButtonPropertyNative* get_()
		{  return ButtonHandle;  }

		private unsafe void _Finalize()
		{
			ButtonPropertyNative* itf = ButtonHandle;
			if (itf != null)
			{
				Module1.alf(itf);
				Module1.delete((void*)itf);
			}
			ButtonHandle = null;
		}

		private unsafe void _Uninitialize()
		{
			ButtonPropertyNative* itf = ButtonHandle;
			if (itf != null)
			{
				Module1.alf(itf);
				Module1.delete((void*)itf);
			}
			ButtonHandle = null;
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (!disposing)
			{
				try
				{
					_Uninitialize();
				}
				finally
				{
					base.Dispose(false);
				}
			}
			else
			{
        try
				{
					_Finalize();
				}
				finally
				{
          base.Dispose(true);
				}
			}
		}

		#region data members
		protected unsafe ButtonPropertyNative* ButtonHandle;
		#endregion
	}
}

namespace BRARERIX.Imaging
{
	internal unsafe class VCDMapStringsPropertyImpl : VCDRangePropertyImpl, VCDMapStringsProperty
	{
		protected unsafe MapStringsPropertyNative* get_()
		{  return MapStringsHandle;  }

		private unsafe void _Finalize()
		{
			MapStringsPropertyNative* itf = MapStringsHandle;
			if (itf != null)
			{
				Module1.alj(itf);
				Module1.delete((void*)itf);
			}
			MapStringsHandle = null;
		}

		private unsafe void _Uninitialize()
		{
			MapStringsPropertyNative* itf = MapStringsHandle;
			if (itf != null)
			{
				Module1.alj(itf);
				Module1.delete((void*)itf);
			}
			MapStringsHandle = null;
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (!disposing)
			{
				try
				{
					_Uninitialize();
				}
				finally
				{
					base.Dispose(false);
				}
			}
			else
			{
        try
				{
					_Finalize();
				}
				finally
				{
          base.Dispose(true);
				}
			}
		}

		#region data members
		protected unsafe MapStringsPropertyNative* MapStringsHandle;
		#endregion
	}
}

namespace BRARERIX.Imaging
{
	internal unsafe class VCDAbsoluteValuePropertyImpl : VCDPropertyInterfaceImpl, VCDAbsoluteValueProperty
	{
		protected unsafe AbsoluteValuePropertyNative* get_()
		{  return AbsoluteValueHandle;  }

		private unsafe void _Finalize()
		{
			AbsoluteValuePropertyNative* itf = AbsoluteValueHandle;
			if (itf != null)
			{
				Module1.aln(itf);
				Module1.delete((void*)itf);
			}
			AbsoluteValueHandle = null;
		}

		private unsafe void _Uninitialize()
		{
			AbsoluteValuePropertyNative* itf = AbsoluteValueHandle;
			if (itf != null)
			{
				Module1.aln(itf);
				Module1.delete((void*)itf);
			}
			AbsoluteValueHandle = null;
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (!disposing)
			{
				try
				{
					_Uninitialize();
				}
				finally
				{
					base.Dispose(false);
				}
			}
			else
			{
        try
				{
					_Finalize();
				}
				finally
				{
          base.Dispose(true);
				}
			}
		}

		#region data members
		protected unsafe AbsoluteValuePropertyNative* AbsoluteValueHandle;
		#endregion
	}
}
