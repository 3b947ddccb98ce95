/*
 * Checks what the library passes into Module1: the language list, the USALS settings given to the
 * positioner, and the caption bits of a window's stored long. Each test reads back the values
 * Module1 recorded.
 */
using System.Linq;
using MinoBex;
using Xunit;

public class NativeStandInTests
{
    [Fact]
    public void LanguageListHasDistinctEntries()
    {
        // Each entry is "code name", so English appears as an entry starting "eng ". No entry
        // appears twice.
        var list = CLanguageID.GetList().Cast<string>().ToList();
        Assert.True(list.Count > 1);
        Assert.Equal(list.Count, list.Distinct().Count());
        Assert.Contains(list, l => l.StartsWith("eng "));
    }

    [Fact]
    public void UsalsSettingsReachThePositioner()
    {
        var s = new CDeviceID.CUsalsSettings { m_bEnabled = true, m_Latitude = 51.5, m_Longitude = -0.1 };
        Assert.True(CDeviceID.Positioner_SetUsalsSettings(s));
        Assert.True(Module1.m_bUsalsEnabled);
        Assert.Equal(51.5, Module1.m_UsalsLatitude);
        Assert.Equal(-0.1, Module1.m_UsalsLongitude);
    }

    [Fact]
    public unsafe void WindowCaptionBitsSetAndCleared()
    {
        using (var control = new System.Windows.Forms.Control())
        {
            var window = (HWND__*)control.Handle.ToPointer();
            // The value at index -16 starts as 0x10000001. Turning the caption on is expected to
            // give 0x10C00001, adding bits 0x00C00000. Turning it off removes only those bits.
            Module1.SetWindowLongW(window, -16, 0x10000001);
            WinApiFuncs.SetWindowCaption(control, true);
            Assert.Equal(0x10C00001, Module1.GetWindowLongW(window, -16));
            WinApiFuncs.SetWindowCaption(control, false);
            Assert.Equal(0x10000001, Module1.GetWindowLongW(window, -16));
        }
    }
}
