using System;
using System.Collections.ObjectModel;

namespace Velmelia.Windows.UI.Studio
{
    /// <summary>
    /// The children of a studio group. An object put in takes the group as its parent, leaving
    /// the group it stood in before; an object taken out has no parent any more.
    /// </summary>
    public class StudioObjectCollection : ObservableCollection<StudioObject>
    {
        private readonly StudioGroup m_owner;

        public StudioObjectCollection(StudioGroup owner)
        {
            m_owner = owner;
        }

        protected override void InsertItem(int index, StudioObject item)
        {
            Adopt(item);
            if (index > Count)
            {
                index = Count;
            }
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, StudioObject item)
        {
            StudioObject old = this[index];
            Adopt(item);
            base.SetItem(index, item);
            old.Parent = null;
        }

        protected override void RemoveItem(int index)
        {
            StudioObject old = this[index];
            base.RemoveItem(index);
            old.Parent = null;
        }

        protected override void ClearItems()
        {
            foreach (StudioObject item in this)
            {
                item.Parent = null;
            }
            base.ClearItems();
        }

        private void Adopt(StudioObject item)
        {
            if (item == null)
            {
                throw new ArgumentNullException(nameof(item));
            }
            if (item.Parent != null)
            {
                item.Parent.Remove(item);
            }
            item.Parent = m_owner;
        }
    }
}
