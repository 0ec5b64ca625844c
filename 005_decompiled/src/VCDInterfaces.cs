using System;

namespace BRARERIX.Imaging
{
	public enum AbsDimFunction : int
	{
		eAbsDimFunc_Linear = 1,
		eAbsDimFunc_Log = 2,
		eAbsDimFunc_Other = 3,
	}

	public enum BaseSinkTypes : int
	{
		BASESINKTYPE_FRAMEHANDLERSINK = 0,
		BASESINKTYPE_MEDIASTREAMSINK = 1,
	}

	public enum DeBayerModes : int
	{
		Bilinear = 1,
		Edgesensing = 2,
		Nearestcolor = 0,
	}

	public enum DeBayerStartPatterns : int
	{
		BG = 0,
		GB = 1,
		GR = 2,
		RG = 3,
	}

	internal delegate void DeviceListChangedDelegate();

	internal delegate void DeviceLostDelegate();

	public enum EventExecutionMode : int
	{
		MultiThreaded = 0,
		Invoke = 1,
		AsyncInvoke = 2,
	}

	public enum ExternalTransportModes : int
	{
		ET_MODE_NONE = 0,
		ET_MODE_PLAY = 4296,
		ET_MODE_STOP = 4297,
		ET_MODE_FREEZE = 4298,
		ET_MODE_REWIND = 4301,
		ET_MODE_FASTFORWARD = 4300,
		ET_MODE_RECORD = 4302,
		ET_MODE_RECORD_STROBE = 4303,
		ET_MODE_STEP_FWD = 4304,
		ET_MODE_STEP_REV = 4905,
	}

	public enum ICImagingControlColorformats : int
	{
		IncompatibleColorformat = 0,
		ICRGB32 = 1,
		ICRGB24 = 2,
		ICRGB565 = 3,
		ICRGB555 = 4,
		ICY8 = 5,
		ICUYVY = 6,
		ICY800 = 7,
		ICYGB1 = 8,
		ICYGB0 = 9,
		ICBY8 = 10,
		ICY16 = 11,
		ICRGB64 = 12,
	}

	unsafe public interface IFrame
	{
		byte* Ptr
		{
			get;
		}

		FrameType FrameType
		{
			get;
		}

		double SampleStartTime
		{
			get;
		}

		double SampleEndTime
		{
			get;
		}

		int ActualDataSize
		{
			get;
		}

		System.IntPtr GetIntPtr();

		void CopyFrom(IFrame Src);

		DShowLib.IFrame* _internal_get();
	}

	internal delegate void ImageAvailableDelegate(int index, int frmNumber);

	public enum OverlayColorModes : int
	{
		BestFit = 0,
		Color = 2,
		Grayscale = 1,
	}

	internal delegate void OverlayUpdateDelegate(int pos, double sampleStartTime, double sampleEndTime);

	[System.Flags]
	public enum PathPositions : int
	{
		Device = 1,
		Display = 4,
		Sink = 2,
		None = 0,
	}
}
