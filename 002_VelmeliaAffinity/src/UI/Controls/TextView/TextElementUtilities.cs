/*
 * Finds caret positions that never split a text element, such as a base letter with its combining
 * marks, and steps between them.
 */
using System;
using System.Linq;

namespace Velmelia.Affinity.UI.Controls.TextView
{
    static class TextElementUtilities
    {
        public static int[] GetCaretStops(string text)
        {
            int[] combiningStops = System.Globalization.StringInfo.ParseCombiningCharacters(text);
            int[] caretStops = new int[combiningStops.Length + 1];
            Array.Copy(combiningStops, caretStops, combiningStops.Length);
            // The stops are each element's start index plus text.Length. For e, a combining
            // accent, then x (length 3), the stops are 0, 2 and 3; an empty string gives only 0.
            caretStops[caretStops.Length - 1] = text.Length;
            return caretStops;
        }

        public static int GetPreviousCaretStop(string text, int character)
        {
            var stops = GetCaretStops(text);
            int index = Array.BinarySearch(stops, character);
            // An exact hit steps back one stop, and a miss lands on the stop before the insertion
            // point. Starting from 2 or from 1 in the example gives 0, and 0 stays 0.
            int result = index >= 0 ? (index - 1) : ~index - 1;
            return stops[Math.Max(0, result)];
        }

        public static int GetNextCaretStop(string text, int character)
        {
            var stops = GetCaretStops(text);
            int index = Array.BinarySearch(stops, character);
            // The same search runs forward, clamped to text.Length: starting from 0 or 1 the next
            // stop is 2, and from 3 it stays 3.
            int result = index >= 0 ? (index + 1) : ~index;
            return stops[Math.Min(stops.Length - 1, result)];
        }
    }
}
