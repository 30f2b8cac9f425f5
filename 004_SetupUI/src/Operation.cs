using System;

namespace SetupUI {
	/// <summary>
	/// Base class of the installer's operations. An operation is written to a command line by
	/// GetArgs and read back by the CreateFromArgs of its class. Updated is raised on the thread
	/// that runs the operation.
	/// </summary>
	public abstract class Operation {
		public event EventHandler<NotificationEventArgs> Updated;

		public abstract string[] GetArgs();

		public abstract void Go(App app);

		public abstract string StatusText { get; }

		public virtual double ProgressPercent {
			get {
				return 0.0;
			}
		}

		public virtual bool HasProgress {
			get {
				return true;
			}
		}

		public string ResultText { get; protected set; }
		public string ErrorText { get; protected set; }
		public bool   WantReboot { get; protected set; }
		public bool   Finished { get; protected set; }

		protected void NotifyUpdated(Notification notification) {
			EventHandler<NotificationEventArgs> handler = Updated;
			if(handler != null) {
				handler(this, new NotificationEventArgs(notification));
			}
		}
	}
}
