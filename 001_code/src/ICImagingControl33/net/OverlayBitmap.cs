using System;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using static BRARERIX.Imaging.NativeMethods;

namespace BRARERIX.Imaging
{
	public class OverlayBitmap : IDisposable
	{
		private unsafe DShowLib__OverlayBitmap* m_ppOverlayBitmap;

		public unsafe Color DropOutColor
		{
			get
			{
				int num = (int)CLR_GetExtOverlayBitmap_getDropOut(CLR_GetGenOverlayBitmap_getExtension(m_ppOverlayBitmap));
				return Color.FromArgb(num & 0xFF, (num >> 8) & 0xFF, (num >> 16) & 0xFF);
			}
			set
			{
				int num;
				Color color = value;
				num = ((color.B << 8) | color.G) << 8 | color.R;
				CLR_SetExtOverlayBitmap_setDropOut(CLR_GetGenOverlayBitmap_getExtension(m_ppOverlayBitmap), (uint)num);
			}
		}

		public unsafe bool Enable
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return CLR_GetExtOverlayBitmap_getEnable(CLR_GetGenOverlayBitmap_getExtension(m_ppOverlayBitmap));
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				CLR_SetExtOverlayBitmap_setEnable(CLR_GetGenOverlayBitmap_getExtension(m_ppOverlayBitmap), value);
			}
		}

		public unsafe bool FlipVertical
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return CLR_GetExtOverlayBitmap_getFlipVertical(CLR_GetGenOverlayBitmap_getExtension(m_ppOverlayBitmap));
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				CLR_SetExtOverlayBitmap_setFlipVertical(CLR_GetGenOverlayBitmap_getExtension(m_ppOverlayBitmap), value);
			}
		}

		public unsafe Color FontBackColor
		{
			get
			{
				int num = (int)CLR_GetExtOverlayBitmap_getFontBack(CLR_GetGenOverlayBitmap_getExtension(m_ppOverlayBitmap));
				return Color.FromArgb(num & 0xFF, (num >> 8) & 0xFF, (num >> 16) & 0xFF);
			}
			set
			{
				int num;
				Color color = value;
				num = ((color.B << 8) | color.G) << 8 | color.R;
				CLR_SetExtOverlayBitmap_setFontBack(CLR_GetGenOverlayBitmap_getExtension(m_ppOverlayBitmap), (uint)num);
			}
		}

		public unsafe bool FontTransparent
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return CLR_GetExtOverlayBitmap_getFontTransparent(CLR_GetGenOverlayBitmap_getExtension(m_ppOverlayBitmap));
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				CLR_SetExtOverlayBitmap_setFontTransparent(CLR_GetGenOverlayBitmap_getExtension(m_ppOverlayBitmap), value);
			}
		}

		public unsafe PathPositions PathPosition => (PathPositions)CLR_GetExtOverlayBitmap_getPathPosition(CLR_GetGenOverlayBitmap_getExtension(m_ppOverlayBitmap));

		public unsafe OverlayColorModes ColorMode
		{
			get
			{
				return (OverlayColorModes)CLR_GetExtOverlayBitmap_getColorMode(CLR_GetGenOverlayBitmap_getExtension(m_ppOverlayBitmap));
			}
			set
			{
				CLR_SetExtOverlayBitmap_setColorMode(CLR_GetGenOverlayBitmap_getExtension(m_ppOverlayBitmap), (DShowLib.OverlayBitmap.tOVBColorMode)value);
			}
		}

		internal unsafe OverlayBitmap(DShowLib__OverlayBitmap* pOverlay)
		{
			DShowLib__OverlayBitmap* ptr = (DShowLib__OverlayBitmap*)EX_New(4u);
			bool flag = false;
			try
			{
				DShowLib__OverlayBitmap* ptr2;
				if (ptr != null)
				{
					ptr2 = CLR_createGenOverlayBitmap(ptr, pOverlay);
					flag = true;
				}
				else
				{
					ptr2 = null;
					flag = true;
				}
				m_ppOverlayBitmap = ptr2;
			}
			finally
			{
				if (!flag)
				{
					EX_Delete(ptr);
				}
			}
		}

		private unsafe void callDispose()
		{
			DShowLib__OverlayBitmap* ppOverlayBitmap = m_ppOverlayBitmap;
			if (ppOverlayBitmap != null)
			{
				CLR_DeleteOverlayBitmap(ppOverlayBitmap);
				EX_Delete(ppOverlayBitmap);
			}
			m_ppOverlayBitmap = null;
		}

		private unsafe void callUnsafeDispose()
		{
			DShowLib__OverlayBitmap* ppOverlayBitmap = m_ppOverlayBitmap;
			if (ppOverlayBitmap != null)
			{
				CLR_DeleteOverlayBitmap(ppOverlayBitmap);
				EX_Delete(ppOverlayBitmap);
			}
			m_ppOverlayBitmap = null;
		}

		public unsafe void DrawLine(Color clr, int x0, int y0, int x1, int y1)
		{
			int num;
			Color color = clr;
			num = ((color.B << 8) | color.G) << 8 | color.R;
			CLR_GetExtOverlayBitmap_DrawLine(CLR_GetGenOverlayBitmap_getExtension(m_ppOverlayBitmap), (uint)num, x0, y0, x1, y1);
		}

		public unsafe void Fill(Color clr)
		{
			int num;
			Color color = clr;
			num = ((color.B << 8) | color.G) << 8 | color.R;
			CLR_GetExtOverlayBitmap_Fill(CLR_GetGenOverlayBitmap_getExtension(m_ppOverlayBitmap), (uint)num);
		}

		public unsafe Graphics GetGraphics()
		{
			CLR_GetExtOverlayBitmap_LockUpdate(CLR_GetGenOverlayBitmap_getExtension(m_ppOverlayBitmap));
			HDC__* hdc = CLR_GetExtOverlayBitmap_getHDC(CLR_GetGenOverlayBitmap_getExtension(m_ppOverlayBitmap));
			if (hdc != null)
			{
				return Graphics.FromHdc((IntPtr)hdc);
			}
			return null;
		}

		public unsafe void ReleaseGraphics(Graphics gr)
		{
			CLR_GetExtOverlayBitmap_UnlockUpdate(CLR_GetGenOverlayBitmap_getExtension(m_ppOverlayBitmap));
			if (gr != null)
			{
				gr.Dispose();
			}
		}

		private Color convert(int clr)
		{
			return Color.FromArgb(clr & 0xFF, (clr >> 8) & 0xFF, (clr >> 16) & 0xFF);
		}

		private int convert(Color clr)
		{
			int num;
			num = ((clr.B << 8) | clr.G) << 8 | clr.R;
			return num;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				callDispose();
				return;
			}
			callUnsafeDispose();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
