/*
 * Describes one device by its CDeviceID, with public fields for its name, file name, author,
 * versions, capabilities and state, and adds static entry points that take an ID instead of an
 * instance. CheckAttributes and the one-argument GetSignalState overloads each forward to another
 * static method and fill in the argument the caller left out: the instance's own m_ID, an empty
 * ID, or a null graph. EDeviceCaps is a bit mask, while EDeviceState is a single value.
 */
using System;
using System.Runtime.InteropServices;
using MinoBex;

using HWND = System.IntPtr;
using HRESULT = System.UInt32;
using size_t = System.UIntPtr;
using int_t = System.Int32;
using int8_t = System.SByte;
using int16_t = System.Int16;
using int32_t = System.Int32;
using int64_t = System.Int64;
using uint8_t = System.Byte;
using uint16_t = System.UInt16;
using uint32_t = System.UInt32;
using uint64_t = System.UInt64;
using UINT = System.UInt32;
using UINT_PTR = System.UIntPtr;
using ULONG = System.UInt32;
using ULONG_PTR = System.UIntPtr;
using VARIANT_BOOL = System.Int16;
using WCHAR = System.Char;
using WPARAM = System.UIntPtr;
using LPARAM = System.IntPtr;
using BOOL = System.Int32;
using BYTE = System.Byte;
using DWORD = System.UInt32;
using LONGLONG = System.Int64;
using LRESULT = System.IntPtr;
using PVOID = System.IntPtr;
using WORD = System.UInt16;
using PLARGE_INTEGER = System.Int64;

#pragma warning disable CA1401 // P/Invokes should not be visible
#pragma warning disable CA2101 // P/Invoke string arguments should be marshaled properly

namespace MinoBex 
{
using static MinoBex.BaseTypes;


public partial class CDeviceInfo
{
	public string m_Name2;
	public string m_FileName;
	public string m_Author;
	public int m_Version;
	public int m_ApiVersion;
	public EDeviceCaps m_Caps;
	public EDeviceState m_State;
	public CDeviceID m_ID;

	/// <summary>
	/// Only the ID is set. Every other field keeps its default: strings are null, numbers are zero,
	/// and m_Caps and m_State are None.
	/// </summary>
	public CDeviceInfo(CDeviceID devID)
	{		
		m_ID = devID;
	}

	/// <summary>
	/// DeviceType and DialogID are not powers of two, unlike the other members, so they cannot be
	/// combined in one mask with them.
	/// </summary>
	public enum EAttributes
	{
		DeviceType = 100000,
		DialogID = 100001,
		IsPLSSupport = 1024,
		IsMISControlSupport = 512,
		IsRFScanSupport = 256,
		IsBlindScanSupport = 128,
		IsStarted = 64,
		IsNetwork = 32,
		IsHaveFilters = 8,
		IsNoTuner = 4,
		IsCanGetChannel = 2,
		IsHardmode = 1,
	}

	/// <summary>
	/// When this method is called across an interop boundary, the bool result is marshaled as a
	/// single byte.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)] 
	public bool CheckAttributes(EAttributes attr)
	{
		return StaticCheckAttributes(m_ID, attr);
	}

	public static CDeviceInfo GetCurrentDevice2()
	{
		// The device ID is built from 0L, and no other field is filled in.
		return new CDeviceInfo(0L);
	}

	//===============Get Signal info for currently device =================
	public static CSignalInfo GetSignalState(CGraph graph)
	{
		return GetSignalState(CDeviceID.Empty(), graph);
	}

	public static CSignalInfo GetSignalState(CDeviceID devid)
	{
		return GetSignalState(devid, null);
	}

	public class CUsalsSettings
	{
		public bool m_bEnabled;
		public double m_Latitude;
		public double m_Longitude;
		public TimeSpan m_PositionerDelayPerDegree;
		public CUsalsSettings() { }
	}

}

/// <summary>
/// Each member is its own bit, so several can be combined with |. For example, NoTuner | Network is
/// 33554432 + 524288 = 34078720.
/// </summary>
[Flags]
public enum EDeviceCaps
{
	NoTuner = 1 << 25,
	c22Khz = 1 << 23,
	FullTs = 1 << 21,
	MultiDevice = 1 << 20,
	Network = 1 << 19,
	PLS = 1 << 15,
	MISControl = 1 << 14,
	RFScan = 1 << 13,
	BlindScan = 1 << 12,
	CI = 1 << 11,
	LnbPowerControl = 1 << 9,
	OptionsDlg = 1 << 8,
	RemoteControl = 1 << 4,
	DiseqCommands = 1 << 2,
	MAC = 1 << 26, None = 0
}

public enum EDeviceState
{
	Started = 3,
	EnabledButError = 2,
	ImpossibleForStart = 1,
	None = 0
}
}
