/*
 * Tests MinoBex channel types: channel ID comparison and its text round trip, building a CChannel
 * from an engine record, the image index and scrambled bit, teletext page numbers, EPG event text,
 * and the DiSEqC port. The Id helper gives filled IDs that differ only in tuner type, service ID,
 * frequency and multicast group.
 */
using MinoBex;
using Xunit;

public class ChannelTests
{
    static CChannelID Id(ETunerTypes type, ushort sid, int frequency, uint multicast)
    {
        var id = new CChannelID { m_TID = 1, m_SID = sid, m_SatPosition = 192, m_LNB = 2, m_NID = 3, m_PCR = 4, m_Frequency = frequency };
        id.m_DevID.m_Type = type;
        id.m_DevID.m_SubID = 7;
        id.m_DevID.m_DllID = 0x500000009UL;
        id.m_MulticastGroup = new CIP(multicast);
        return id;
    }

    [Fact]
    public void CompareIDIgnoresSmallFrequencyDrift()
    {
        // 11000 and 11900 differ by 900, yet CompareID returns 0, so that much frequency drift is
        // tolerated. A different SID is not equal, and neither are two IPTV IDs with frequency 0
        // that differ only in multicast group.
        Assert.Equal(0, Id(ETunerTypes.DVB_S, 10, 11000, 0).CompareID(Id(ETunerTypes.DVB_S, 10, 11900, 0)));
        Assert.NotEqual(0, Id(ETunerTypes.DVB_S, 10, 11000, 0).CompareID(Id(ETunerTypes.DVB_S, 11, 11000, 0)));
        Assert.NotEqual(0, Id(ETunerTypes.IPTV, 10, 0, 1).CompareID(Id(ETunerTypes.IPTV, 10, 0, 2)));
    }

    [Fact]
    public void IDAsStringParsesBack()
    {
        var id = Id(ETunerTypes.IPTV, 10, 11000, 0xE0000001);
        // Equality after parsing is only expected once the PCR is 0.
        id.m_PCR = 0;
        var back = new CChannelID();
        Assert.True(back.PutFromString(id.GetAsString()));
        Assert.Equal(id, back);
        // A malformed string makes PutFromString return false.
        Assert.False(back.PutFromString("{1,2,3,4,5,6 5,7,9,5}"));
    }

    [Fact]
    public unsafe void ChannelFromEngineRecordTakesItsID()
    {
        var id = Id(ETunerTypes.DVB_S, 10, 11000, 0xE0000001);
        var st = new ChListFormat.TChannelInfoStruct();
        // Writes the ID into the record's m_ID in engine layout. The CChannel constructor reads it
        // back, and the new channel's quality is expected to be 100.
        id.ToEngineFormat(&st.m_ID);
        var channel = new CChannel(&st);
        Assert.Equal(id, channel.m_ID);
        Assert.Equal(100, channel.m_Quality);
    }

    [Fact]
    public void ImageIndexFollowsTypeAndScrambling()
    {
        // A non-zero video PID counts as video. A stream list with an audio stream counts as
        // radio. A list with only a subtitle stream, or no streams at all, gives OtherFree.
        var tv = new CChannel { m_VideoPID = 100 };
        tv.SetScrambled(true);
        var subtitles = new CChannelLngStream { m_StreamType = EStreamTypes.EST_SUBTITLE };
        var audio = new CChannelLngStream { m_StreamType = EStreamTypes.EST_AC3_AUDIO };
        var radio = new CChannel { m_LngStreams = new[] { subtitles, audio } };
        var other = new CChannel { m_LngStreams = new[] { subtitles } };
        Assert.Equal(EImageIndex.VideoScrambled, tv.GetImageIndex());
        Assert.Equal(EImageIndex.RadioFree, radio.GetImageIndex());
        Assert.Equal(EImageIndex.OtherFree, other.GetImageIndex());
        Assert.Equal(EImageIndex.OtherFree, new CChannel().GetImageIndex());
    }

    [Fact]
    public void SetScrambledKeepsOtherStatusBits()
    {
        // 6 is binary 110. Setting scrambled gives 7 and clearing it gives 6 again, so only bit 0
        // changes.
        var channel = new CChannel { m_ServiceStatus = 6 };
        channel.SetScrambled(true);
        Assert.Equal(7, channel.m_ServiceStatus);
        Assert.True(channel.IsScrambled());
        channel.SetScrambled(false);
        Assert.Equal(6, channel.m_ServiceStatus);
    }

    [Fact]
    public void TeletextNumbersAndSubtitlePages()
    {
        var stream = new CChannelLngStream { m_StreamType = EStreamTypes.EST_TELETEXT_PAGE, m_SubType = 2 };
        stream.SetByNumber(150);
        Assert.Equal(150, stream.GetChannelNumber());
        // Page 888 is magazine 8, which is stored as 0, as teletext codes it. GetChannelNumber
        // still returns 888.
        stream.SetByNumber(888);
        Assert.Equal(0, stream.m_ancillary_page_id_MagazineNumber);
        Assert.Equal(888, stream.GetChannelNumber());
        // For a teletext page stream, subtype 2 counts as a subtitle stream and subtype 1 does
        // not.
        Assert.True(stream.IsSubtitleStream());
        stream.m_SubType = 1;
        Assert.False(stream.IsSubtitleStream());
    }

    [Fact]
    public void EventTextSplitsAndIsAssigned()
    {
        // m_TextDiv 4 splits m_Text2 after its first four characters. The caption is "News" and
        // the description is "At six".
        var news = new CEPGEvent2 { m_Text2 = "NewsAt six", m_TextDiv = 4 };
        Assert.Equal("News", news.GetCaption());
        Assert.Equal("At six", news.GetDescription());
        var golf = new CEPGEvent2 { m_Text2 = "GolfAt ten", m_TextDiv = 4 };
        // Assigning into an event that has text still takes the source's description. An empty
        // event also takes the caption.
        golf.AssignEvent(news);
        Assert.Equal("At six", golf.GetDescription());
        var empty = new CEPGEvent2();
        empty.AssignEvent(news);
        Assert.Equal("News", empty.GetCaption());
    }

    [Fact]
    public void DiseqPortSkipsPositioner()
    {
        var p = new CProviderParams();
        // A new CProviderParams gives port 0. With a positioner at index 0, its position 45 is
        // skipped and the DT_11 port 3 is returned.
        Assert.Equal(0, p.GetDiseqPort());
        p.m_DiseqDevices[0].m_Type = EDiseqTypes.DT_Positioner;
        p.m_DiseqDevices[0].m_PortOrPosition = 45;
        p.m_DiseqDevices[1].m_Type = EDiseqTypes.DT_11;
        p.m_DiseqDevices[1].m_PortOrPosition = 3;
        Assert.Equal(3, p.GetDiseqPort());
    }
}
