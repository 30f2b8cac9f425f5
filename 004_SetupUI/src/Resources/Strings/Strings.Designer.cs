namespace SetupUI.Resources.Strings {
	using System;

	/// <summary>
	///   A strongly-typed resource class, for looking up localized strings, etc.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class Strings {

		private static global::System.Resources.ResourceManager resourceMan;

		private static global::System.Globalization.CultureInfo resourceCulture;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal Strings() {
		}

		/// <summary>
		///   Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SetupUI.Resources.Strings.Strings", typeof(Strings).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}

		/// <summary>
		///   Overrides the current thread's CurrentUICulture property for all
		///   resource lookups using this strongly typed resource class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Cancel Button.
		/// </summary>
		internal static string CancelButton {
			get {
				return ResourceManager.GetString("CancelButton", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Cancelled Result Message.
		/// </summary>
		internal static string CancelledResultMessage {
			get {
				return ResourceManager.GetString("CancelledResultMessage", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Close Applications Button.
		/// </summary>
		internal static string CloseApplicationsButton {
			get {
				return ResourceManager.GetString("CloseApplicationsButton", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Close Button.
		/// </summary>
		internal static string CloseButton {
			get {
				return ResourceManager.GetString("CloseButton", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Dot Net Cancelled Message.
		/// </summary>
		internal static string DotNetCancelledMessage {
			get {
				return ResourceManager.GetString("DotNetCancelledMessage", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Dot Net Failed Message.
		/// </summary>
		internal static string DotNetFailedMessage {
			get {
				return ResourceManager.GetString("DotNetFailedMessage", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Dot Net Waiting Message.
		/// </summary>
		internal static string DotNetWaitingMessage {
			get {
				return ResourceManager.GetString("DotNetWaitingMessage", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Error Result Message.
		/// </summary>
		internal static string ErrorResultMessage {
			get {
				return ResourceManager.GetString("ErrorResultMessage", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Files In Use Message.
		/// </summary>
		internal static string FilesInUseMessage {
			get {
				return ResourceManager.GetString("FilesInUseMessage", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Ignore Button.
		/// </summary>
		internal static string IgnoreButton {
			get {
				return ResourceManager.GetString("IgnoreButton", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Installing Message.
		/// </summary>
		internal static string InstallingMessage {
			get {
				return ResourceManager.GetString("InstallingMessage", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Preparing Message.
		/// </summary>
		internal static string PreparingMessage {
			get {
				return ResourceManager.GetString("PreparingMessage", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Reboot Required Message.
		/// </summary>
		internal static string RebootRequiredMessage {
			get {
				return ResourceManager.GetString("RebootRequiredMessage", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Retry Button.
		/// </summary>
		internal static string RetryButton {
			get {
				return ResourceManager.GetString("RetryButton", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Setup Title.
		/// </summary>
		internal static string SetupTitle {
			get {
				return ResourceManager.GetString("SetupTitle", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Success Result Message.
		/// </summary>
		internal static string SuccessResultMessage {
			get {
				return ResourceManager.GetString("SuccessResultMessage", resourceCulture);
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Unknown Operation Message.
		/// </summary>
		internal static string UnknownOperationMessage {
			get {
				return ResourceManager.GetString("UnknownOperationMessage", resourceCulture);
			}
		}
	}
}
