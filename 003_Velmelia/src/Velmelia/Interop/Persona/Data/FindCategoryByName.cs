/*
 * Value-type predicate matching any AssetsPageDataSource.Category whose Name equals the
 * constructor's name, compared ordinally.
 */
using System.ComponentModel;


namespace Velmelia.Interop.Persona.Data
{
    internal struct FindCategoryByName
    {
        public FindCategoryByName(string name)
        {
            m_name = name;
        }

        public bool IsMatch(AssetsPageDataSource.Category category)
        {
            return category.Name == m_name;
        }

        private string m_name;
    }
}
