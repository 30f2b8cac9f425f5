/*
 * A dialog that acts as its own binding source for choosing or naming a replacement item.
 * InitializeDialog must be called first: it sets the item list, title, caption and warning, clears
 * the current item, then makes the dialog its own DataContext. Property setters raise change
 * notifications, so bindings follow later changes.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.UI.Dialogs
{
	public partial class ReplaceItemDialog : AffinityDialog, INotifyPropertyChanged
	{
		#region Fields and Properties

		private ReplaceItem _item;

		private string _caption;
		private string _warning;

		private List<ReplaceItem> _items;

		private bool _showIcon = true;
		#endregion

		#region Constructors

		public ReplaceItemDialog()
		{
			InitializeComponent();
		}
		#endregion

		#region Events

		/// <inheritdoc/>
		public event PropertyChangedEventHandler PropertyChanged;

		#endregion

		#region Public Properties

		public ReplaceItem Item 
		{
			get 
			{ 
				return _item; 
			}
			set
			{
				if (_item != value)
				{
					_item = value;
					OnPropertyChanged("Item");
                    // InputIsValid depends on Item, so it is announced alongside it.
                    OnPropertyChanged("InputIsValid");
                }
			}
		}

        /// <summary>
        /// Raises no change notification, so it must be set before bindings read it.
        /// </summary>
        public bool ShowIcon
		{
			get
			{
				return _showIcon;
			}
			set
			{
				_showIcon = value;
			}
		}

		public string Caption 
		{
			get 
			{ 
				return _caption; 
			}
			set
			{
				if (_caption != value)
				{
					_caption = value;
					OnPropertyChanged("Caption");
				}
			}
		}

		public string Warning 
		{
			get 
			{ 
				return _warning; 
			}
			set
			{
				if (_warning != value)
				{
					_warning = value;
					OnPropertyChanged("Warning");
				}
			}
		}

		public bool InputIsValid
		{
			get
			{
				// Valid only when an item is chosen and its Name is non-empty. For example, an
				// item with Name "" counts as invalid.
				if (Item != null && Item.Name != null && Item.Name.Length > 0)
					return true;

				return false;
			}
		}

		public List<ReplaceItem> Items 
		{
			get 
			{ 
				return _items; 
			}
			// Raises no notification, so it is assigned before DataContext is set and bindings
			// read it then.
			private set
			{
				_items = value;
			}
		}

        #endregion

        #region Public Methods

        public void InitializeDialog(List<ReplaceItem> items, string title, string caption, string warning)
		{
			Items = items;

			Title = (title == null) ? "" : title;
			Caption = (caption == null) ? "" : caption;
			Warning = warning;
			// Clears any earlier choice, so a reused dialog starts with invalid input.
			Item = null;

			DataContext = this;

			SizeToContent = SizeToContent.WidthAndHeight;
			ResizeMode = ResizeMode.NoResize;
		}

		#endregion

		#region Private Methods

		private void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion
	}
}
