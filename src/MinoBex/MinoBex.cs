/*
 * Defines the value types for devices, channels, language streams and EPG events, and converts
 * them to and from the engine's packed native records by raw pointer offsets. CChannelID embeds
 * CDeviceID: in the engine record the 13-byte device ID sits at offset 16 and the multicast group
 * follows at 29. CChannelID can also be written to and parsed from a one-line text form. CChannel
 * wraps a CChannelID with tuning and stream details, and CChannelLngStream packs teletext page
 * numbers into fields that its other getters reread under other names. Native calls go through
 * Module1 for the language list, positioner settings and window styles.
 */
namespace MinoBex
{

    /// <summary>
    /// In the engine record these fields take 13 packed bytes: m_SubID at bytes 0 to 3, m_Type as a
    /// signed byte at 4, and m_DllID at 5 to 12.
    /// </summary>
    public struct CDeviceID {
        public uint m_SubID;
        public ETunerTypes m_Type;
        public ulong m_DllID;

        /// <summary>
        /// Orders by m_SubID, then m_Type, then m_DllID, and returns the first nonzero result. The
        /// sub ID difference is taken unsigned and reinterpreted as int, so 1 minus 2 gives
        /// 0xFFFFFFFF, which reads as -1. m_DllID uses CompareTo, which gives only the sign.
        /// </summary>
        public int Compare2(CDeviceID dev)
        {
            var a = (int)(m_SubID - dev.m_SubID);
            if (a != 0)
            {
                return a;
            }
            var a2 = (int)m_Type - (int)dev.m_Type;
            if (a2 != 0)
            {
                return a2;
            }
            return m_DllID.CompareTo(dev.m_DllID);
        }

        /// <summary>
        /// Hands the three USALS fields to the native positioner call and returns its result. s
        /// must not be null.
        /// </summary>
        public static bool Positioner_SetUsalsSettings(CUsalsSettings s) => Module1.Device_Diseq_SetUsalsSettings(s.m_bEnabled, s.m_Latitude, s.m_Longitude);

        public class CUsalsSettings
        {
            public bool m_bEnabled;
            public double m_Latitude;
            public double m_Longitude;
        }

        unsafe internal CDeviceID(ChListFormat.TDeviceID* sr) {
            m_DllID = (ulong)(*(long*)((System.IntPtr)sr + 5));
            m_SubID = (uint)(*(int*)sr);
            m_Type = (ETunerTypes)(*(sbyte*)((System.IntPtr)sr + 4));
        }

        unsafe internal void FromEngineFormat(ChListFormat.TDeviceID* sr) {
            m_DllID = (ulong)(*(long*)((System.IntPtr)sr + 5));
            m_SubID = (uint)(*(int*)sr);
            m_Type = (ETunerTypes)(*(sbyte*)((System.IntPtr)sr + 4));
        }

        /// <summary>
        /// Writes the fields at the same offsets that FromEngineFormat reads, so a round trip
        /// returns the same value. m_Type is narrowed to a signed byte.
        /// </summary>
        unsafe internal void ToEngineFormat(ChListFormat.TDeviceID* dest) {
            *(long*)((System.IntPtr)dest + 5) = (long)m_DllID;
            *(int*)dest = (int)m_SubID;
            *(sbyte*)((System.IntPtr)dest + 4) = (sbyte)m_Type;
        }
    }


    /// <summary>
    /// Holds a CDeviceID inside a class, so every holder of one instance sees the same m_ID. The
    /// constructor copies the struct in.
    /// </summary>
    public class CDeviceIDref
    {
        public CDeviceID m_ID;

        public CDeviceIDref(CDeviceID id)
        {
            m_ID = id;
        }
    }


    public struct CIP
    {
        internal uint m_Value;

        public CIP(uint ip)
        {
            m_Value = ip;
        }

        public uint UIntValue
        {
            get => m_Value;
            set => m_Value = value;
        }

        /// <summary>
        /// Writes the value as four bytes in the machine's byte order, which is the order FromBytes
        /// reads back.
        /// </summary>
        unsafe internal void ToBytes(byte* b)
        {
            *(int*)b = (int)m_Value;
        }

        unsafe internal void FromBytes(byte* b)
        {
            m_Value = (uint)(*(int*)b);
        }
    }


    public partial struct CChannelID
    {
        /// <summary>
        /// In the engine record this sits at offset 16, after the six 16-bit fields and the 32-bit
        /// frequency.
        /// </summary>
        public CDeviceID m_DevID;
        public ushort m_TID;
        public ushort m_SID;
        public ushort m_SatPosition;
        public ushort m_LNB;
        public ushort m_NID;
        public ushort m_PCR;
        /// <summary>
        /// CompareID treats zero as unknown and then ignores the frequency.
        /// </summary>
        public int m_Frequency;
        public CIP m_MulticastGroup;

        /// <summary>
        /// Compares the device ID, then TID, SID, satellite position, LNB and NID, and returns the
        /// first nonzero difference. The frequency, the multicast group and m_PCR are left out.
        /// </summary>
        public int CompareIDWithoutFreq(System.ValueType id)
        {
            var other = (CChannelID)id;
            var a = m_DevID.Compare2(other.m_DevID);
            if (a == 0) a = m_TID - other.m_TID;
            if (a == 0) a = m_SID - other.m_SID;
            if (a == 0) a = m_SatPosition - other.m_SatPosition;
            if (a == 0) a = m_LNB - other.m_LNB;
            if (a == 0) a = m_NID - other.m_NID;
            return a;
        }

        /// <summary>
        /// Compares the identity fields first, and only when they tie does it look at the frequency
        /// and, for IPTV, the multicast group.
        /// </summary>
        public int CompareID(System.ValueType id)
        {
            var other = (CChannelID)id;
            var a = CompareIDWithoutFreq(id);
            if (a != 0)
            {
                return a;
            }
            // Frequencies count as different only when both are nonzero and more than 1000 apart.
            // For example, 11727000 against 11727800 gives 0, against 11729000 gives -2000, and 0
            // against any value gives 0.
            var a2 = (m_Frequency != 0) && (other.m_Frequency != 0) && (System.Math.Abs(m_Frequency - other.m_Frequency) > 1000) ? (m_Frequency - other.m_Frequency) : 0;
            // When this channel's device type is IPTV, differing multicast groups decide the
            // order; the subtraction runs in long before it is narrowed to int. For any other
            // device type the group is ignored.
            return a2 != 0 ? a2 : ((m_DevID.m_Type != ETunerTypes.IPTV) || (m_MulticastGroup.m_Value == other.m_MulticastGroup.m_Value) ? 0 : (int)(m_MulticastGroup.m_Value - (long)other.m_MulticastGroup.m_Value));
        }

        /// <summary>
        /// Writes the text form that PutFromString reads: six ID values, then " dev ", then tuner
        /// type, sub ID, the low and high 32 bits of m_DllID, and the multicast group. An example
        /// is {1,2,192,0,1,11727000 dev 2,0,5,0,0}. m_PCR is not written.
        /// </summary>
        public string GetAsString()
        {
            return string.Format("{{{0},{1},{2},{3},{4},{5} dev {6},{7},{8},{9},{10}}}", m_TID, m_SID, m_SatPosition, m_LNB, m_NID, m_Frequency, (uint)m_DevID.m_Type, m_DevID.m_SubID, (uint)m_DevID.m_DllID, (uint)(m_DevID.m_DllID >> 32), m_MulticastGroup.m_Value);
        }

        /// <summary>
        /// Parses the form GetAsString writes and returns false on any missing marker or bad
        /// number. The six ID values are parsed straight into this value, so a failure after them
        /// leaves those fields changed. The device and multicast fields are set only at the end,
        /// and m_PCR is never touched.
        /// </summary>
        public bool PutFromString(string line)
        {
            var open = line.IndexOf('{');
            var close = line.IndexOf('}');
            var dev = line.IndexOf(" dev ");
            // The first '{' and the first '}' in the line are used, and " dev " must lie between
            // them.
            if ((open >= 0) && (dev >= open) && (close >= dev))
            {
                // The text from after '{' up to " dev " must split into exactly six values.
                var ids = line.Substring(open + 1, dev - open - 1).Split(new char[] {
        ','
      });
                if (ids.Length != 6)
                {
                    return false;
                }
                if (!(ushort.TryParse(ids[0], out m_TID)))
                {
                    return false;
                }
                if (!(ushort.TryParse(ids[1], out m_SID)))
                {
                    return false;
                }
                if (!(ushort.TryParse(ids[2], out m_SatPosition)))
                {
                    return false;
                }
                if (!(ushort.TryParse(ids[3], out m_LNB)))
                {
                    return false;
                }
                if (!(ushort.TryParse(ids[4], out m_NID)))
                {
                    return false;
                }
                if (!(int.TryParse(ids[5], out m_Frequency)))
                {
                    return false;
                }
                // dev + 5 skips the five characters of " dev ".
                var devIDs = line.Substring(dev + 5, close - dev - 5).Split(new char[] {
            ','
        });
                uint multicast = 0u;
                // At least four device values are needed. A fifth value, the multicast group, is
                // optional and becomes 0 when it is absent or not a number.
                if (devIDs.Length < 4)
                {
                    return false;
                }
                if (!(uint.TryParse(devIDs[0], out uint type)))
                {
                    return false;
                }
                if (!(uint.TryParse(devIDs[1], out uint subID)))
                {
                    return false;
                }
                if (!(uint.TryParse(devIDs[2], out uint dllLow)))
                {
                    return false;
                }
                if (!(uint.TryParse(devIDs[3], out uint dllHigh)))
                {
                    return false;
                }
                if (devIDs.Length >= 5)
                {
                    if (!(uint.TryParse(devIDs[4], out multicast)))
                    {
                        multicast = 0u;
                    }
                }
                m_DevID.m_Type = (ETunerTypes)type;
                m_DevID.m_SubID = subID;
                // Rebuilds the 64-bit value from its halves; for example, high 1 and low 5 give
                // 4294967301.
                m_DevID.m_DllID = (dllHigh * 4294967296ul) + dllLow;
                m_MulticastGroup.m_Value = multicast;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes the engine record: TID, SID, satellite position, LNB, NID and m_PCR as 16-bit
        /// values at offsets 0 to 10, the frequency at 12, the packed device ID at 16 to 28, and
        /// the multicast group at 29.
        /// </summary>
        unsafe internal void ToEngineFormat(ChListFormat.TChannelIdEx2* dest)
        {
            ref var b = ref m_DevID;
            *(long*)((System.IntPtr)dest + 16 + 5) = (long)b.m_DllID;
            *(int*)((System.IntPtr)dest + 16) = (int)b.m_SubID;
            *(sbyte*)((System.IntPtr)dest + 16 + 4) = (sbyte)b.m_Type;
            *(ushort*)dest = m_TID;
            *(ushort*)((System.IntPtr)dest + 2) = m_SID;
            *(ushort*)((System.IntPtr)dest + 4) = m_SatPosition;
            *(ushort*)((System.IntPtr)dest + 6) = m_LNB;
            *(ushort*)((System.IntPtr)dest + 8) = m_NID;
            *(ushort*)((System.IntPtr)dest + 10) = m_PCR;
            *(int*)((System.IntPtr)dest + 12) = m_Frequency;
            *(int*)((System.IntPtr)dest + 29) = (int)m_MulticastGroup.m_Value;
        }

        /// <summary>
        /// Reads the same offsets that ToEngineFormat writes, so every field round-trips.
        /// </summary>
        unsafe internal void FromEngineFormat(ChListFormat.TChannelIdEx2* sr)
        {
            ref var b = ref m_DevID;
            b.m_DllID = (ulong)(*(long*)((System.IntPtr)sr + 16 + 5));
            b.m_SubID = (uint)(*(int*)((System.IntPtr)sr + 16));
            b.m_Type = (ETunerTypes)(*(sbyte*)((System.IntPtr)sr + 16 + 4));
            m_TID = *(ushort*)sr;
            m_SID = *(ushort*)((System.IntPtr)sr + 2);
            m_SatPosition = *(ushort*)((System.IntPtr)sr + 4);
            m_LNB = *(ushort*)((System.IntPtr)sr + 6);
            m_NID = *(ushort*)((System.IntPtr)sr + 8);
            m_PCR = *(ushort*)((System.IntPtr)sr + 10);
            m_Frequency = *(int*)((System.IntPtr)sr + 12);
            m_MulticastGroup.m_Value = (uint)(*(int*)((System.IntPtr)sr + 29));
        }

        /// <summary>
        /// this() zero-initialises the value so that FromEngineFormat can be called on it.
        /// </summary>
        unsafe internal CChannelID(ChListFormat.TChannelIdEx2* sr) : this()
        {
            FromEngineFormat(sr);
        }
    }


    public struct CLanguageID
    {
        private uint m_ID;

        public CLanguageID(uint id)
        {
            m_ID = id;
        }

        /// <summary>
        /// Reads four bytes and keeps only the low 24 bits, so on a little-endian machine the
        /// fourth byte is dropped.
        /// </summary>
        unsafe internal void FromPChar(sbyte* b)
        {
            m_ID = 16777215 & (uint)(*(int*)b);
        }

        /// <summary>
        /// Writes all four bytes. A value taken through FromPChar comes back with a zero fourth
        /// byte.
        /// </summary>
        unsafe internal void GetAsPChar(sbyte* dest)
        {
            *(int*)dest = (int)m_ID;
        }

        public uint UIntValue
        {
            get => m_ID;
            set => m_ID = value;
        }

        /// <summary>
        /// Tests equality only, not order.
        /// </summary>
        public bool Compare(CLanguageID v) => m_ID == v.m_ID;

        /// <summary>
        /// Copies the engine's language list into strings. The 244800-byte buffer holds exactly 600
        /// entries of 408 bytes, which matches the capacity of 600 passed in. The leading
        /// null-terminated UTF-16 text of each entry becomes one string. A count of zero or less
        /// gives an empty list, and the buffer is freed either way.
        /// </summary>
        unsafe public static System.Collections.Specialized.StringCollection GetList()
        {
            uint left;
            TStringItem* item;
            System.Collections.Specialized.StringCollection list = new System.Collections.Specialized.StringCollection();
            var items = (TStringItem*)Module1.@new(244800u);
            var count = Module1.Text_ISO639_GetList(items, 600);
            if (0 < count)
            {
                item = items;
                left = (uint)count;
                do
                {
                    list.Add(new string((char*)item));
                    item++;
                    left--;
                } while (left > 0);
            }
            Module1.delete(items);
            return list;
        }
    }


    /// <summary>
    /// One 408-byte entry of the engine's language list; it starts with a null-terminated UTF-16
    /// string.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 408)]
    internal struct TStringItem
    {
        int kx;
    }


    /// <summary>
    /// For teletext, the two short fields hold the page and the magazine. The getters at the end
    /// reread the same storage under other names.
    /// </summary>
    public struct CChannelLngStream
    {
        public EStreamTypes m_StreamType;
        public sbyte m_SubType;
        public CLanguageID m_LanguageID;
        public short m_composition_page_id_PageNumber;
        public short m_ancillary_page_id_MagazineNumber;
        public short m_Pid;

        public bool IsAudioStream()
        {
            return ((m_StreamType == EStreamTypes.EST_AUDIO) || (m_StreamType == EStreamTypes.EST_AC3_AUDIO));
        }

        public bool IsSubtitleStream()
        {
            if (m_StreamType == EStreamTypes.EST_SUBTITLE)
            {
                return true;
            }
            if (m_StreamType == EStreamTypes.EST_TELETEXT_PAGE)
            {
                // Teletext entries count as subtitles only for sub types 2 and 5.
                var b = m_SubType;
                return (b == 2) || (b == 5);
            }
            return false;
        }

        /// <summary>
        /// Builds a three-digit number in which magazine 0 counts as 8, the page's high nibble
        /// gives the tens and its low nibble the units. Magazine 1 with page 0x88 gives (8 + 10) *
        /// 10 + 8 = 188, and magazine 0 with the same page gives 888.
        /// </summary>
        public int GetChannelNumber()
        {
            var magazine = m_ancillary_page_id_MagazineNumber == 0 ? 8 : m_ancillary_page_id_MagazineNumber;
            var page = m_composition_page_id_PageNumber;
            return (((page >> 4) + (magazine * 10)) * 10) + (page & 15);
        }

        /// <summary>
        /// Reverses GetChannelNumber: the hundreds digit becomes the magazine and the last two
        /// digits become the page's nibbles. For 888 the magazine is 8, stored as 0, and the page
        /// is 8 * 16 - 880 + 888 = 136, which is 0x88.
        /// </summary>
        public void SetByNumber(int number)
        {
            var magazine = number / 100;
            m_composition_page_id_PageNumber = (short)((((number - (magazine * 100)) / 10 * 16) - (number / 10 * 10)) + number);
            m_ancillary_page_id_MagazineNumber = (short)(magazine != 8 ? magazine : 0);
        }

        /// <summary>
        /// These four getters return the magazine, page, PID and language fields unchanged. Shorts
        /// are reinterpreted as ushort, so -1 reads as 65535.
        /// </summary>
        public ushort GetCaType() => (ushort)m_ancillary_page_id_MagazineNumber;

        public ushort GetEMM() => (ushort)m_composition_page_id_PageNumber;

        public ushort GetECM() => (ushort)m_Pid;

        public uint GetProviderID() => m_LanguageID.UIntValue;
    }


    public partial class CChannel
    {
        public CChannelID m_ID;
        public string m_Caption;
        public string m_ServiceLabel;
        public string m_ProviderLabel;
        public string m_NetworkName;
        public ushort m_VideoPID;
        public ushort m_TeletextPID;
        public ushort m_PCR_PID;
        public ushort m_PMT_PID;
        public ushort m_ECM_PID;
        public CChannelLngStream[] m_LngStreams;
        public sbyte m_CurrentAudio;
        public sbyte m_CurrentSubtitle;
        public byte m_ChannelMask;
        public int m_SymbolRate;
        public EModulationValues m_Modulation;
        public bool m_IsVertPol;
        public bool m_bIsDVB_S2;
        public EFecValues m_FEC;
        public sbyte m_Quality;
        public sbyte m_Level;
        /// <summary>
        /// Bit 0 is the scrambled flag, which IsScrambled and SetScrambled use. The other bits are
        /// kept as they are.
        /// </summary>
        public sbyte m_ServiceStatus;
        public int m_ChannelNumber;
        public bool m_IsCanUpdate;
        public uint m_Ratio;
        public bool m_AdultChannel;
        public bool m_bIsAvcVideo;
        public int m_Port;
        public EPilotValues m_Pilot;
        public ERollOffValues m_RollOff;
        public int m_Tag;

        /// <summary>
        /// Builds a channel through FromEngineFormat, which takes only the channel ID from the
        /// record.
        /// </summary>
        unsafe internal CChannel(ChListFormat.TChannelInfoStruct* st) {
            FromEngineFormat(st);
        }

        /// <summary>
        /// Of the engine record only the channel ID is read; every other field gets its default.
        /// </summary>
        unsafe internal void FromEngineFormat(ChListFormat.TChannelInfoStruct* st)
        {
            ResetFields();
            m_ID.FromEngineFormat(&st->m_ID);
        }

        public CChannel()
        {
            ResetFields();
        }

        public CChannel(CChannelID id)
        {
            ResetFields();
            m_ID = id;
        }

        /// <summary>
        /// Copies every field except m_Caption, which is copied only when bIncludeCaption is set,
        /// and m_Tag, which is reset to 0. m_LngStreams is copied by reference, so both channels
        /// share one array.
        /// </summary>
        public void Assign(CChannel channel, bool bIncludeCaption)
        {
            m_ID = channel.m_ID;
            if (bIncludeCaption)
            {
                m_Caption = channel.m_Caption;
            }
            m_ServiceLabel = channel.m_ServiceLabel;
            m_ProviderLabel = channel.m_ProviderLabel;
            m_NetworkName = channel.m_NetworkName;
            m_VideoPID = channel.m_VideoPID;
            m_TeletextPID = channel.m_TeletextPID;
            m_PCR_PID = channel.m_PCR_PID;
            m_PMT_PID = channel.m_PMT_PID;
            m_ECM_PID = channel.m_ECM_PID;
            m_LngStreams = channel.m_LngStreams;
            m_CurrentAudio = channel.m_CurrentAudio;
            m_CurrentSubtitle = channel.m_CurrentSubtitle;
            m_ChannelMask = channel.m_ChannelMask;
            m_SymbolRate = channel.m_SymbolRate;
            m_Modulation = channel.m_Modulation;
            m_IsVertPol = channel.m_IsVertPol;
            m_bIsDVB_S2 = channel.m_bIsDVB_S2;
            m_FEC = channel.m_FEC;
            m_Quality = channel.m_Quality;
            m_Level = channel.m_Level;
            m_ServiceStatus = channel.m_ServiceStatus;
            m_ChannelNumber = channel.m_ChannelNumber;
            m_IsCanUpdate = channel.m_IsCanUpdate;
            m_Ratio = channel.m_Ratio;
            m_AdultChannel = channel.m_AdultChannel;
            m_bIsAvcVideo = channel.m_bIsAvcVideo;
            m_Port = channel.m_Port;
            m_Pilot = channel.m_Pilot;
            m_RollOff = channel.m_RollOff;
            m_Tag = 0;
        }

        /// <summary>
        /// Computes type * 2 + scrambled bit + 1. A free TV channel gives 1 (VideoFree), a
        /// scrambled radio channel 1 * 2 + 1 + 1 = 4 (RadioScrambled), and a free other channel 5
        /// (OtherFree). This relies on the values of EChannelType and the order of EImageIndex.
        /// </summary>
        public EImageIndex GetImageIndex()
        {
            return (EImageIndex)((int)GetChannelType() * 2 + (m_ServiceStatus & 1) + 1);
        }

        public void SetScrambled(bool scrambled)
        {
            // -2 clears bit 0 and keeps the rest: status 6 set to scrambled becomes 7, and 7 set
            // to free becomes 6.
            m_ServiceStatus = (sbyte)(m_ServiceStatus & -2 | (scrambled ? 1 : 0));
        }

        public bool IsScrambled() => 0 != (m_ServiceStatus & 1);

        /// <summary>
        /// Tv when there is a video PID, else Radio when one of the streams is audio, else Other.
        /// </summary>
        public EChannelType GetChannelType()
        {
            if (m_VideoPID != 0)
            {
                return EChannelType.Tv;
            }
            return m_LngStreams != null && System.Array.Exists(m_LngStreams, s => s.IsAudioStream()) ? EChannelType.Radio : EChannelType.Other;
        }

        /// <summary>
        /// Matches the same satellite positions as the instance overload, but against a value
        /// passed in.
        /// </summary>
        public static bool IsDishNetwork2(int idp)
        {
            switch (idp)
            {
                case 2120:
                case 2985:
                case 2390:
                case 2410:
                case 2500:
                case 2751:
                case 2830:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Checks this channel's m_SatPosition against the same values as the static overload, so
        /// the two lists must stay alike.
        /// </summary>
        public bool IsDishNetwork2()
        {
            switch (m_ID.m_SatPosition)
            {
                case 2120:
                case 2985:
                case 2390:
                case 2410:
                case 2500:
                case 2751:
                case 2830:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// True for an empty name or one that starts with "noname ", matched case-sensitively and
        /// including the trailing space. s must not be null.
        /// </summary>
        public static bool IsEmptyName(string s)
        {
            return (s.Length == 0) || s.StartsWith("noname ", System.StringComparison.Ordinal);
        }

        /// <summary>
        /// Sets m_Quality and m_Level to 100 and clears the listed fields. The captions, the PIDs
        /// other than m_ECM_PID, the tuning values, m_ServiceStatus and m_ID keep what they held,
        /// which on a new object is the type default.
        /// </summary>
        internal void ResetFields()
        {
            m_LngStreams = null;
            m_ECM_PID = 0;
            m_ChannelMask = 0;
            m_Quality = 100;
            m_Level = 100;
            m_ChannelNumber = 0;
            m_AdultChannel = false;
            m_bIsAvcVideo = false;
            m_Port = 0;
            m_Tag = 0;
        }
    }


    public class CStartParams
    {
        public bool m_bNoGraphMode;
        public bool m_bDebugMode;
        public System.Windows.Forms.Control m_MainWindow;
        public System.Drawing.Color m_SubtitleBackColor;
        public bool m_bElecard;
        public int m_LngVersion;
    }


    /// <summary>
    /// Stored as a signed byte in the engine device record and parsed as an unsigned number from
    /// the text form, so values must stay between 0 and 127 to survive both.
    /// </summary>
    public enum ETunerTypes
    {
        TUNER_ERROR = 0,
        UNKNOW = 1,
        DVB_S = 2,
        DVB_C = 3,
        DVB_T = 4,
        IPTV = 5,
        MPEG2 = 6,
        ATSC = 7
    }


    public enum EStreamTypes
    {
        EST_AUDIO = 1,
        EST_SUBTITLE = 2,
        EST_TELETEXT_PAGE = 3,
        EST_AC3_AUDIO = 4,
        EST_CA_SYSTEM = 5,
        EST_MELDATRA_BIN = 6
    }


    public enum EModulationValues
    {
        M_16QAM,
        M_32QAM,
        M_64QAM,
        M_128QAM,
        M_256QAM,
        M_QPSK = 20,
        M_NotDefined = -1,
        M_BPSK = 21,
        M_OQPSK,
        M_8VSB,
        M_16VSB
    }


    public enum EFecValues
    {
        FEC_AUTO,
        FEC_1_2,
        FEC_2_3,
        FEC_3_4,
        FEC_3_5,
        FEC_4_5,
        FEC_5_6,
        FEC_5_11,
        FEC_7_8,
        FEC_8_9,
        FEC_9_10
    }


    /// <summary>
    /// m_Text2 holds the caption and the description back to back, split at m_TextDiv, which must
    /// lie between 0 and the text length or Substring throws. With "NewsToday" and m_TextDiv 4, the
    /// caption is "News" and the description is "Today".
    /// </summary>
    public class CEPGEvent2
    {
        public int m_TextDiv;
        public CLanguageID m_LanguageID;
        public System.DateTime m_Time;
        public System.TimeSpan m_Duration;
        public string m_Text2;
        public uint m_Content;
        public bool m_bCrypted;
        public sbyte m_ParentControl;

        public string GetCaption() => m_Text2.Substring(0, m_TextDiv);

        public string GetDescription()
        {
            return m_Text2.Substring(m_TextDiv, m_Text2.Length - m_TextDiv);
        }

        /// <summary>
        /// Copies the text, language, split point, parental value, content and crypted flag. m_Time
        /// and m_Duration keep their own values.
        /// </summary>
        public void AssignEvent(CEPGEvent2 ev)
        {
            if (m_Text2 != ev.m_Text2)
            {
                m_Text2 = ev.m_Text2;
            }
            m_LanguageID = ev.m_LanguageID;
            m_TextDiv = ev.m_TextDiv;
            m_ParentControl = ev.m_ParentControl;
            m_Content = ev.m_Content;
            m_bCrypted = ev.m_bCrypted;
        }
    }


    public enum EPilotValues
    {
        NotSet = -1,
        NotDefined = 0,
        Off = 1,
        On = 2
    }


    public enum ERollOffValues
    {
        NotSet = -1,
        NotDefined = 0,
        r35 = 3,
        r25 = 2,
        r20 = 1
    }


    /// <summary>
    /// GetImageIndex does arithmetic on these values, so changing them shifts the chosen images.
    /// </summary>
    public enum EChannelType
    {
        Other = 2,
        Tv = 0,
        Radio = 1
    }


    public class CActionListInfoItem
    {
        public string m_Caption;
        public string m_Command;
        public EActionItemParamType m_ParamType;
        public string m_ParamHint;
    }


    public enum EActionItemParamType
    {
        None,
        Int,
        String
    }


    /// <summary>
    /// The DVB-S2 extension parameters, kept as one packed value.
    /// </summary>
    public struct S2ExtParams
    {
        public uint Value;
    }


    public class WinApiFuncs
    {

        /// <summary>
        /// -16 selects the window style (GWL_STYLE). 12582912 is 0xC00000, the WS_CAPTION bits, and
        /// 4282384383 is its complement, so only the caption bits are set or cleared and the rest
        /// of the style is kept.
        /// </summary>
        unsafe public static void SetWindowCaption(System.Windows.Forms.Control parent, bool caption)
        {
            var window = (HWND__*)parent.Handle.ToPointer();
            uint style = (uint)Module1.GetWindowLongW(window, -16);
            style = caption ? style | 12582912u : style & 4282384383u;
            Module1.SetWindowLongW(window, -16, (int)style);
        }
    }


    /// <summary>
    /// Node takes 0, and each channel type then takes a free slot and a scrambled slot in the order
    /// of EChannelType, as GetImageIndex computes.
    /// </summary>
    public enum EImageIndex
    {
        Node = 0,
        VideoFree = 1,
        VideoScrambled = 2,
        RadioFree = 3,
        RadioScrambled = 4,
        OtherFree = 5,
        OtherScrambled = 6
    }
}
