/*
 * Event data that carries one Notification value, set once at construction.
 */
using System.ComponentModel.Design;
using System.Windows;

namespace SetupUI {
	public class NotificationEventArgs : System.EventArgs {
		public NotificationEventArgs(Notification notification) {
			Notification = notification;
		}
		public Notification Notification { get; private set; }
	}
}
