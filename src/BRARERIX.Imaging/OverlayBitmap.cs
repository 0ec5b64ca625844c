using System;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using DShowLib;

namespace BRARERIX.Imaging;
public partial class OverlayBitmap : IDisposable
{
	/// <summary>
	/// Heap block of 8 bytes that holds a copied smart pointer. This object owns it, and it is null
	/// after cleanup or when the allocation returned null.
	/// </summary>
	private unsafe OverlayBitmapSmartPtr* m_ppOverlayBitmap;

	internal unsafe OverlayBitmap(OverlayBitmapSmartPtr* pOverlay)
	{
		// The block is sized for one smart pointer. The caller's pointer is copied into it rather
		// than shared.
		OverlayBitmapSmartPtr* mem = (OverlayBitmapSmartPtr*)Module1.@new(8u);
		bool constructed = false;
		OverlayBitmapSmartPtr* ppOverlayBitmap;
		try
		{
			if (mem != null)
			{
				ppOverlayBitmap = Module1.OverlayBitmapSmartPtr_copy(mem, pOverlay);
				constructed = true;
			}
			else
			{
				ppOverlayBitmap = null;
				constructed = true;
			}
		}
		finally
		{
			// This is false only when the copy threw, so the raw block is freed before the
			// exception leaves the constructor.
			if (!constructed)
			{
				Module1.delete(mem, 8u);
			}
		}
		m_ppOverlayBitmap = ppOverlayBitmap;
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Both branches end in cleanupNative, so the native release happens whichever argument is
		// passed.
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
		OverlayBitmapSmartPtr* ppOverlayBitmap = m_ppOverlayBitmap;
		if (ppOverlayBitmap != null)
		{
			try
			{
				// The smart pointer is destroyed before its block is deleted. The finally still
				// frees the block if destroy throws.
				Module1.OverlayBitmapSmartPtr_destroy(ppOverlayBitmap);
			}
			finally
			{
				Module1.delete(ppOverlayBitmap, 8u);
			}
		}
		// Nulling the field turns a second Dispose into a no-op instead of a double free.
		m_ppOverlayBitmap = null;
	}

	/// <summary>
	/// Draws a single pixel line.
	/// </summary>
	/// <param name="clr">Color value of the line.</param>
	/// <param name="x0">X-Coordinate of the first point.</param>
	/// <param name="y0">Y-Coordinate of the first point.</param>
	/// <param name="x1">X-Coordinate of the second point.</param>
	/// <param name="y1">Y-Coordinate of the second point.</param>
	/// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/OverlayBitmap/DrawLine/*'/>
	/// <remarks>WARNING: There has to be carefully considered  when GetGraphics and DrawLine will be used alternatively.</remarks>
	public unsafe void DrawLine(Color clr, int x0, int y0, int x1, int y1)
	{
		// Colors cross to native packed as 0x00BBGGRR; see convert(Color).
		Module1.OverlayBitmap_drawLine(Module1.OverlayBitmapSmartPtr_get(m_ppOverlayBitmap), (uint)convert(clr), x0, y0, x1, y1);
	}

	/// <summary>
	/// The color in the bitmap that will not be drawn in the image overlay.
	/// </summary>
	/// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/OverlayBitmap/DropOutColor/*'/>
	public unsafe Color DropOutColor
	{
		get
		{
			int color = (int)Module1.OverlayBitmap_getDropOutColor(Module1.OverlayBitmapSmartPtr_get(m_ppOverlayBitmap));
			// Unpacks 0x00BBGGRR. For 0x00336699 this gives R=0x99, G=0x66, B=0x33, and alpha is
			// always 255.
			return Color.FromArgb(color & 0xFF, (color >> 8) & 0xFF, (color >> 16) & 0xFF);
		}
		set
		{
			Module1.OverlayBitmap_setDropOutColor(Module1.OverlayBitmapSmartPtr_get(m_ppOverlayBitmap), (uint)convert(value));
		}
	}

	/// <summary>
	/// Enables/disables the overlay bitmap.
	/// </summary>
	/// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/OverlayBitmap/Enable/*'/>
	public unsafe bool Enable
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return Module1.OverlayBitmap_getEnable(Module1.OverlayBitmapSmartPtr_get(m_ppOverlayBitmap));
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			Module1.OverlayBitmap_setEnable(Module1.OverlayBitmapSmartPtr_get(m_ppOverlayBitmap), value);
		}
	}

	/// <summary>
	/// Fills the entire overlay bitmap with the specified color value.
	/// </summary>
	/// <param name="clr">Color value as R-8,G-8,B-8. For 24 bit color mode: B in bits 0-7, G in bits 8-15, R in bits 16-23.</param>
	/// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/OverlayBitmap/Fill/*'/>
	public unsafe void Fill(Color clr)
	{
		Module1.OverlayBitmap_fill(Module1.OverlayBitmapSmartPtr_get(m_ppOverlayBitmap), (uint)convert(clr));
	}

	/// <summary>
	/// Measn that the origin of the overlay is located in the lower left instead of the upper left.
	/// </summary>
	/// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/OverlayBitmap/FlipVertical/*'/>
	public unsafe bool FlipVertical
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return Module1.OverlayBitmap_getFlipVertical(Module1.OverlayBitmapSmartPtr_get(m_ppOverlayBitmap));
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			Module1.OverlayBitmap_setFlipVertical(Module1.OverlayBitmapSmartPtr_get(m_ppOverlayBitmap), value);
		}
	}

	/// <summary>
	/// The background color value used when fonts are drawn.
	/// </summary>
	/// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/OverlayBitmap/FontBackColor/*'/>
	public unsafe Color FontBackColor
	{
		get
		{
			int color = (int)Module1.OverlayBitmap_getFontBackColor(Module1.OverlayBitmapSmartPtr_get(m_ppOverlayBitmap));
			return Color.FromArgb(color & 0xFF, (color >> 8) & 0xFF, (color >> 16) & 0xFF);
		}
		set
		{
			Module1.OverlayBitmap_setFontBackColor(Module1.OverlayBitmapSmartPtr_get(m_ppOverlayBitmap), (uint)convert(value));
		}
	}

	/// <summary>
	/// Enables/disables the font transparent attribute. True means that the background of the Graphics object will be drawn transparent,
	/// false opaque.
	/// </summary>
	/// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/OverlayBitmap/FontTransparent/*'/>
	public unsafe bool FontTransparent
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return Module1.OverlayBitmap_getFontTransparent(Module1.OverlayBitmapSmartPtr_get(m_ppOverlayBitmap));
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			Module1.OverlayBitmap_setFontTransparent(Module1.OverlayBitmapSmartPtr_get(m_ppOverlayBitmap), value);
		}
	}

	/// <summary>
	/// Attaches a device context and returns a graphics object that can be used for GDI/GDI+ operations.
	/// </summary>
	/// <returns>Graphics object or null.</returns>
	/// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/OverlayBitmap/GetGraphics/*'/>
	/// <remarks>WARNING: There has to be carefully considered  when GetGraphics and DrawLine will be used alternatively.</remarks>
	public unsafe Graphics GetGraphics()
	{
		// The lock is taken even when no DC comes back and null is returned. Pair every call with
		// ReleaseGraphics, which accepts null.
		Module1.OverlayBitmap_lock(Module1.OverlayBitmapSmartPtr_get(m_ppOverlayBitmap));
		HDC__* hdc = Module1.OverlayBitmap_getDC(Module1.OverlayBitmapSmartPtr_get(m_ppOverlayBitmap));
		if (hdc != null)
		{
			return Graphics.FromHdc((IntPtr)hdc);
		}
		return null;
	}

	/// <summary>
	/// Detaches an attached device context.
	/// </summary>
	/// <param name="gr">The Graphics object returned by GetGraphics.</param>
	/// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/OverlayBitmap/ReleaseGraphics/*'/>
	/// <remarks>WARNING: There has to be carefully considered  when GetGraphics and DrawLine will be used alternatively.</remarks>
	public unsafe void ReleaseGraphics(Graphics gr)
	{
		// Unlocks whether or not gr is null, so it also balances a GetGraphics call that returned
		// null.
		Module1.OverlayBitmap_unlock(Module1.OverlayBitmapSmartPtr_get(m_ppOverlayBitmap));
		if (gr != null)
		{
			gr.Dispose();
		}
	}

	/// <summary>
	/// Returns the path position of this overlay bitmap - Foreground or Background.
	/// </summary>
	/// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/OverlayBitmap/PathPosition/*'/>
	public unsafe PathPositions PathPosition => (PathPositions)Module1.OverlayBitmap_getPathPosition(Module1.OverlayBitmapSmartPtr_get(m_ppOverlayBitmap));

	/// <summary>
	/// Sets/returns the current overlay color mode. Currently GDI methods do not support 24 bit overlay bitmaps.
	/// </summary>
	/// <include file='Imaging_vsdoc.xml' path='BRARERIX/Imaging/OverlayBitmap/ColorMode/*'/>
	/// <remarks>Changing the overlay color mode while the device is in live mode may lead to undefined behavior.</remarks>
	/// <exception cref="ICException">If the device is in live mode. Changing the overlay color mode while the device is in live mode may lead to undefined behavior.</exception>
	public unsafe OverlayColorModes ColorMode
	{
		get
		{
			return (OverlayColorModes)Module1.OverlayBitmap_getColorMode(Module1.OverlayBitmapSmartPtr_get(m_ppOverlayBitmap));
		}
		set
		{
			// A false return is reported as the live-mode error. The cast requires
			// OverlayColorModes numbers to match the native color mode enum.
			if (!Module1.OverlayBitmap_setColorMode(Module1.OverlayBitmapSmartPtr_get(m_ppOverlayBitmap), (DShowLib.OverlayBitmap.tOVBColorMode)value))
			{
				throw ICException.create(ICException.ErrorCodes.OptionNotAvailableInLiveMode);
			}
		}
	}

	/// <summary>
	/// Same unpacking as the color getters; alpha is dropped.
	/// </summary>
	private Color convert(int clr)
	{
		return Color.FromArgb(clr & 0xFF, (clr >> 8) & 0xFF, (clr >> 16) & 0xFF);
	}

	private int convert(Color clr)
	{
		// Packs R into bits 0-7, G into 8-15 and B into 16-23, dropping alpha. R=0x12, G=0x34,
		// B=0x56 gives 0x00563412.
		return (((clr.B << 8) | clr.G) << 8) | clr.R;
	}
}
