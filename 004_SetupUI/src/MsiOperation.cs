/*
 * Runs one Windows Installer action on a worker thread and routes the installer's messages into
 * the app. Go stores the package path and starts ThreadProc, which silences the installer's own
 * UI, registers _OnExternalUI, calls the subclass's Execute, and maps the error code it returns to
 * ResultText and WantReboot. The callback feeds progress records into MsiProgress, collects error
 * text, and logs other messages with two properties redacted. It also pauses the installer while
 * the UI answers a files-in-use prompt.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using SetupUI.Resources.Strings;

namespace SetupUI {
	public abstract class MsiOperation : Operation {
		public override double ProgressPercent {
			get {
				return m_progress.Percent;
			}
		}

		protected MsiOperation() {
		}

		public override void Go(App app) {
			m_msiPath = app.MsiPath;
			System.Threading.Thread thread = new System.Threading.Thread(ThreadProc);
			thread.Start();
		}

		/// <summary>
		/// Takes effect only at the next progress message, whose callback then returns 2 to cancel
		/// the install.
		/// </summary>
		public void Abort() {
			m_abort = true;
		}

		internal abstract Msi.ERROR Execute();

		private void ThreadProc() {
			IntPtr  dummy = IntPtr.Zero;
			// NONE turns off the installer's own dialogs so messages go to the external handler;
			// the previous level is kept for the finally block.
			var returnValue = Msi.MsiSetInternalUI(Msi.INSTALLUILEVEL.NONE, ref dummy);

			// The delegate is held in a local and kept alive by GC.KeepAlive in the finally block,
			// because native code holds only a function pointer to it.
			var onExternalUIHandler = new Msi.INSTALLUI_HANDLER_RECORD(_OnExternalUI);

			IntPtr prevHandler = System.IntPtr.Zero;
			try {
				// Fatal exits, errors, warnings, disk-space, files-in-use and progress messages
				// are always routed; verbose and info messages are added only when the log is open
				// to take them.
				Msi.INSTALLLOGMODE logMode = Msi.INSTALLLOGMODE.FATALEXIT | Msi.INSTALLLOGMODE.ERROR | Msi.INSTALLLOGMODE.WARNING | Msi.INSTALLLOGMODE.RMFILESINUSE | Msi.INSTALLLOGMODE.PROGRESS | Msi.INSTALLLOGMODE.OUTOFDISKSPACE;
				if(Log.IsOpen) {
					logMode |= Msi.INSTALLLOGMODE.VERBOSE | Msi.INSTALLLOGMODE.INFO;
				}
				Msi.MsiSetExternalUIRecord(Marshal.GetFunctionPointerForDelegate(onExternalUIHandler), logMode, System.IntPtr.Zero, out prevHandler);

				Log.WriteLine("Starting MsiOperation");
				Msi.ERROR installResult = Execute();
				m_progress.SetFinished();
				Log.WriteLine("MsiOperation result: " + installResult);
				switch(installResult) {
					case Msi.ERROR.SUCCESS_REBOOT_REQUIRED:
						ResultText = Strings.SuccessResultMessage;
						WantReboot = true;
						break;
					case Msi.ERROR.SUCCESS:
						ResultText = Strings.SuccessResultMessage;
						break;
					case Msi.ERROR.INSTALL_USEREXIT:
						ResultText = Strings.CancelledResultMessage;
						break;
					default:
						ResultText = Strings.ErrorResultMessage;
						break;
				}
				Finished = true;
				NotifyUpdated(Notification.Finished);
			} finally {
				// The previous external handler is put back only when one existed; the UI level is
				// restored either way.
				if(prevHandler != System.IntPtr.Zero) {
					var temp = new System.IntPtr();
					Msi.MsiSetExternalUIRecord(prevHandler, Msi.INSTALLLOGMODE.NONE, System.IntPtr.Zero, out temp);
				}
				Msi.MsiSetInternalUI(returnValue, ref dummy);
				GC.KeepAlive(onExternalUIHandler);
			}
		}

		string GetRecordString(System.IntPtr hRecord, uint index) {
			int size = 0;
			if(Msi.MsiRecordGetString(hRecord, index, new System.Text.StringBuilder(), ref size) == Msi.ERROR.MORE_DATA) {
				// Adds room for the null terminator. For example, "abc" reports 3 and the buffer
				// holds 4.
				size++;
				var buf = new System.Text.StringBuilder(size);
				if(Msi.MsiRecordGetString(hRecord, index, buf, ref size) == Msi.ERROR.SUCCESS) {
					return buf.ToString();
				}
			}
			return null;
		}

		string[] GetAppNames(System.IntPtr hRecord) {
			var list = new List<string>();
			// Reads the even fields 2, 4, 6 and so on as app names, and stops at the first field
			// that is missing or empty.
			for(uint index = 2;;index += 2) {
				string appName = GetRecordString(hRecord, index);
				if(string.IsNullOrEmpty(appName)) {
					break;
				}
				list.Add(appName);
			}
			return list.ToArray();
		}

		int DoFilesInUse(System.IntPtr hRecord) {
			m_filesInUse = new FilesInUse(GetAppNames(hRecord));
			Log.WriteLine("Starting FilesInUse");
			foreach(string appName in m_filesInUse.AppNames)
				Log.WriteLine("	" + appName);
			NotifyUpdated(Notification.StartFilesInUse);
			// Blocks this installer callback until the UI calls SetResult. The FilesInUse values
			// 1, 2, 4 and 5 match the Win32 codes IDOK, IDCANCEL, IDRETRY and IDIGNORE that are
			// returned to the installer.
			Int32 result = (Int32)m_filesInUse.WaitForResult();
			m_filesInUse = null;
			Log.WriteLine("Finished FilesInUse, result: " + result);
			NotifyUpdated(Notification.EndFilesInUse);
			return result;
		}

		private string FormatRecord(IntPtr context, IntPtr hRecord) {
			int size = 0;
			// Uses the same two-call sizing as GetRecordString, but a failure gives an empty
			// string rather than null, so callers can trim it and append it safely.
			if(Msi.MsiFormatRecord(context, hRecord, new System.Text.StringBuilder(), ref size) == Msi.ERROR.MORE_DATA) {
				size++;
				var buf = new System.Text.StringBuilder(size);
				if(Msi.MsiFormatRecord(context, hRecord, buf, ref size) == Msi.ERROR.SUCCESS) {
					return buf.ToString();
				}
			}
			return "";
		}

		int _OnExternalUI(IntPtr context, UInt32 messageType, IntPtr hRecord) {
			if(hRecord == System.IntPtr.Zero) {
				return 0;
			}

			// The low bits carry extra flags, so only the top byte is compared; for example,
			// 0x01000004 masks to 0x01000000, which is ERROR.
			var messageTypeFlags = (Msi.INSTALLMESSAGE)(messageType & 0xff000000);
			var messageTypeString = "";
			switch(messageTypeFlags) {
				case Msi.INSTALLMESSAGE.INFO:
					messageTypeString = "Info";
					break;
				case Msi.INSTALLMESSAGE.WARNING:
					messageTypeString = "Warning";
					break;
				case Msi.INSTALLMESSAGE.ERROR:
					messageTypeString = "Error";
					var text = FormatRecord(context, hRecord);
					// '>' characters are stripped from both ends; error texts build up in
					// ErrorText one per line, and the message is still logged below.
					text = text.Trim(new char[] { '>' });
					if(!string.IsNullOrEmpty(ErrorText)) {
						ErrorText += "\n";
					}
					ErrorText += text;
					break;
				case Msi.INSTALLMESSAGE.FATALEXIT:
					messageTypeString = "Fatal exit";
					break;
				case Msi.INSTALLMESSAGE.OUTOFDISKSPACE:
					messageTypeString = "Out of disk space";
					break;
				case Msi.INSTALLMESSAGE.RMFILESINUSE:
					return DoFilesInUse(hRecord);
				case Msi.INSTALLMESSAGE.PROGRESS:
					{
						int[] args = new int[4];
						int count = Msi.MsiRecordGetFieldCount(hRecord);
						// A record with no fields is acknowledged with 1 and leaves progress
						// unchanged.
						if(count == 0 || count < 0) {
							return 1;
						}
						for(int i = 0; i < count; i++) {
							args[i] = Msi.MsiRecordGetInteger(hRecord, i + 1);
						}
						// Field 1 picks the kind. 0 resets, with total steps in field 2 and field
						// 4 equal to 1 for script generation. 1 sets a fixed step from field 2
						// when field 3 is nonzero. 2 reports ticks moved. 3 adds to the total.
						switch(args[0]) {
							case 0:
								m_progress.Reset(args[1], args[3] == 1);
								break;
							case 1:
								m_progress.SetProgressDelta(args[2] != 0 ? args[1] : 0);
								break;
							case 2:
								m_progress.OnProgress(args[1]);
								break;
							case 3:
								m_progress.AddTotal(args[1]);
								break;
						}
					}
					NotifyUpdated(Notification.Progress);
					return m_abort ? 2 : 1;
			}
			// Only the types named above are formatted and logged; any other type returns 0, so
			// the installer treats it as unhandled.
			if(messageTypeString.Length > 0) {
				string text = FormatRecord(context, hRecord);
				text = RedactProperty(text, "PRODUCT_KEY_PROPERTY");
				text = RedactProperty(text, "EMAIL_PROPERTY");
				Log.WriteLine(messageTypeString + ": " + text);
				return 1;
			}

			return 0;
		}

		/// <summary>
		/// Cuts the text at the first "NAME = " and drops everything after it; for example,
		/// "EMAIL_PROPERTY = a; X = 1" gives "EMAIL_PROPERTY = &lt;HIDDEN&gt;".
		/// </summary>
		static String RedactProperty(String text, String propertyName) {
			int index = text.IndexOf(propertyName + " = ");
			return index >= 0 ? text.Substring(0, index + propertyName.Length) + " = <HIDDEN>" : text;
		}

		public bool Executing {
			get {
				return m_progress.CurrentState == MsiProgress.State.Execute;
			}
		}

		public FilesInUse FilesInUse {
			get {
				return m_filesInUse;
			}
		}

		MsiProgress m_progress = new MsiProgress();

		protected string m_msiPath;

		bool m_abort;

		public string Result { get; private set; }
		
		FilesInUse m_filesInUse;
	}
	
	/// <summary>
	/// Turns the installer's progress messages into one overall percentage. A first script reset
	/// moves Initial to Prepare, and a second one splits execution into three stages. The first
	/// non-script reset enters Execute, and later ones advance the stage index but never past the
	/// last stage.
	/// </summary>
	class MsiProgress {
		public enum State {
			Initial,
			Prepare,
			Execute,
			Finished
		}

		public void Reset(int totalSteps, bool isScript) {
			Log.WriteLine("Progress reset");
			Log.WriteLine("	Total steps: " + totalSteps);
			Log.WriteLine("	Is script: " + isScript);
			if(isScript) {
				if(CurrentState == State.Initial) {
					CurrentState = State.Prepare;
				} else if(CurrentState == State.Prepare) {
					m_executeStages = 3; // we have 3 execute stages
				}
			} else {
				if(CurrentState == State.Prepare) {
					CurrentState = State.Execute;
				} else if(CurrentState == State.Execute && m_executeStageIndex < m_executeStages - 1) {
					m_executeStageIndex++;
				}
			}
			// A total of zero or less becomes 1, so Update never divides by zero.
			m_stageTotal = totalSteps > 0 ? totalSteps : 1;
			m_stageProgress = 0;
			Update();
		}

		public void SetProgressDelta(int delta) {
			Log.WriteLine("Setting progress delta: " + delta);
			m_delta = delta;
		}

		public void OnProgress(int delta) {
			if(CurrentState != State.Initial) {
				// A fixed step set by an action-data message overrides the reported tick count;
				// ticks that arrive before any reset are ignored.
				m_stageProgress += m_delta != 0 ? m_delta : delta;
				Update();
			}
		}

		public void AddTotal(int delta) {
			Log.WriteLine("Adding progress total: " + delta);
			m_stageTotal += delta;
			Update();
		}

		public void SetFinished() {
			CurrentState = State.Finished;
		}

		void Update() {
			double stagePercent = (double)m_stageProgress / (double)m_stageTotal;
			double totalPercent = 0.0;
			double executeStagePercent = 1.0 / m_executeStages;

			switch(CurrentState) {
				case State.Initial:
					totalPercent = 0.0;
					break;
				case State.Prepare:
					totalPercent = stagePercent;
					break;
				case State.Execute:
					// Each execute stage is an equal share: with 3 stages, index 1 and 50 of 100
					// steps, (1 + 0.5) / 3 gives 50 percent.
					totalPercent = (m_executeStageIndex + stagePercent) / m_executeStages;
					break;
				case State.Finished:
					totalPercent = 1.0;
					break;
			}

			Percent = totalPercent * 100.0;
		}

		public double Percent { get; set; }
		public State CurrentState { get; private set; }

		int m_executeStages = 1;
		int m_executeStageIndex;
		long m_stageTotal;
		long m_delta;
		long m_stageProgress;
	}

	public abstract class PrerequisiteOperation : Operation {
		protected PrerequisiteOperation() {
		}

		public bool Succeeded { get; protected set; }
	}
}
