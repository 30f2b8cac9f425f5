/*
 * An optional append-only log in SetupUI.log: WriteLine does nothing before Open and after Close.
 * AutoFlush pushes each line to disk, and SetElevated makes later lines start with a plus sign.
 */
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace SetupUI {
	class Log {
		public static void SetElevated(bool elevated) {
			_prefix = elevated ? "+" : "";
		}

		public static bool IsOpen {
			get {
				return _writer != null;
			}
		}

		public static void Open() {
			_writer = File.AppendText("SetupUI.log");
			_writer.AutoFlush = true;
		}

		public static void WriteLine(string str) {
			if(IsOpen) {
				_writer.WriteLine(_prefix + str);
			}
		}

		public static void Close() {
			if(IsOpen) {
				_writer.Close();
				_writer = null;
			}
		}

		static StreamWriter _writer;
		static string _prefix = "";
	}
}
