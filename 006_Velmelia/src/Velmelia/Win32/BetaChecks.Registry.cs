using System;
using Microsoft.Win32;

namespace Velmelia.Win32
{
    public partial class BetaChecks
    {
        /// <summary>
        /// Writes the bytes as a binary value of HKEY_CLASSES_ROOT\key. Any failure (no rights, no
        /// registry) gives false instead of an exception.
        /// </summary>
        private static bool QuietSet(string key, string sub, byte[] value)
        {
            try
            {
                using (RegistryKey registryKey = Registry.ClassesRoot.CreateSubKey(key))
                {
                    if (registryKey == null)
                        return false;
                    registryKey.SetValue(sub, value, RegistryValueKind.Binary);
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
