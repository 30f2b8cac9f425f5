using Velmelia.Interop.Persona;
using System.Collections.Generic;
using System.Windows.Input;

namespace Velmelia.Interop.Persona
{
	/// <summary>
	/// Adds a menu of preset choices to the plain string editor; the chosen preset still ends up in
	/// the inherited Value.
	/// </summary>
	public class StringWithPresetMenuReflectedItem : StringReflectedItem
	{
		//----------------------------------------------------------------
		/// <summary>
		/// A collection of secondary reflected items
		/// that are presented to the user to choose this item's value from.
		/// </summary>
		private List<IReflectedItem> m_options = null;
		/// <summary>
		/// Replacing the list notifies bindings, but adding to or removing from the existing List
		/// raises no change event, so assign a new list to refresh the menu.
		/// </summary>
		public virtual List<IReflectedItem> Options
		{
			get { return m_options; }
			set
			{
				if (m_options != value)
				{
					m_options = value;
					OnPropertyChanged("Options");
				}
			}
		}

		//----------------------------------------------------------------
		/// <summary>
		/// Called when the user presses the apply button in the menu. It invokes the
		/// user defined code which performs the appropriate action for this menu item.
		/// </summary>
		private ICommand m_applyCommand = null;
		public virtual ICommand ApplyCommand
		{
			get { return m_applyCommand; }
		}

		/// <summary>
		/// Empty by default; derived classes override it to perform the menu's apply action.
		/// </summary>
		protected virtual void OnApplyCommand(object parameter)
		{
		}

		private ICommand m_highlightItemCommand = null;
		public virtual ICommand HighlightedItemCommand
		{
			get { return m_highlightItemCommand; }
		}

		//----------------------------------------------------------------
		/// <summary>
		/// Command for when the preview menu is opened.  
		/// This replaces HighlightItemCommand when the user opens the preview 
		/// menu to allow the user to press Enter to select a highlighted 
		/// item in the preview menu without causing keyboard selection to interfere
		/// when the mouse is over an item in the preview menu.
		/// </summary>
		private ICommand m_previewMenuOpenCommand = null;
		/// <summary>
		/// Like the other commands here it has no setter and starts null, so views must tolerate a
		/// missing command.
		/// </summary>
		public virtual ICommand PreviewMenuOpenCommand
		{
			get { return m_previewMenuOpenCommand; }
		}
	}
}
