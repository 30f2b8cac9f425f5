using Microsoft.Win32;

namespace SetupUI {
	/// <summary>
	/// Opens a registry hive in the 32-bit or the 64-bit view, whatever the bitness of this
	/// process.
	/// </summary>
	public static class RegistryExtensions {
		public enum RegistryHiveType {
			X86,
			X64
		}

		public static RegistryKey OpenBaseKey(RegistryHive hive, RegistryHiveType type) {
			return RegistryKey.OpenBaseKey(hive, type == RegistryHiveType.X64 ? RegistryView.Registry64 : RegistryView.Registry32);
		}
	}
}
