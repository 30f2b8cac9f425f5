/*
 * Stores a list of category strings and the selected category's index, and raises a
 * property-change notification whenever either value actually changes.
 */
using System.Collections.Generic;

namespace Velmelia.Interop.Persona.Data
{
	public partial class CategoryListItem : ReflectedCustomPlaceholderItem
	{
		EditTextStyleDataSource		m_dataSource;
		List<
		global::System.String>		m_categories;
		int							m_currentCategory;
		bool						m_inUpdate;

		public virtual List<
		global::System.String> Categories
		{
			get { return m_categories; }
			set
			{
				// List<T> does not override Equals, so this compares references: assigning another
				// list with the same strings still notifies.
				if (m_categories == null? value != null : !m_categories.Equals(value))
				{
					m_categories = value;
					OnPropertyChanged(nameof(Categories));
				}
			}
		}

		public virtual int CurrentCategory
		{
			get { return m_currentCategory; }
			set
			{
				if (!m_currentCategory.Equals(value))
				{
					m_currentCategory = value;
					// The category-change hook runs before listeners hear of the new index.
					OnCurrentCategoryChanged();
					OnPropertyChanged(nameof(CurrentCategory));
				}
			}
		}

		public CategoryListItem(EditTextStyleDataSource dataSource)
		{
			m_dataSource = dataSource;

			m_currentCategory = 0;
			m_inUpdate = false;
		}
	}
}
