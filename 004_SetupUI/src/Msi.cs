/*
 * Declares Windows Installer constants, a record-based UI callback type and P/Invoke entry points
 * in msi.dll that MsiOperation and its subclasses call to install, query and read records.
 */
using System.Runtime.InteropServices;

namespace SetupUI {
	class Msi {
		/// <summary>
		/// Callback shape for MsiSetExternalUIRecord: it gets the caller's context, the message
		/// type and a record handle. It returns 0 when the message is not handled, or a dialog
		/// result such as 1 or 2 when it is.
		/// </summary>
		public delegate int INSTALLUI_HANDLER_RECORD(System.IntPtr context, uint messageType, System.IntPtr record);

		public enum DBOPEN {
			READONLY = 0,
		};

		/// <summary>
		/// Win32 error codes; MORE_DATA is what the string getters return when the buffer is too
		/// small, and the two-call sizing in MsiOperation relies on it.
		/// </summary>
		public enum ERROR {
			SUCCESS = 0,
			INSTALL_USEREXIT = 1602,
			MORE_DATA = 234,
			SUCCESS_REBOOT_REQUIRED = 3010,
		};

		/// <summary>
		/// Each filter bit is 1 shifted by the top byte of the matching INSTALLMESSAGE type; for
		/// example, RMFILESINUSE 0x19000000 gives 1 &lt;&lt; 25. That is why PROPERTYDUMP and
		/// PROGRESS share a value, and so do VERBOSE and INITIALIZE.
		/// </summary>
		public enum INSTALLLOGMODE {
			NONE = 0,
			FATALEXIT = 1 << 0,
			ERROR = 1 << 1,
			WARNING = 1 << 2,
			USER = 1 << 3,
			INFO = 1 << 4,
			RESOLVESOURCE = 1 << 6,
			OUTOFDISKSPACE = 1 << 7,
			ACTIONSTART = 1 << 8,
			ACTIONDATA = 1 << 9,
			COMMONDATA = 1 << 11,
			PROPERTYDUMP = 1 << 10,
			VERBOSE = 1 << 12,
			EXTRADEBUG = 1 << 13,

			PROGRESS = 1 << 10,
			INITIALIZE = 1 << 12,
			TERMINATE = 1 << 13,
			SHOWDIALOG = 1 << 14,

			FILESINUSE = 1 << 5,

			RMFILESINUSE = 1 << 25,

			LOGONLYONERROR = 1 << 14
		};

		/// <summary>
		/// Only the top byte holds the message type; the handler masks off the lower bits before
		/// comparing with these values.
		/// </summary>
		public enum INSTALLMESSAGE {
			FATALEXIT = 0,
			ERROR = 0x01000000,
			WARNING = 0x02000000,
			USER = 0x03000000,
			INFO = 0x04000000,
			FILESINUSE = 0x05000000,
			RESOLVESOURCE = 0x06000000,
			OUTOFDISKSPACE = 0x07000000,
			ACTIONSTART = 0x08000000,
			ACTIONDATA = 0x09000000,
			PROGRESS = 0x0A000000,
			COMMONDATA = 0x0B000000,
			INITIALIZE = 0x0C000000,
			TERMINATE = 0x0D000000,
			SHOWDIALOG = 0x0E000000,
			RMFILESINUSE = 0x19000000
		};

		public enum INSTALLSTATE {
			DEFAULT = 5
		};

		/// <summary>
		/// The first six values are levels; ENDDIALOG, PROGRESSONLY, HIDECANCEL and SOURCERESONLY
		/// are flags that can be ORed onto a level.
		/// </summary>
		public enum INSTALLUILEVEL {
			NOCHANGE = 0, // UI level is unchanged
			DEFAULT = 1, // default UI is used
			NONE = 2, // completely silent installation
			BASIC = 3, // simple progress and error handling
			REDUCED = 4, // authored UI, wizard dialogs suppressed
			FULL = 5, // authored UI with wizards, progress, errors
			ENDDIALOG = 0x80, // Display success/failure dialog at end of install
			PROGRESSONLY = 0x40, // display only progress dialog
			HIDECANCEL = 0x20, // do not display the cancel button in basic UI
			SOURCERESONLY = 0x100 // Force display of source resolution even if quiet
		};

		public enum REINSTALLMODE {
			FILEMISSING = 2,
			MACHINEDATA = 128,
			SHORTCUT = 512
		};

		/// <summary>
		/// Returns the previous UI level, which MsiOperation stores and sets back when it is done.
		/// </summary>
		[DllImport("msi.dll")]
		public static extern INSTALLUILEVEL MsiSetInternalUI(INSTALLUILEVEL dwUILevel, ref System.IntPtr phWnd);

		[DllImport("msi.dll")]
		public static extern INSTALLUILEVEL MsiSetExternalUIRecord(
			System.IntPtr handler,
			INSTALLLOGMODE messageFilter,
			System.IntPtr context,
			out System.IntPtr prevHandler);

		[DllImport("msi.dll")]
		public static extern int MsiRecordGetFieldCount(System.IntPtr record);

		[DllImport("msi.dll")]
		public static extern int MsiRecordGetInteger(System.IntPtr hRecord, int field);

		/// <summary>
		/// These string parameters carry no CharSet, so they use the default ANSI marshaling; the
		/// declarations below that are marked Unicode pass UTF-16 strings.
		/// </summary>
		[DllImport("msi.dll")]
		public static extern ERROR MsiInstallProduct(string packagePath, string commandLine);

		[DllImport("msi.dll")]
		public static extern ERROR MsiReinstallProduct(string product, REINSTALLMODE reinstallMode);

		[DllImport("msi.dll")]
		public static extern ERROR MsiOpenDatabase(string path, DBOPEN persist, out System.IntPtr handle);

		[DllImport("msi.dll")]
		public static extern INSTALLSTATE MsiQueryProductState(string product);

		[DllImport("msi.dll")]
		public static extern ERROR MsiCloseHandle(System.IntPtr handle);

		[DllImport("msi.dll")]
		public static extern ERROR MsiDatabaseOpenView(System.IntPtr database, string query, out System.IntPtr view);

		[DllImport("msi.dll")]
		public static extern ERROR MsiViewExecute(System.IntPtr view, System.IntPtr record);

		[DllImport("msi.dll")]
		public static extern ERROR MsiViewFetch(System.IntPtr view, ref System.IntPtr record);

		[DllImport("msi.dll", CharSet=CharSet.Unicode)]
		public static extern ERROR MsiRecordGetString(System.IntPtr record, uint field, System.Text.StringBuilder value, ref int valueSize);

		[DllImport("msi.dll", CharSet=CharSet.Unicode)]
		public static extern ERROR MsiEnumRelatedProducts(string upgradeCode, uint reserved, uint index, System.Text.StringBuilder product);

		[DllImport("msi.dll", CharSet=CharSet.Unicode)]
		public static extern ERROR MsiFormatRecord(System.IntPtr install, System.IntPtr record, System.Text.StringBuilder value, ref int valueSize);
	}
}
