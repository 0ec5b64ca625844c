using System;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using DShowLib;

namespace BRARERIX.Imaging;
public class OverlayBitmap : IDisposable
{
	private unsafe aj* m_ppOverlayBitmap;

	internal unsafe OverlayBitmap(aj* pOverlay)
	{
		aj* ptr = (aj*)Module1.@new(8u);
		bool flag2 = false;
		aj* ptr2;
		try
		{
			if (ptr != null)
			{
				ptr2 = Module1.bhm(ptr, pOverlay);
				flag2 = true;
			}
			else
			{
				ptr2 = null;
				flag2 = true;
			}
		}
		finally
		{
			if (!flag2)
			{
				Module1.delete(ptr, 8u);
			}
		}
		m_ppOverlayBitmap = ptr2;
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			cleanupManaged();
			return;
		}
		cleanupNative();
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}

	private void cleanupManaged()
	{
		cleanupNative();
	}

	private unsafe void cleanupNative()
	{
		aj* ppOverlayBitmap = m_ppOverlayBitmap;
		if (ppOverlayBitmap != null)
		{
			try
			{
				Module1.bfh(ppOverlayBitmap);
			}
			finally
			{
				Module1.delete(ppOverlayBitmap, 8u);
			}
		}
		m_ppOverlayBitmap = null;
	}

	public unsafe void DrawLine(Color clr, int x0, int y0, int x1, int y1)
	{
		DShowLib.OverlayBitmap* value = Module1.bae(m_ppOverlayBitmap);
		uint color = (uint)convert(clr);
		Module1.bik(value, color, x0, y0, x1, y1);
	}

	public unsafe Color DropOutColor
	{
		get
		{
			int value = (int)Module1.bie(Module1.bae(m_ppOverlayBitmap));
			return Color.FromArgb(value & 0xFF, (value >> 8) & 0xFF, (value >> 16) & 0xFF);
		}
		set
		{
			DShowLib.OverlayBitmap* value2 = Module1.bae(m_ppOverlayBitmap);
			uint value3 = (uint)convert(value);
			Module1.bid(value2, value3);
		}
	}

	public unsafe bool Enable
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return Module1.bic(Module1.bae(m_ppOverlayBitmap));
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			Module1.bib(Module1.bae(m_ppOverlayBitmap), value);
		}
	}

	public unsafe void Fill(Color clr)
	{
		DShowLib.OverlayBitmap* value = Module1.bae(m_ppOverlayBitmap);
		uint color = (uint)convert(clr);
		Module1.bia(value, color);
	}

	public unsafe bool FlipVertical
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return Module1.bhz(Module1.bae(m_ppOverlayBitmap));
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			Module1.bhy(Module1.bae(m_ppOverlayBitmap), value);
		}
	}

	public unsafe Color FontBackColor
	{
		get
		{
			int value = (int)Module1.bhx(Module1.bae(m_ppOverlayBitmap));
			return Color.FromArgb(value & 0xFF, (value >> 8) & 0xFF, (value >> 16) & 0xFF);
		}
		set
		{
			DShowLib.OverlayBitmap* value2 = Module1.bae(m_ppOverlayBitmap);
			uint value3 = (uint)convert(value);
			Module1.bhw(value2, value3);
		}
	}

	public unsafe bool FontTransparent
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return Module1.bhv(Module1.bae(m_ppOverlayBitmap));
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			Module1.bhu(Module1.bae(m_ppOverlayBitmap), value);
		}
	}

	public unsafe Graphics GetGraphics()
	{
		Module1.bht(Module1.bae(m_ppOverlayBitmap));
		HDC__* value = Module1.bhs(Module1.bae(m_ppOverlayBitmap));
		if (value != null)
		{
			return Graphics.FromHdc((IntPtr)(void*)value);
		}
		return null;
	}

	public unsafe void ReleaseGraphics(Graphics gr)
	{
		Module1.bhr(Module1.bae(m_ppOverlayBitmap));
		if (gr != null)
		{
			gr.Dispose();
		}
	}

	public unsafe PathPositions PathPosition => (PathPositions)Module1.bfg(Module1.bae(m_ppOverlayBitmap));

	public unsafe OverlayColorModes ColorMode
	{
		get
		{
			return (OverlayColorModes)Module1.bhq(Module1.bae(m_ppOverlayBitmap));
		}
		set
		{
			if (!Module1.bhp(Module1.bae(m_ppOverlayBitmap), (DShowLib.OverlayBitmap.tOVBColorMode)value))
			{
				throw ICException.create(ICException.ErrorCodes.OptionNotAvailableInLiveMode);
			}
		}
	}

	private Color convert(int clr)
	{
		return Color.FromArgb(clr & 0xFF, (clr >> 8) & 0xFF, (clr >> 16) & 0xFF);
	}

	private int convert(Color clr)
	{
		return (((clr.B << 8) | clr.G) << 8) | clr.R;
	}
}
