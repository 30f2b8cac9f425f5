using System;
using System.Collections.Generic;

namespace SetupUI {
	/// <summary>
	/// Reads /Name=Value command-line arguments, the form that Operation.GetArgs writes. Names
	/// are case-insensitive and a later argument replaces an earlier one of the same name. A value
	/// in double quotes is unquoted. An argument not of that form is skipped.
	/// </summary>
	public class Args {
		public Args(string[] args) {
			foreach(string arg in args) {
				int equals = arg.IndexOf('=');
				if(!arg.StartsWith("/") || equals < 2) {
					Log.WriteLine("Ignoring argument: " + arg);
					continue;
				}
				string name = arg.Substring(1, equals - 1);
				string value = arg.Substring(equals + 1);
				if(value.Length >= 2 && value.StartsWith("\"") && value.EndsWith("\"")) {
					value = value.Substring(1, value.Length - 2);
				}
				m_args[name] = value;
			}
		}

		/// <summary>
		/// Returns null when the argument is missing.
		/// </summary>
		public string GetStringArg(string name) {
			string value;
			return m_args.TryGetValue(name, out value) ? value : null;
		}

		/// <summary>
		/// Returns null when the argument is missing or is neither True nor False.
		/// </summary>
		public bool? GetBoolArg(string name) {
			bool value;
			string text = GetStringArg(name);
			if(text != null && bool.TryParse(text, out value)) {
				return value;
			}
			return null;
		}

		Dictionary<string, string> m_args = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
	}
}
