using System.Collections.Generic;

namespace Velmelia.Interop.Persona
{
	/// <summary>
	/// Provides an UI element with a choice of multiple items, displayed as a button set.
	/// Binds to a boolean property on a setter object.
	/// </summary>
	public partial class BoolButtonSetReflectedItem : ReflectableItem
	{
		/// <summary>
		/// Encapsulates each individual button in the button.
		/// </summary>
		public class Item
		{
			private int m_value;
			private string m_name;
			private string m_desc;

			/// <summary>
			/// Description stays null when this overload is used, so ToolTip also returns null
			/// unless a subclass overrides it.
			/// </summary>
			public Item(int value, string name, string desc)
			{
				m_value = value;
				m_name = name;
				m_desc = desc;
			}

			public Item(int value, string name)
			{
				m_value = value;
				m_name = name;
			}

			/// <summary>
			/// Display name of this button.
			/// </summary>
			public virtual string Name { get { return m_name; } }
			/// <summary>
			/// Full description of this option, displayed on selection.
			/// </summary>
			public virtual string Description { get { return m_desc; } }
			/// <summary>
			/// Value of this option, set on the bound property object when selected.
			/// </summary>
			public virtual int Value { get { return m_value; } }
			/// <summary>
			/// Text for the mouse tool tip.
			/// Uses the description if not overwritten.
			/// </summary>
			public virtual string ToolTip { get { return m_desc; } }
		}

		private List<Item> m_items;

		private Item m_currentItem;

		/// <summary>
		/// Exposes the backing list read-only; callers cannot add or remove buttons through this
		/// property.
		/// </summary>
		public virtual IReadOnlyList<Item> Items { get { return this.m_items; } }

		public virtual Item CurrentItem
		{
			get { return this.m_currentItem; }
			set
			{
				// Reassigning the same item returns early, so OnCurrentItemChanged and the
				// CurrentItem notification fire only on a real change.
				if (this.m_currentItem == value)
				{
					return;
				}
				this.m_currentItem = value;
				// The change hook runs before the property notification, so listeners reacting to
				// CurrentItem see whatever state the hook has already applied.
				this.OnCurrentItemChanged();
				this.OnPropertyChanged("CurrentItem");
			}
		}
	}
}
