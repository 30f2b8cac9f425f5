using System;

namespace Velmelia.Windows.UI.Studio
{
    /// <summary>
    /// A page of the studio (a panel): the content it shows, its titles, and the identifier that
    /// the window profile records it by. A page stands in a book, or floats on its own.
    /// </summary>
    public class StudioPage : StudioObject
    {
        private object m_content;

        public StudioPage(string id)
        {
            Id = id;
        }

        public StudioPage(string id, uint uid) : this(id)
        {
            UId = uid;
        }

        /// <summary>
        /// A page known by its identifier alone; the window profile records it by the name of its
        /// page type.
        /// </summary>
        public StudioPage(uint uid) : this(null, uid)
        {
        }

        /// <summary>The name the window profile records the page by.</summary>
        public string Id { get; private set; }

        /// <summary>The identifier of the page among the program's pages.</summary>
        public uint UId { get; private set; }

        public string Title { get; set; }

        /// <summary>The title on the page's tab when its book is narrow.</summary>
        public string ShortTitle { get; set; }

        /// <summary>
        /// What the page shows. Until it is set, the page manager's content factory makes it the
        /// first time it is asked for.
        /// </summary>
        public object Content
        {
            get
            {
                if (m_content == null && PageManager.Instance.ContentFactory != null)
                {
                    m_content = PageManager.Instance.ContentFactory(this);
                }
                return m_content;
            }
            set { m_content = value; }
        }

        /// <summary>
        /// Whether the page is in front: shown, the selected page of its book, and in groups
        /// that are all shown.
        /// </summary>
        public bool IsActive
        {
            get
            {
                for (StudioObject ob = this; ob != null; ob = ob.Parent)
                {
                    if (!ob.IsVisible)
                    {
                        return false;
                    }
                    if (ob.Parent is StudioBook book && !ReferenceEquals(book.SelectedChild, ob))
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>Raised when the page is shown after being hidden.</summary>
        public event EventHandler<StudioPageVisibilityEventArgs> Shown;

        /// <summary>Raised when the page is hidden after being shown.</summary>
        public event EventHandler<StudioPageVisibilityEventArgs> Hidden;

        protected override void OnIsVisibleChanged(bool isVisible)
        {
            EventHandler<StudioPageVisibilityEventArgs> handler = isVisible ? Shown : Hidden;
            if (handler != null)
            {
                handler(this, new StudioPageVisibilityEventArgs());
            }
        }

        public override string ToString()
        {
            return Title ?? Id;
        }
    }
}
