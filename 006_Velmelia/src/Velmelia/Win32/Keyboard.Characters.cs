using System.Runtime.InteropServices;

namespace Velmelia.Win32
{
    public abstract partial class Keyboard
    {
        private const int VK_SHIFT = 0x10;
        private const int VK_CONTROL = 0x11;
        private const int VK_MENU = 0x12;

        /// <summary>
        /// The characters the current keyboard layout gives for the key with just the named
        /// modifiers held; empty when it gives none (a dead key also gives none). The keyboard
        /// state of the system is not changed.
        /// </summary>
        public static unsafe string GetCharactersFromVirtualKey(uint virtualKey, [MarshalAs(UnmanagedType.U1)] bool shift,
            [MarshalAs(UnmanagedType.U1)] bool alt, [MarshalAs(UnmanagedType.U1)] bool control)
        {
            byte* keyState = stackalloc byte[256];
            for (int i = 0; i < 256; i++)
                keyState[i] = 0;
            if (shift)
                keyState[VK_SHIFT] = 0x80;
            if (alt)
                keyState[VK_MENU] = 0x80;
            if (control)
                keyState[VK_CONTROL] = 0x80;

            char* buffer = stackalloc char[8];
            uint scanCode = MapVirtualKeyW(virtualKey, 0);
            // Flag 4 keeps the call from changing the kernel's keyboard (dead key) state.
            int count = ToUnicode(virtualKey, scanCode, keyState, buffer, 8, 4);
            return count > 0 ? new string(buffer, 0, count) : string.Empty;
        }

        [DllImport("user32.dll")]
        private static extern uint MapVirtualKeyW(uint uCode, uint uMapType);

        [DllImport("user32.dll")]
        private static extern unsafe int ToUnicode(uint wVirtKey, uint wScanCode, byte* lpKeyState, char* pwszBuff,
            int cchBuff, uint wFlags);
    }
}
