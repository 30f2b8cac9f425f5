using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Windows;

using SetupUI.Resources.Strings;

namespace SetupUI {
	/// <summary>
	/// The installer's user interface. Its /Name=Value arguments name one operation, which runs
	/// elevated: an unelevated start runs this program again elevated with the operation's own
	/// arguments and returns its exit code. The elevated process runs the operation and shows its
	/// status, progress, files-in-use question and result.
	/// </summary>
	public class App : Application {
		[STAThread]
		public static int Main(string[] args) {
			App app = new App();
			return app.Run();
		}

		/// <summary>
		/// The first Windows Installer package beside this program, or null when there is none.
		/// </summary>
		public string MsiPath {
			get {
				return Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.msi").FirstOrDefault();
			}
		}

		protected override void OnStartup(StartupEventArgs e) {
			base.OnStartup(e);
			ShutdownMode = ShutdownMode.OnExplicitShutdown;

			Args args = new Args(e.Args);
			bool elevated = args.GetBoolArg("Elevated") == true;
			if(args.GetBoolArg("Log") == true) {
				Log.Open();
			}
			Log.SetElevated(elevated);

			m_operation = CreateOperation(args);
			if(m_operation == null) {
				MessageBox.Show(Strings.UnknownOperationMessage, Strings.SetupTitle, MessageBoxButton.OK, MessageBoxImage.Error);
				Finish(ERROR_INVALID_PARAMETER);
				return;
			}

			if(!elevated && !IsElevated()) {
				Finish(RunElevated(m_operation, Log.IsOpen));
				return;
			}

			m_dialog = new ProgressDialog(m_operation);
			m_dialog.Closed += OnDialogClosed;
			MainWindow = m_dialog;
			m_dialog.Show();

			m_operation.Updated += OnOperationUpdated;
			m_operation.Go(this);
		}

		static Operation CreateOperation(Args args) {
			return InstallOperation.CreateFromArgs(args) ?? DotNetOperation.CreateFromArgs(args);
		}

		static bool IsElevated() {
			using(WindowsIdentity identity = WindowsIdentity.GetCurrent()) {
				return new WindowsPrincipal(identity).IsInRole(WindowsBuiltInRole.Administrator);
			}
		}

		/// <summary>
		/// Returns the elevated process's exit code, or ERROR_INSTALL_USEREXIT when elevation is
		/// declined.
		/// </summary>
		static int RunElevated(Operation operation, bool log) {
			ProcessStartInfo startInfo = new ProcessStartInfo();
			startInfo.FileName = Environment.ProcessPath;
			startInfo.Arguments = string.Join(" ", operation.GetArgs()) + " /Elevated=True" + (log ? " /Log=True" : "");
			// The log and DotNet.exe are found in the current folder, which an elevated start
			// would otherwise leave at the system folder.
			startInfo.WorkingDirectory = Environment.CurrentDirectory;
			startInfo.UseShellExecute = true;
			startInfo.Verb = "runas";
			Log.WriteLine("Running elevated: " + startInfo.Arguments);
			// The elevated process writes the same log, so this one lets go of it until that ends.
			Log.Close();
			try {
				using(Process process = Process.Start(startInfo)) {
					process.WaitForExit();
					if(log) {
						Log.Open();
					}
					Log.WriteLine("Elevated process finished, exit code: " + process.ExitCode);
					return process.ExitCode;
				}
			} catch(Win32Exception ex) {
				if(log) {
					Log.Open();
				}
				Log.WriteLine("Elevation failed: " + ex.Message);
				return (int)Msi.ERROR.INSTALL_USEREXIT;
			}
		}

		/// <summary>
		/// Runs on the operation's thread. The files-in-use question is taken here, while the
		/// operation still holds it, and answered on the UI thread.
		/// </summary>
		void OnOperationUpdated(object sender, NotificationEventArgs e) {
			MsiOperation msiOperation = m_operation as MsiOperation;
			FilesInUse filesInUse = e.Notification == Notification.StartFilesInUse && msiOperation != null ? msiOperation.FilesInUse : null;
			Dispatcher.BeginInvoke(new Action(() => {
				if(filesInUse != null) {
					FilesInUseDialog filesInUseDialog = new FilesInUseDialog(filesInUse);
					filesInUseDialog.Owner = m_dialog;
					filesInUseDialog.ShowDialog();
					filesInUse.SetResult(filesInUseDialog.Result);
				}
				m_dialog.UpdateFromOperation();
			}));
		}

		void OnDialogClosed(object sender, EventArgs e) {
			PrerequisiteOperation prerequisite = m_operation as PrerequisiteOperation;
			bool succeeded = prerequisite != null ? prerequisite.Succeeded : m_operation.ResultText == Strings.SuccessResultMessage;
			if(!succeeded) {
				Finish(ERROR_INSTALL_FAILURE);
			} else {
				Finish(m_operation.WantReboot ? (int)Msi.ERROR.SUCCESS_REBOOT_REQUIRED : (int)Msi.ERROR.SUCCESS);
			}
		}

		void Finish(int exitCode) {
			Log.WriteLine("Exit code: " + exitCode);
			Log.Close();
			Shutdown(exitCode);
		}

		const int ERROR_INVALID_PARAMETER = 87;
		const int ERROR_INSTALL_FAILURE = 1603;

		Operation m_operation;
		ProgressDialog m_dialog;
	}
}
