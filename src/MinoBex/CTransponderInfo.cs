/*
 * Describes one transponder or stream to tune: channel and group names, frequency, symbol rate,
 * polarisation, modulation, FEC, roll-off, pilot, S2 extension value, device ID and URL. The
 * constructor gives every field a defined starting value. Assign copies all twelve fields from
 * another instance, so any new field has to be added in both places or copies will be incomplete.
 */
using System;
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
public class CTransponderInfo
{
	public string m_ChName;
	public string m_GroupName;
	public int m_Frequency;
	public int m_SymbolRate;
	public bool m_IsVertPol;
	public EModulationValues m_Modulation;
	public CDeviceID m_DeviceID;
	public EFecValues m_FEC;
	public string m_Url;
	public ERollOffValues m_RollOff;
	public EPilotValues m_Pilot;
	public S2ExtParams m_S2Ext;

	public CTransponderInfo()
	{
		m_Frequency = 0;
		m_SymbolRate = 0;
		m_IsVertPol = false;
		// Modulation, roll-off and pilot start at their -1 "not set" values, so a caller can tell
		// them apart from the enum value 0.
		m_Modulation = EModulationValues.M_NotDefined;
		// Names start as empty strings while m_Url starts as null, so on a fresh instance a
		// missing URL shows up as null rather than as empty text.
		m_ChName = "";
		m_GroupName = "";
		m_DeviceID.m_DllID = 0UL;
		m_DeviceID.m_SubID = 0U;
		m_DeviceID.m_Type = (ETunerTypes)0;
		// FEC starts at FEC_AUTO, not at a not-set value as modulation, roll-off and pilot do.
		m_FEC = EFecValues.FEC_AUTO;
		m_Url = null;
		m_RollOff = ERollOffValues.NotSet;
		m_Pilot = EPilotValues.NotSet;
		m_S2Ext.Value = 0U;
	}

	public void Assign(CTransponderInfo c)
	{
		// If c is null, this line throws before any field of this instance has changed. Strings
		// are shared by reference, which is harmless because strings are immutable.
		m_ChName = c.m_ChName;
		m_GroupName = c.m_GroupName;
		m_Frequency = c.m_Frequency;
		m_SymbolRate = c.m_SymbolRate;
		m_IsVertPol = c.m_IsVertPol;
		m_Modulation = c.m_Modulation;
		m_DeviceID = c.m_DeviceID;
		m_FEC = c.m_FEC;
		m_Url = c.m_Url;
		m_RollOff = c.m_RollOff;
		m_Pilot = c.m_Pilot;
		m_S2Ext = c.m_S2Ext;
	}

}
}
