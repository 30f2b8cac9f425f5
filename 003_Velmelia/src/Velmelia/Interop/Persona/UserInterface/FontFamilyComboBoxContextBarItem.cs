using System.Collections.Generic;

namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// A combo box of font families. The families picked most recently are remembered, most
    /// recent first, and shown at the top of the list.
    /// </summary>
    public class FontFamilyComboBoxContextBarItem : ComboBoxContextBarItem
    {
        /// <summary>
        /// An entry of the list that names a font family.
        /// </summary>
        public class FamilyComboBoxContextBarItem : Item
        {
            public FamilyComboBoxContextBarItem(string fontFamily)
                : base(fontFamily, fontFamily)
            {
            }
        }

        /// <summary>
        /// The recently used families, most recent first, each once; shared by every family combo box.
        /// </summary>
        private static readonly List<string> s_recentFontFamilies = new List<string>();

        /// <summary>
        /// Puts the family at the front of the recently used families; a family already there
        /// moves to the front instead of standing twice.
        /// </summary>
        public static void AddFontFamilyToRecent(string fontFamily)
        {
            lock (s_recentFontFamilies)
            {
                s_recentFontFamilies.Remove(fontFamily);
                s_recentFontFamilies.Insert(0, fontFamily);
            }
        }

        /// <summary>
        /// Orders the list so that the recently used families come first, most recent first; the
        /// other entries follow in the order they had.
        /// </summary>
        protected void UpdateRecentlyUsedItems()
        {
            List<Item> items = Items;
            List<string> recentFontFamilies;
            lock (s_recentFontFamilies)
            {
                recentFontFamilies = new List<string>(s_recentFontFamilies);
            }

            List<Item> ordered = new List<Item>(items.Count);
            foreach (string fontFamily in recentFontFamilies)
            {
                Item recent = items.Find(item => item != null && item.Text == fontFamily);
                if (recent != null)
                    ordered.Add(recent);
            }
            foreach (Item item in items)
            {
                if (!ordered.Contains(item))
                    ordered.Add(item);
            }

            m_items = ordered;
            OnPropertyChanged("Items");
        }
    }
}
