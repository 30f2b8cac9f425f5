/*
 * HomeItem holds one item's id, position, visibility, starred flag, parent category and display
 * strings. Only Title and IsStar raise PropertyChanged, and only when the value really changes.
 * Refresh re-raises IsStar regardless of its value. Filter matches on the title alone.
 */
using System;
using System.ComponentModel;

namespace Velmelia.Interop.Persona.Data.Home
{
    public class HomeItem : DisposableObject, INotifyPropertyChanged
    {
        #region Member Variables
        /// <summary>
        /// Only constructors assign the id, and ID has no setter.
        /// </summary>
        private int m_id;
        /// <summary>
        /// Every constructor starts the index at 0, so callers must assign Index afterwards.
        /// </summary>
        private int m_index;
        private bool m_hidden = false;
        private bool m_star;
        
        /// <summary>
        /// This stays null when the parameterless constructor is used.
        /// </summary>
        private HomeCategory m_parent;

        private string m_title;
        private string m_image;
        /// <summary>
        /// The three- and four-argument constructors set the tooltip to the title. The two- and
        /// zero-argument constructors leave both the tooltip and m_image null.
        /// </summary>
        private string m_tooltip;
        #endregion

        #region "Constructors"
        public HomeItem(int id, HomeCategory parent, string title, string image, string tooltip)
        {
            m_id = id;
            m_index = 0;
            m_parent = parent;
            m_title = title;
            m_image = image;
            m_tooltip = tooltip;
        }

        public HomeItem(int id, HomeCategory parent, string title, string image)
        {
            m_id = id;
            m_index = 0;
            m_parent = parent;
            m_title = title;
            m_image = image;
            m_tooltip = title;
        }

        public HomeItem(int id, HomeCategory parent, string title)
        {
            m_id = id;
            m_index = 0;
            m_parent = parent;
            m_title = title;
            m_image = "";
            m_tooltip = title;
        }

        public HomeItem(int id, HomeCategory parent)
        {
            m_id = id;
            m_index = 0;
            m_parent = parent;
            m_title = string.Empty;
        }

        public HomeItem()
        {
            m_id = 0;
            m_index = 0;
            m_title = string.Empty;
        }
        #endregion

        #region Public Methods

        public virtual int ID
        {
            get { return m_id; }
        }

        public virtual int Index
        {
            get { return m_index; }
            set { m_index = value; }
        }

        public virtual bool IsHidden
        {
            get { return m_hidden; }
            set { m_hidden = value; }
        }

        public virtual bool IsStar
        {
            get { return m_star; }
            set
            {
                // The guard prevents repeat events: setting IsStar to true twice raises only one
                // notification.
                if (m_star != value)
                {
                    m_star = value;
                    OnPropertyChanged("IsStar");
                }
            }
        }

        public virtual string Title
        {
            get { return m_title; }
            set
            { 
                // String != compares by value, so assigning an equal title raises nothing.
                if (m_title != value)
                {
                    m_title = value; 
                    OnPropertyChanged("Title");
                }
            }
        }

        public virtual string Image
        {
            get { return m_image; }
            // Like ToolTip and Parent, this setter notifies no listener.
            set {m_image = value; }
        }

        public virtual string ToolTip
        {
            get { return m_tooltip; }
            set { m_tooltip = value; }
        }
        
        public virtual HomeCategory Parent
        {
            get { return m_parent; }
            set { m_parent = value; }
        }

        public override string ToString()
        {
            return m_title;
        }

        /// <summary>
        /// This returns the raw title. Listeners get "Title" events, never "FormattedTitle".
        /// </summary>
        public string FormattedTitle
        {
            get { return m_title;}
        }

        public virtual bool CanEdit
        {
            get { return true; }
        }

        public virtual bool CanOpen
        {
            get { return true; }
        }

        /// <summary>
        /// The pinned argument is ignored here. A null or empty filter matches every item;
        /// otherwise the match is a current-culture, case-insensitive substring test, so "rep"
        /// matches "Monthly Report".
        /// </summary>
        public virtual bool Filter(string filterText, bool pinned)
        {
            if (!string.IsNullOrEmpty(filterText))
            {
                return (this.Title.IndexOf(filterText, StringComparison.CurrentCultureIgnoreCase) >= 0);
            }

            return true; 
        }

        public virtual void AddFavourite()
        {
        }

        public virtual void RemoveFavourite()
        {
        }

        /// <summary>
        /// This raises the event even when nothing changed, so listeners re-read IsStar, which
        /// subclasses may override.
        /// </summary>
        public virtual void Refresh()
        {
            OnPropertyChanged("IsStar");
        }

        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Does nothing when there are no subscribers.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
