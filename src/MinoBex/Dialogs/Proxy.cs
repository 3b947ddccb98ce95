/*
 * Holds proxy settings as public fields on top of Base: an enable flag, host and port, and an
 * authentication flag with a login and password. Nothing here links the login fields to the
 * authentication flag or checks the port's range. Because there are no initializers, the strings
 * start as null, the port as 0 and both flags as false.
 */
using System;
using System.Windows.Forms;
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
public class Proxy : Base
{
    public bool m_bEnabled;
    public string m_Host;
    public int m_Port;
    public bool m_bAuthenticationEnabled;
    public string m_Login;
    public string m_Password;
}
}
