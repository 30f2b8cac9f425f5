using System;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// One row of a TableReflectedItem. A selection the user makes raises SelectionUserChanged,
    /// which the table follows; a selection set by code raises only PropertyChanged.
    /// </summary>
    public class TableRowReflectedItem : ReflectedItemBase
    {
        private bool m_isSelected;

        public virtual event EventHandler SelectionUserChanged;

        public virtual bool IsSelected
        {
            get => m_isSelected;
            set => SetIsSelected(value, true);
        }

        /// <summary>
        /// SelectionUserChanged fires before PropertyChanged. A user action that leaves the value
        /// unchanged still raises SelectionUserChanged, so clicking a selected row is reported.
        /// </summary>
        public void SetIsSelected(bool value, bool user)
        {
            if (m_isSelected != value)
            {
                m_isSelected = value;
                OnIsSelectedChanged(user);
                OnPropertyChanged("IsSelected");
            }
            else if (user)
            {
                OnIsSelectedChanged(user);
            }
        }

        private void OnIsSelectedChanged(bool user)
        {
            if (user)
            {
                SelectionUserChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
