using Velmelia.Windows;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace Velmelia.Affinity.UI.Studio
{
	/// <summary>
	/// Represents a menu item
	/// </summary>
	public class MenuItemViewModel : NotifyPropertyChanged
	{
		private string caption;
		private ICommand command;
		private object commandParameter;

		/// <summary>
		/// Passes straight through to the base; [CallerMemberName] is kept so overrides can call it
		/// without naming the property.
		/// </summary>
		protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			base.OnPropertyChanged(propertyName);
		}

		/// <summary>
		/// Gets or sets the caption for the menu item
		/// </summary>
		public string Caption
		{
			get { return caption; }
			set
			{
				// Setters raise change notification only when the value differs; reference types
				// are compared by reference.
				if (caption != value)
				{
					caption = value;
					OnPropertyChanged(nameof(Caption));
				}
			}
		}

		/// <summary>
		/// Gets or sets the command to execute when the menu item is clicked
		/// </summary>
		public ICommand Command
		{
			get { return command; }
			set
			{
				if (command != value)
				{
					command = value;
					OnPropertyChanged(nameof(Command));
				}
			}
		}

		/// <summary>
		/// Gets or sets the parameter passed to the command
		/// </summary>
		public object CommandParameter
		{
			get { return commandParameter; }
			set
			{
				if (commandParameter != value)
				{
					commandParameter = value;
					OnPropertyChanged(nameof(CommandParameter));
				}
			}
		}
	}
}
