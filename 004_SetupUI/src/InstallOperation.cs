/*
 * An MSI operation that installs the product into a given folder, with or without a desktop
 * shortcut. GetArgs and CreateFromArgs turn those choices into command-line arguments and back.
 */
using System;

using SetupUI.Resources.Strings;

namespace SetupUI {
	public class InstallOperation : MsiOperation {
		public InstallOperation(string path, bool wantShortcut) {
			m_path = path;
			m_wantShortcut = wantShortcut;

			Log.WriteLine("Creating InstallOperation");
			Log.WriteLine("	Path: " + m_path);		
			Log.WriteLine("	WantShortcut: " + m_wantShortcut);
		}

		public override string[] GetArgs() {
			// Trailing backslashes are dropped because, inside a quoted argument, a backslash
			// before the closing quote escapes it; C:\Apps\ becomes C:\Apps.
			var installPath = m_path;
			while(installPath.EndsWith("\\")) {
				installPath = installPath.TrimEnd('\\');
			}
			return new string[]{
				"/Operation=Install",
				string.Format("/InstallPath=\"{0}\"", installPath),
				string.Format("/WantShortcut={0}", m_wantShortcut),
			};
		}

		public static Operation CreateFromArgs(Args args) {
			string path = args.GetStringArg("InstallPath");
			bool? wantShortcut = args.GetBoolArg("WantShortcut");
			// Install arguments without a path or a True/False shortcut flag make no operation either.
			if(args.GetStringArg("Operation") == "Install" && path != null && wantShortcut.HasValue) {
				return new InstallOperation(path, wantShortcut.Value);
			}
			return null;
		}

		internal override Msi.ERROR Execute() {
			// Quotes inside the path are doubled, which is the escape inside a quoted property
			// value. REBOOT=ReallySuppress keeps the installer from restarting; a needed restart
			// comes back as SUCCESS_REBOOT_REQUIRED instead.
			var prop = string.Format("INSTALL_DIR_PROPERTY=\"{0}\" INSTALL_DESKTOP_SHORTCUT_PROPERTY=\"{1}\" REBOOT=ReallySuppress",
				m_path != null ? m_path.Replace("\"", "\"\"") : m_path,
				m_wantShortcut ? "#1" : "#0");
			return Msi.MsiInstallProduct(m_msiPath, prop);
		}

		public override string StatusText {
			get {
				return Executing ? Strings.InstallingMessage : Strings.PreparingMessage;
			}
		}

		string m_path;
		bool m_wantShortcut;
	}
}
