/*
 * Declares shared enums for letterbox mode, aspect ratio, channel flags, subtitle kind, video
 * codec and 3D layout, plus an interface whose two methods take a delegate and its arguments.
 */
using System;

namespace MinoBex
{
  public enum ELetterBox
  {
    LBM_NONE = 0,
    LBM_4_3 = 1,
    LBM_16_9 = 2,
    LBM_16_10 = 3,
    LBM_SuperZoom = 4
  }

  /// <summary>
  /// Values are not sequential, so an int cast to this type must use these exact numbers, e.g. 10
  /// for r16_10.
  /// </summary>
  public enum ERatio
  {
    rUnknow = 0,
    r4_3 = 3,
    r16_10 = 0xA,
    r16_9 = 9,
    r11_5 = 5,
    rFree = 6
  }

  /// <summary>
  /// Members combine bitwise, so Scrambled | CaptionFromEPG gives 3.
  /// </summary>
  [Flags]
  public enum EChFlags
  {
    NoFlags = 0,
    Scrambled = 1,
    CaptionFromEPG = 2
  }

  public interface ISyncController
  {
    void SyncController_BeginInvoke(Delegate method, object[] args);
    void SyncController_Invoke(Delegate method, object[] args);
  }

  public enum ESubtitleSubTypes
  {
    Unknown = 0,
    Teletext = 1,
    Bitmap = 2,
    ClosedCaptioning = 3
  }

  public enum EVideoFormatType
  {
    MPEG = 0,
    H264 = 1,
    WMV = 2,
  }

  public enum E3DFormat
  {
    m2D = 0,
    m3D_LR = 1
  }
}
