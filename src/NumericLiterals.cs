using System.Collections.Generic;

namespace App
{
    /// <summary>
    /// The numbers the program's logic needs, by slot. An unknown slot throws.
    /// </summary>
    public static class NumericLiterals
    {
        private static readonly Dictionary<int, int> ints = new Dictionary<int, int>
        {
            // NumberEntryControl: the keys D0, D9, NumPad0, NumPad9, Back and Tab.
            { 668, 34 }, { 672, 43 }, { 676, 74 }, { 680, 83 }, { 684, 2 }, { 688, 3 },
            { 692, 0 }, { 696, 0 }, { 700, 1 },
            // OnLoaded: panel modes, widths and visibilities, then each hotkey's id and modifiers.
            { 2692, 1 }, { 2696, 0 }, { 2708, 380 }, { 2712, 1 }, { 2716, 0 }, { 2728, 0 },
            { 2732, 0 }, { 2736, 2 },
            { 2740, 1 }, { 2744, 0 }, { 2748, 2 }, { 2752, 0 }, { 2756, 3 }, { 2760, 0 },
            { 2764, 4 }, { 2768, 0 },
            // StartBackgroundThread (STA, background) and ToggleWindowState.
            { 2772, 0 }, { 2776, 1 }, { 2780, 2 }, { 2784, 0 }, { 2788, 2 },
            // ClipboardMonitor.
            { 3336, 0 }, { 3340, 1 }, { 3348, 0 }, { 3396, 1 },
            // UserPreferences, KeyStep and ClickStep defaults.
            { 3656, 0 }, { 3660, 0 }, { 3664, 0 }, { 3668, 0 }, { 3672, 1 },
            { 3704, 0 }, { 3708, 0 }, { 3712, 0 }, { 3716, 0 }, { 3720, 0 },
        };

        private static readonly Dictionary<int, double> doubles = new Dictionary<int, double>
        {
            // OnLoaded: the window's width with the panel open and closed.
            { 2700, 760.0 }, { 2720, 380.0 },
        };

        public static int Get(int slot) => ints[slot];

        public static int GetInt32(int slot) => ints[slot];

        public static int GetValue(int slot) => ints[slot];

        public static double GetDouble(int slot) => doubles[slot];
    }
}
