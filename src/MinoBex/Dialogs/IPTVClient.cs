/*
 * Declares the settings and counters held for the IPTV client dialog, plus two fixed-size
 * structures used for unmanaged interop. IPTVClient only adds public fields on top of Base, and
 * none of them is read or checked here. The RTP mode enum chooses between automatic, enabled and
 * disabled.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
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

namespace MinoBex.Dialogs 
{

public enum EIptvRtpMode
{
    /// <summary>
    /// Auto is 0, so an m_RtpMode field that was never set reads as Auto.
    /// </summary>
    Auto = 0, Enabled = 1, Disabled = 2
}

/// <summary>
/// Size = 652 makes the marshaled size 652 bytes even though only one 4-byte field is declared. The
/// remaining bytes are never named in managed code.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 652)]
internal struct SIPTVClient
{
	int kx;
}

/// <summary>
/// In the same way, the single 8-byte field is padded out to a 32-byte marshaled size.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct SIPTVStatistic
{
	long la;
}

public class IPTVClient : Base
{
    public EOperation m_Operation;
    public System.Collections.Generic.List<System.Net.IPAddress> m_NetworkInterfaces;
    public int m_Current;
    public bool m_bSDTParse2;
    public bool m_bEITParse;
    public bool m_bUseProxy;
    public string m_ProxyHost;
    public int m_ProxyPort;
    public EIptvRtpMode m_RtpMode;
    public long m_TrafficCount;
    public int m_ErrorCount;
    public bool m_bRtpEnabled;
}
}
