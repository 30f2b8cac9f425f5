using System;
using System.Collections;
using System.Collections.Generic;

namespace Velmelia.Windows.UI.Studio
{
    /// <summary>
    /// A studio object that holds others in order: a book holds pages, a shelf holds books and
    /// shelves, a site holds dock roots. An object stands in one group at a time.
    /// </summary>
    public abstract class StudioGroup : StudioObject, IEnumerable<StudioObject>
    {
        private readonly StudioObjectCollection m_children;

        protected StudioGroup()
        {
            m_children = new StudioObjectCollection(this);
        }

        public StudioObjectCollection Children
        {
            get { return m_children; }
        }

        public bool HasChildren
        {
            get { return m_children.Count > 0; }
        }

        public void Add(StudioObject child)
        {
            Insert(m_children.Count, child);
        }

        /// <summary>
        /// Puts the child at the index (at the end for a negative index or one past the end),
        /// taking it out of the group it stood in first.
        /// </summary>
        public void Insert(int index, StudioObject child)
        {
            if (child == null)
            {
                throw new ArgumentNullException(nameof(child));
            }
            if (child.Parent == this)
            {
                int oldIndex = m_children.IndexOf(child);
                if (index < 0 || index >= m_children.Count)
                {
                    index = m_children.Count - 1;
                }
                else if (oldIndex < index)
                {
                    index--;
                }
                m_children.Move(oldIndex, index);
                return;
            }
            if (index < 0 || index > m_children.Count)
            {
                index = m_children.Count;
            }
            m_children.Insert(index, child);
        }

        public bool Remove(StudioObject child)
        {
            if (!m_children.Remove(child))
            {
                return false;
            }
            if (child.IsSelected)
            {
                child.IsSelected = false;
                if (m_children.Count > 0)
                {
                    Select(m_children[0]);
                }
            }
            if (m_children.Count == 0 && IsRemovedWhenEmpty)
            {
                Detach();
            }
            return true;
        }

        /// <summary>
        /// Whether the group leaves its parent when its last child is taken out (a book without
        /// pages, a shelf without books, a float site whose window has nothing left to show).
        /// </summary>
        protected virtual bool IsRemovedWhenEmpty
        {
            get { return false; }
        }

        /// <summary>Makes the child the selected one of this group.</summary>
        public virtual void Select(StudioObject child)
        {
            foreach (StudioObject ob in m_children)
            {
                ob.IsSelected = ReferenceEquals(ob, child);
            }
        }

        public override StudioObject Find(Predicate<StudioObject> match)
        {
            StudioObject found = base.Find(match);
            if (found != null)
            {
                return found;
            }
            foreach (StudioObject child in m_children)
            {
                found = child.Find(match);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        public IEnumerator<StudioObject> GetEnumerator()
        {
            return m_children.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
