/*
 * Five partial property classes each own one raw pointer to a native property object and release
 * it through two private methods with identical bodies. Each method copies the pointer, and if it
 * is set, calls the matching Module1 Destroy function, frees the memory with Module1.delete, and
 * then sets the field to null. VCDMapStringsPropertyImpl derives from VCDRangePropertyImpl, so an
 * instance of it holds both a RangeHandle and a MapStringsHandle.
 */
using System;
using System.Runtime.InteropServices;

namespace BRARERIX.Imaging
{
	internal unsafe partial class VCDRangePropertyImpl : VCDPropertyInterfaceImpl, VCDRangeProperty
	{
		private unsafe void _Finalize()
		{
			// The field is cleared on every path, so a second call, such as _Uninitialize after
			// _Finalize, finds null and skips both native calls instead of releasing the same
			// object twice.
			RangePropertyNative* itf = RangeHandle;
			if (itf != null)
			{
				// Destroy runs before delete so the native object is torn down while its memory is
				// still allocated; swapping the two calls would act on freed memory.
				Module1.DestroyRangePropertyNative(itf);
				Module1.delete(itf);
			}
			RangeHandle = null;
		}

		private unsafe void _Uninitialize()
		{
			RangePropertyNative* itf = RangeHandle;
			if (itf != null)
			{
				Module1.DestroyRangePropertyNative(itf);
				Module1.delete(itf);
			}
			RangeHandle = null;
		}

		#region Data members
		/// <summary>
		/// Null means this instance owns no native range object; a non-null pointer is released
		/// only by the two methods above. It is protected so subclasses can reach it.
		/// </summary>
		protected unsafe RangePropertyNative* RangeHandle;
		#endregion
	}
}

namespace BRARERIX.Imaging
{
	internal unsafe partial class VCDSwitchPropertyImpl : VCDPropertyInterfaceImpl, VCDSwitchProperty
	{
		private unsafe void _Finalize()
		{
			SwitchPropertyNative* itf = SwitchHandle;
			if (itf != null)
			{
				Module1.DestroySwitchPropertyNative(itf);
				Module1.delete(itf);
			}
			SwitchHandle = null;
		}

		private unsafe void _Uninitialize()
		{
			SwitchPropertyNative* itf = SwitchHandle;
			if (itf != null)
			{
				Module1.DestroySwitchPropertyNative(itf);
				Module1.delete(itf);
			}
			SwitchHandle = null;
		}

		#region data members
		protected unsafe SwitchPropertyNative* SwitchHandle;
		#endregion
	}
}

namespace BRARERIX.Imaging
{
	internal unsafe partial class VCDButtonPropertyImpl : VCDPropertyInterfaceImpl, VCDButtonProperty
	{
		private unsafe void _Finalize()
		{
			ButtonPropertyNative* itf = ButtonHandle;
			if (itf != null)
			{
				Module1.DestroyButtonPropertyNative(itf);
				Module1.delete(itf);
			}
			ButtonHandle = null;
		}

		private unsafe void _Uninitialize()
		{
			ButtonPropertyNative* itf = ButtonHandle;
			if (itf != null)
			{
				Module1.DestroyButtonPropertyNative(itf);
				Module1.delete(itf);
			}
			ButtonHandle = null;
		}

		#region data members
		protected unsafe ButtonPropertyNative* ButtonHandle;
		#endregion
	}
}

namespace BRARERIX.Imaging
{
	internal unsafe partial class VCDMapStringsPropertyImpl : VCDRangePropertyImpl, VCDMapStringsProperty
	{
		/// <summary>
		/// These methods release only MapStringsHandle. The inherited RangeHandle is private to
		/// VCDRangePropertyImpl's own _Finalize and _Uninitialize, which this class cannot call or
		/// replace.
		/// </summary>
		private unsafe void _Finalize()
		{
			MapStringsPropertyNative* itf = MapStringsHandle;
			if (itf != null)
			{
				Module1.DestroyMapStringsPropertyNative(itf);
				Module1.delete(itf);
			}
			MapStringsHandle = null;
		}

		private unsafe void _Uninitialize()
		{
			MapStringsPropertyNative* itf = MapStringsHandle;
			if (itf != null)
			{
				Module1.DestroyMapStringsPropertyNative(itf);
				Module1.delete(itf);
			}
			MapStringsHandle = null;
		}

		#region data members
		protected unsafe MapStringsPropertyNative* MapStringsHandle;
		#endregion
	}
}

namespace BRARERIX.Imaging
{
	internal unsafe partial class VCDAbsoluteValuePropertyImpl : VCDPropertyInterfaceImpl, VCDAbsoluteValueProperty
	{
		private unsafe void _Finalize()
		{
			AbsoluteValuePropertyNative* itf = AbsoluteValueHandle;
			if (itf != null)
			{
				Module1.DestroyAbsoluteValuePropertyNative(itf);
				Module1.delete(itf);
			}
			AbsoluteValueHandle = null;
		}

		private unsafe void _Uninitialize()
		{
			AbsoluteValuePropertyNative* itf = AbsoluteValueHandle;
			if (itf != null)
			{
				Module1.DestroyAbsoluteValuePropertyNative(itf);
				Module1.delete(itf);
			}
			AbsoluteValueHandle = null;
		}

		#region data members
		protected unsafe AbsoluteValuePropertyNative* AbsoluteValueHandle;
		#endregion
	}
}
