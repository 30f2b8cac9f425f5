/*
 * Stores a date as eight bytes in a registry value under a CLSID key and reads it back, rejecting
 * any value whose check bytes don't match. SetAttr lays out day, month, high year byte and low
 * year byte, then four XOR check bytes. GetAttr recomputes the same four XORs before it rebuilds
 * the date.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace Velmelia.Win32
{
    public partial class BetaChecks
    {
        public static DateTime? GetAttr(string tag, string sub)
        {
            // Registry.GetValue gives null when the key or the value is absent, and a non-binary
            // value also returns null below.
            var value = Registry.GetValue(string.Format("HKEY_CLASSES_ROOT\\CLSID\\{0}", tag), sub, null);
            if (value == null)
                return null;
            var a = value as byte[];
            if (a == null)
                return null;
            // An array shorter than eight bytes throws IndexOutOfRangeException here or in the
            // checks below.
            byte b0 = a[0];
            byte b1 = a[1];
            var c0 = (byte) (b0 ^ b1);
            if (a[4] != c0)
                return null;
            byte b2 = a[2];
            var c1 = (byte) (b2 ^ b1);
            if (a[5] != c1)
                return null;
            byte b3 = a[3];
            var c2 = (byte) (b3 ^ b2);
            if (a[6] != c2)
                return null;
            var c3 = (byte) (b3 ^ b0);
            if (a[7] != c3)
                return null;
            // Example: bytes 15, 3, 7, 232 give year 7*256+232 = 2024, so the date is 15 March
            // 2024. An impossible day or month throws ArgumentOutOfRangeException.
            int x1 = b2 * 256 + b3;
            return new DateTime(x1, b1, b0);
        }

        /// <summary>
        /// Passes the relative key path, the value name and the encoded bytes to QuietSet and
        /// returns its result.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool SetAttr(string tag, string sub, DateTime Value)
        {
            string key = string.Format("CLSID\\{0}", tag);
            var b = new byte[8];
            b[0] = (byte) Value.Day;
            b[1] = (byte) Value.Month;
            b[2] = (byte) (Value.Year/256);
            b[3] = (byte) (Value.Year%256);
            // For 15 March 2024 the check bytes are 3^15=12, 7^3=4, 232^7=239 and 232^15=231,
            // which GetAttr recomputes.
            b[4] = (byte) (b[1] ^ b[0]);
            b[5] = (byte) (b[2] ^ b[1]);
            b[6] = (byte) (b[3] ^ b[2]);
            b[7] = (byte) (b[3] ^ b[0]);
            return QuietSet(key, sub, b);
        }
    }
}
