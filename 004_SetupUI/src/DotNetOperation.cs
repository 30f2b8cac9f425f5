/*
 * Decides whether the .NET Framework must be installed by reading the Release value under the NDP
 * v4 Full registry key. If it must, it runs DotNet.exe passively with no restart and turns the
 * exit code into Cancelled, Failed or Succeeded, plus a reboot flag. DotNetOperation wraps this as
 * a prerequisite step: Go starts a new thread that runs DotNetInstall. That thread copies the
 * outcome into the operation's Succeeded, ResultText and WantReboot, sets Finished, and only then
 * raises DotNetFinished.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Threading;
using Microsoft.Win32;

using SetupUI.Resources.Strings;

namespace SetupUI {
	public class DotNetInstall : DispatcherObject {
		class ExitCode {
			public const int ERROR_SUCCESS = 0;
			public const int ERROR_INSTALL_USEREXIT = 1602;
			public const int ERROR_INSTALL_FAILURE = 1603;
			public const int ERROR_SUCCESS_REBOOT_REQUIRED = 3010;
		};

		public enum ResultType {
			Cancelled,
			Failed,
			Succeeded
		};

		public ResultType Result { get; protected set; }
		public bool       WantReboot { get; protected set; }

		/// <summary>
		/// A reboot counts as pending when the RebootRequired key under Windows Update exists in
		/// HKLM, opened with the X64 hive type; its contents are not read.
		/// </summary>
		public static bool IsRebootPending() {
			RegistryKey registry = RegistryExtensions.OpenBaseKey(RegistryHive.LocalMachine, RegistryExtensions.RegistryHiveType.X64);
			RegistryKey subKey = registry.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\WindowsUpdate\Auto Update\RebootRequired");
			return subKey != null;
		}

		public static bool IsRequired() {
			Log.WriteLine("DotNetInstall: checking installed version");
			RegistryKey subKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full");
			// A missing key, a missing Release value, or a Release value stored as anything but a
			// DWORD each count as not installed, so the installer is run.
			if(subKey == null || subKey.GetValue("Release") == null || subKey.GetValueKind("Release") != RegistryValueKind.DWord) {
				Log.WriteLine("	Not installed");
				return true;
			}
			int release = Convert.ToInt32(subKey.GetValue("Release"));
			Log.WriteLine("	Found " + release);
			// Any release number below MinDotNetFrameworkVersion needs the installer; an equal or
			// higher number does not.
			return release < MinDotNetFrameworkVersion;
		}

		/// <summary>
		/// Starts as Failed so that any exit code the switch in Run does not list leaves the result
		/// failed.
		/// </summary>
		public DotNetInstall() {
			Result = ResultType.Failed;
		}

		/// <summary>
		/// Runs the installer when IsRequired says so; otherwise succeeds without it.
		/// </summary>
		public void Run() {
			if(!IsRequired()) {
				Result = ResultType.Succeeded;
				return;
			}
			Log.WriteLine("DotNetInstall: running installer");
			Process process = new Process();
			process.StartInfo.FileName = "DotNet.exe";
			process.StartInfo.Arguments = "/norestart /passive /showrmui /showfinalerror /chainingpackage Affinity";
			// Defaults to install failure so that a process that fails to start or throws ends as
			// Failed.
			int exitCode = ExitCode.ERROR_INSTALL_FAILURE;
			try {
				bool started = process.Start();
				if(started) {
					Log.WriteLine("	Process started");
					process.WaitForExit();
					exitCode = process.ExitCode;
					Log.WriteLine("	Process finished, exit code: " + exitCode);
				} else {
					Log.WriteLine("	Process start failed");
				}
			} catch (Exception ex) {
				Log.WriteLine("	Exception: " + ex.Message);
			}

			switch(exitCode) {
				case ExitCode.ERROR_SUCCESS:
					Result = ResultType.Succeeded;
					break;
				// 3010 means installed but waiting for a restart: it counts as success and is
				// reported through WantReboot.
				case ExitCode.ERROR_SUCCESS_REBOOT_REQUIRED:
					WantReboot = true;
					Result = ResultType.Succeeded;
					break;
				case ExitCode.ERROR_INSTALL_USEREXIT:
					Result = ResultType.Cancelled;
					break;
				default:
					break;
			}
		}
		private static int MinDotNetFrameworkVersion = 461808;
	}

	public class DotNetOperation : PrerequisiteOperation {
		public DotNetOperation() {
			Log.WriteLine("Creating DotNetOperation");
		}

		public override string[] GetArgs() {
			return new string[]{
				"/Operation=InstallDotNet",
			};
		}

		public static Operation CreateFromArgs(Args args) {
			if(args.GetStringArg("Operation") == "InstallDotNet") {
				return new DotNetOperation();
			}
			return null;
		}

		public override bool HasProgress {
			get {
				return false;
			}
		}

		public override string StatusText {
			get {
				return Strings.DotNetWaitingMessage;
			}
		}

		public override void Go(App app) {
			Thread thread = new Thread(ThreadProc);
			thread.Start();
		}

		private void ThreadProc() {
			Log.WriteLine("Running DotNetOperation");
			DotNetInstall install = new DotNetInstall();
			install.Run();
			// Cancelled and Failed each get their own message; only success sets Succeeded, and
			// ResultText is left untouched then.
			if(install.Result == DotNetInstall.ResultType.Cancelled) {
				ResultText = Strings.DotNetCancelledMessage;
			} else if(install.Result == DotNetInstall.ResultType.Failed) {
				ResultText = Strings.DotNetFailedMessage;
			} else {
				Succeeded = true;
			}
			WantReboot = install.WantReboot;
			// Finished and the other results are set before the notification, so listeners read
			// the final values.
			Finished = true;
			Log.WriteLine(".NET install finished");
			Log.WriteLine("	Want reboot: " + WantReboot);
			NotifyUpdated(Notification.DotNetFinished);
		}
	}
}
