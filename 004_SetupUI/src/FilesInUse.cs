/*
 * Hands a files-in-use choice from one thread to another: WaitForResult blocks on an auto-reset
 * event until SetResult stores a choice and signals. A SetResult made first lets the wait return
 * at once.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SetupUI {
	public class FilesInUse {
		public enum Result {
			None = 0,
			Close = 1,
			Cancel = 2,
			Retry = 4,
			Ignore = 5
		};

		public string[] AppNames { get; private set; }

		private Result m_result = Result.None;
		private AutoResetEvent m_event = new AutoResetEvent(false);

		public FilesInUse(string[] appNames) {
			AppNames = appNames;
		}

		public Result WaitForResult() {
			m_event.WaitOne();
			return m_result;
		}

		public void SetResult(Result result) {
			m_result = result;
			m_event.Set();
		}
	};
}
