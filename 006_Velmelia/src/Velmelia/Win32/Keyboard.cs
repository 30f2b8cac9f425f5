/*
 * Maps virtual keys and modifier sets to the characters they produce, using the four-flag
 * GetCharactersFromVirtualKey lookup. GetEffectiveModifiers works backwards from a typed character
 * to the modifiers left over after producing it. The three-argument overload retries with fewer
 * modifiers when the full combination yields nothing.
 */
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace Velmelia.Win32
{
    public abstract partial class Keyboard
    {
        /// <summary>
        /// Tries the unmodified lookup first, then Shift only, then Alt only. The first match
        /// removes whichever modifier produced the character from the held set. Control is never
        /// treated as consumed.
        /// </summary>
        public static ModifierKeys GetEffectiveModifiers(uint virtualKey, short Character,
            ModifierKeys modifierKeys)
        {
            bool shift = (modifierKeys & ModifierKeys.Shift) != 0;
            bool alt = (modifierKeys & ModifierKeys.Alt) != 0;
            bool control = (modifierKeys & ModifierKeys.Control) != 0;

            // The short is reinterpreted as one UTF-16 char so it can be compared with the lookup
            // result.
            string str = new string((char) Character, 1);

            string char1 = GetCharactersFromVirtualKey(virtualKey, false, false, false);
            if (str == char1)
                return (shift ? ModifierKeys.Shift : ModifierKeys.None) |
                       (alt ? ModifierKeys.Alt : ModifierKeys.None) |
                       (control ? ModifierKeys.Control : ModifierKeys.None);

            // Example: Shift and Control are held, the unmodified lookup differs and the Shift
            // lookup matches, so only Control is returned.
            char1 = GetCharactersFromVirtualKey(virtualKey, shift, false, false);
            if (str == char1)
                return (alt ? ModifierKeys.Alt : ModifierKeys.None) |
                       (control ? ModifierKeys.Control : ModifierKeys.None);

            char1 = GetCharactersFromVirtualKey(virtualKey, false, alt, false);
            if (str == char1)
                return (shift ? ModifierKeys.Shift : ModifierKeys.None) |
                       (control ? ModifierKeys.Control : ModifierKeys.None);

            // If no tried combination produces the character, all modifiers but Control are reported
            // as consumed.
            return control ? ModifierKeys.Control : ModifierKeys.None;
        }

        public static string GetCharactersFromVirtualKey(uint virtualKey, ModifierKeys modifierKeys,
            [MarshalAs(UnmanagedType.U1)] bool bAllowRemodify)
        {
            bool shift = (modifierKeys & ModifierKeys.Shift) != 0;
            bool alt = (modifierKeys & ModifierKeys.Alt) != 0;
            bool control = (modifierKeys & ModifierKeys.Control) != 0;

            string virtualKeyCharacters = GetCharactersFromVirtualKey(virtualKey, shift, alt, control);
            // Without remodifying, a null or empty result from the full combination is returned as
            // it is.
            if (!string.IsNullOrEmpty(virtualKeyCharacters) || !bAllowRemodify)
                return virtualKeyCharacters;

            // Fallback order is: drop Control, then keep Shift only, then Alt only, then no
            // modifiers. The last result is returned even if empty.
            virtualKeyCharacters = GetCharactersFromVirtualKey(virtualKey, shift, alt, false);
            if (!string.IsNullOrEmpty(virtualKeyCharacters))
                return virtualKeyCharacters;

            virtualKeyCharacters = GetCharactersFromVirtualKey(virtualKey, shift, false, false);
            if (!string.IsNullOrEmpty(virtualKeyCharacters))
                return virtualKeyCharacters;

            virtualKeyCharacters = GetCharactersFromVirtualKey(virtualKey, false, alt, false);
            if (!string.IsNullOrEmpty(virtualKeyCharacters))
                return virtualKeyCharacters;

            return GetCharactersFromVirtualKey(virtualKey, false, false, false);
        }
    }
}
