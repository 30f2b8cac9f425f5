using System;
using System.ComponentModel;
using System.Windows;

namespace Velmelia.Affinity.UI.Dialogs
{
	/// <summary>
	/// Asks for the name of an item (a category, a property). The dialog binds to itself; OK
	/// closes it only while the name holds more than blanks.
	/// </summary>
	public partial class ItemNameDialog : AffinityDialog, INotifyPropertyChanged
	{
		private string _caption;
		private string _warning;
		private string _itemName;

		public ItemNameDialog()
		{
			InitializeComponent();
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public string Caption
		{
			get { return _caption; }
			set
			{
				if (_caption != value)
				{
					_caption = value;
					OnPropertyChanged("Caption");
				}
			}
		}

		/// <summary>
		/// Shown under the name when not null.
		/// </summary>
		public string Warning
		{
			get { return _warning; }
			set
			{
				if (_warning != value)
				{
					_warning = value;
					OnPropertyChanged("Warning");
					OnPropertyChanged("HasWarning");
				}
			}
		}

		public bool HasWarning => _warning != null;

		public string ItemName
		{
			get { return _itemName; }
			set
			{
				if (_itemName != value)
				{
					_itemName = value;
					OnPropertyChanged("ItemName");
					// InputIsValid depends on the name, so its change is raised together.
					OnPropertyChanged("InputIsValid");
				}
			}
		}

		/// <summary>
		/// When given, a name is valid only when it also passes this check.
		/// </summary>
		public Func<string, bool> NameValidator { get; set; }

		public bool InputIsValid => !string.IsNullOrWhiteSpace(_itemName) && (NameValidator == null || NameValidator(_itemName));

		/// <summary>
		/// As in ReplaceItemDialog: a null title or caption becomes empty, a null warning stays
		/// null; the name starts as given.
		/// </summary>
		public void InitializeDialog(string title, string caption, string itemName, string warning)
		{
			Title = (title == null) ? "" : title;
			Caption = (caption == null) ? "" : caption;
			Warning = warning;
			ItemName = itemName;

			DataContext = this;

			SizeToContent = SizeToContent.WidthAndHeight;
			ResizeMode = ResizeMode.NoResize;
		}

		protected override bool Validate()
		{
			return InputIsValid;
		}

		private void OnPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
