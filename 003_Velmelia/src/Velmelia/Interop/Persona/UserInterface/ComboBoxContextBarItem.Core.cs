using System.Collections.Generic;
using System.ComponentModel;

namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// A context bar item that offers a list of choices. Hovering a choice makes it the preview item;
    /// picking one makes it the selected item.
    /// </summary>
    public class ComboBoxContextBarItem : ContextBarItem
    {
        /// <summary>
        /// One choice of the list: the text shown and the value it stands for.
        /// </summary>
        public class Item : INotifyPropertyChanged
        {
            private string m_text;
            private object m_data;
            private bool m_isChecked;

            public Item()
            {
            }

            public Item(string text, object data)
            {
                m_text = text;
                m_data = data;
            }

            public event PropertyChangedEventHandler PropertyChanged;

            public virtual string Text
            {
                get { return m_text; }
                set
                {
                    if (m_text != value)
                    {
                        m_text = value;
                        OnPropertyChanged("Text");
                    }
                }
            }

            public virtual object Data
            {
                get { return m_data; }
                set
                {
                    if (!object.Equals(m_data, value))
                    {
                        m_data = value;
                        OnPropertyChanged("Data");
                    }
                }
            }

            public virtual bool IsChecked
            {
                get { return m_isChecked; }
                set
                {
                    if (m_isChecked != value)
                    {
                        m_isChecked = value;
                        OnIsCheckedChanged();
                        OnPropertyChanged("IsChecked");
                    }
                }
            }

            public override string ToString()
            {
                return m_text ?? string.Empty;
            }

            protected virtual void OnIsCheckedChanged()
            {
            }

            protected virtual void OnPropertyChanged(string propertyName)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        protected List<Item> m_items;
        protected Item m_selectedItem;
        protected Item m_previewItem;

        /// <summary>
        /// Above zero while the selection is being set by code rather than by the user.
        /// </summary>
        protected int m_selLock;

        private bool m_allowTextInput;

        public ComboBoxContextBarItem()
        {
        }

        /// <summary>
        /// The choices; built by Populate the first time they are asked for.
        /// </summary>
        public virtual List<Item> Items
        {
            get
            {
                if (m_items == null)
                    Populate();
                return m_items;
            }
        }

        public virtual Item SelectedItem
        {
            get { return m_selectedItem; }
            set
            {
                if (m_selectedItem != value)
                {
                    m_selectedItem = value;
                    OnSelectedItemChanged();
                    OnPropertyChanged("SelectedItem");
                }
            }
        }

        public virtual Item PreviewItem
        {
            get { return m_previewItem; }
            set
            {
                if (m_previewItem != value)
                {
                    m_previewItem = value;
                    OnPreviewItemChanged();
                    OnPropertyChanged("PreviewItem");
                }
            }
        }

        /// <summary>
        /// True when the user may type a value instead of picking one.
        /// </summary>
        public virtual bool AllowTextInput
        {
            get { return m_allowTextInput; }
            set
            {
                if (m_allowTextInput != value)
                {
                    m_allowTextInput = value;
                    OnPropertyChanged("AllowTextInput");
                }
            }
        }

        /// <summary>
        /// Selects, as code rather than as the user, the first choice whose data equals
        /// <paramref name="data"/>; nothing is selected when none does.
        /// </summary>
        public void SelectItemWithData(object data)
        {
            Item found = null;
            foreach (Item item in Items)
            {
                if (item != null && object.Equals(item.Data, data))
                {
                    found = item;
                    break;
                }
            }

            m_selLock++;
            try
            {
                SelectedItem = found;
            }
            finally
            {
                m_selLock--;
            }
        }

        /// <summary>
        /// Builds the list of choices.
        /// </summary>
        protected virtual void Populate()
        {
            m_items = new List<Item>();
            OnPropertyChanged("Items");
        }

        protected virtual void OnSelectedItemChanged()
        {
        }

        protected virtual void OnPreviewItemChanged()
        {
        }
    }
}
