/*
 * Holds the settings for tuning through one provider: LNB type and local oscillator values,
 * switch, LNB power, dish angle, two DiSEqC device slots, device ID, buffering sizes and a dynamic
 * URL flag. The constructor fixes the slot array at two entries, and GetDiseqPort depends on that
 * length when it picks the port of the first switching device.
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
public class CProviderParams
{
	public struct TDiseqDevice
	{
		public EDiseqTypes m_Type;
		public int m_PortOrPosition;
	}

	public ELnbTypes m_LnbType; 
	public int m_LOF1;
	public int m_LOF2;
	public int m_Switch;
	public bool m_Power;
	public int m_AngularPositionX10;
	public TDiseqDevice[] m_DiseqDevices;
	public CDeviceID m_DeviceID;
	public int m_RadioBufferingSize;
	public int m_TvBufferingSize;
	public bool m_bDynamicUrl;

	public CProviderParams()
	{	
		m_LnbType = ELnbTypes.KuUniversal;
		m_Switch = 0;
		m_LOF2 = 0;
		m_LOF1 = 0;
		m_Power = false;
		m_AngularPositionX10 = 0;
		// Exactly two slots are created. GetDiseqPort reads indexes 0 and 1 without checking the
		// array length, so any replacement array must also hold at least two entries.
		var T = new TDiseqDevice[2];
		m_DiseqDevices = T;
		for (int iD = 0; iD < 2; iD = iD +1)
		{
			T[iD].m_Type = EDiseqTypes.DT_NONE;
		}

		m_RadioBufferingSize = 0;
		m_TvBufferingSize = 0;
		m_bDynamicUrl = false;
	}

	public int GetDiseqPort()
	{
		var T = m_DiseqDevices;
		int iD;
		// The loop stops at the first slot whose type is DT_10, DT_11, DT_22KHZ or
		// DT_MutltiSwitch, and passes over positioner, tone burst and empty slots. For example, if
		// slot 0 is DT_Positioner and slot 1 is DT_11 with port 3, iD ends at 1 and 3 is returned.
		for (iD = 0; iD < 2 && T[iD].m_Type != EDiseqTypes.DT_10 && T[iD].m_Type != EDiseqTypes.DT_11 && T[iD].m_Type != EDiseqTypes.DT_22KHZ && T[iD].m_Type != EDiseqTypes.DT_MutltiSwitch; iD = iD + 1)
		{
		}
		// iD reaches 2 only when neither slot matched. The 0 returned then cannot be told apart
		// from a matching slot whose port is 0.
		if (iD == 2)
		{		
			return 0;
		}
		else
		{
			return T[iD].m_PortOrPosition;
		}
	}

}
}
