// Stand-in for the native side: the C++ runtime's new and delete, the engine's language list and
// DiSEqC positioner, and user32's window longs. None of them can be had here (no engine, no tuner,
// no Windows); this file keeps only the members that the library calls.
namespace MinoBex
{

    /// <summary>
    /// The window handle's type.
    /// </summary>
    internal struct HWND__
    {
        int unused;
    }


    internal static unsafe class Module1
    {
        /// <summary>
        /// What the positioner was last given, for the tests to read.
        /// </summary>
        internal static bool m_bUsalsEnabled;
        internal static double m_UsalsLatitude;
        internal static double m_UsalsLongitude;

        private static readonly System.Collections.Generic.Dictionary<(System.IntPtr, int), int> m_WindowLongs = new System.Collections.Generic.Dictionary<(System.IntPtr, int), int>();

        internal static void* @new(uint size) => System.Runtime.InteropServices.Marshal.AllocHGlobal((int)size).ToPointer();

        internal static void delete(void* p) => System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)p);

        /// <summary>
        /// Writes one 408-byte entry, "code English name" as a null-terminated UTF-16 string, for
        /// each distinct ISO 639-2 code of the runtime's neutral cultures, up to max; returns how
        /// many it wrote.
        /// </summary>
        internal static int Text_ISO639_GetList(TStringItem* list, int max)
        {
            int count = 0;
            System.Collections.Generic.HashSet<string> codes = new System.Collections.Generic.HashSet<string>();
            foreach (System.Globalization.CultureInfo c in System.Globalization.CultureInfo.GetCultures(System.Globalization.CultureTypes.NeutralCultures))
            {
                if (count >= max)
                {
                    break;
                }
                if (c.Name.Length == 0 || !codes.Add(c.ThreeLetterISOLanguageName))
                {
                    continue;
                }
                string text = c.ThreeLetterISOLanguageName + " " + c.EnglishName;
                char* dest = (char*)(list + count);
                int length = System.Math.Min(text.Length, sizeof(TStringItem) / sizeof(char) - 1);
                for (int i = 0; i < length; i++)
                {
                    dest[i] = text[i];
                }
                dest[length] = '\0';
                count++;
            }
            return count;
        }

        internal static bool Device_Diseq_SetUsalsSettings(bool enabled, double latitude, double longitude)
        {
            m_bUsalsEnabled = enabled;
            m_UsalsLatitude = latitude;
            m_UsalsLongitude = longitude;
            return true;
        }

        internal static int GetWindowLongW(HWND__* window, int index)
        {
            m_WindowLongs.TryGetValue(((System.IntPtr)window, index), out int value);
            return value;
        }

        /// <summary>
        /// Keeps the new value and returns the one before, as user32 does.
        /// </summary>
        internal static int SetWindowLongW(HWND__* window, int index, int value)
        {
            int previous = GetWindowLongW(window, index);
            m_WindowLongs[((System.IntPtr)window, index)] = value;
            return previous;
        }
    }
}
