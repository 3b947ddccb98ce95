namespace ChListFormat
{

    /// <summary>
    /// The engine's packed device ID: sub ID at 0, type at 4, DLL ID at 5 (see CDeviceID).
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 13)]
    internal struct TDeviceID
    {
        int kx;
    }


    /// <summary>
    /// The engine's channel ID; its last field, the multicast group, is at 29 (see CChannelID).
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 33)]
    internal struct TChannelIdEx2
    {
        int kx;
    }


    /// <summary>
    /// The engine's channel record. Only its first field, the channel ID, is known here.
    /// </summary>
    internal struct TChannelInfoStruct
    {
        internal TChannelIdEx2 m_ID;
    }
}
