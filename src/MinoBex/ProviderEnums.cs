/*
 * Lists the kinds of LNB, DiSEqC device and channel sub-list used by the provider and tuning
 * settings.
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
	public enum ELnbTypes
	{
		StackedCBand = 3,
		CBand = 2,
		KuCircular = 1,
		/// <summary>
		/// KuUniversal is 0, which is the enum's default and also the LNB type that CProviderParams
		/// starts with.
		/// </summary>
		KuUniversal = 0,
	}

	public enum EDiseqTypes
	{
		/// <summary>
		/// DT_Positioner sits at 0x10, apart from the run 0 to 5. GetDiseqPort skips it, along with
		/// DT_TONE_BUST and DT_NONE.
		/// </summary>
		DT_Positioner = 0x10,
		DT_MutltiSwitch = 5,
		DT_11 = 4,
		DT_22KHZ = 3,
		DT_10 = 2,
		DT_TONE_BUST = 1,
		DT_NONE = 0,
	}

	/// <summary>
	/// The members are declared out of numeric order. The values run from 0 to 3, with All as the
	/// default 0.
	/// </summary>
	public enum ESubListType
	{
		All = 0,
		CurrentChannelList = 3,
		RadioAndTV = 1,
		Transponder = 2,
	}
}
