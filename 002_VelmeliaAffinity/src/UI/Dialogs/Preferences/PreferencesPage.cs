/*
 * Base for preference pages: a Grid carrying a page name, an index, highlight and expanded flags,
 * and a list of searchable words. Derived pages fill Words and may override ApplyChanges and
 * RequiresRestart. ContainsStartingWith tests a search term against the name and those words.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Dialogs.Preferences
{
    public class PreferencesPage : Grid
    {
        /// <summary>
        /// IsHighlighted defaults to false and IsExpanded to true, so a new page starts expanded
        /// and unhighlighted.
        /// </summary>
        public static readonly DependencyProperty IsHighlightedProperty = DependencyProperty.Register("IsHighlighted", typeof(bool), typeof(PreferencesPage), new FrameworkPropertyMetadata(false));
        public static readonly DependencyProperty IsExpandedProperty = DependencyProperty.Register("IsExpanded", typeof(bool), typeof(PreferencesPage), new FrameworkPropertyMetadata(true));
        public static readonly DependencyProperty PageNameProperty = DependencyProperty.Register("PageName", typeof(string), typeof(PreferencesPage), new FrameworkPropertyMetadata());

        /// <summary>
        /// Starts empty and is filled by derived pages with their label texts.
        /// </summary>
        protected List<string> Words;

        public string PageName
        {
            get { return (string)GetValue(PageNameProperty); }
            set { SetValue(PageNameProperty, value); }
        }
        public int Index { get; set; }
        public bool IsHighlighted
        {
            get { return (bool)GetValue(IsHighlightedProperty); }
            set { SetValue(IsHighlightedProperty, value); }
        }
        public bool IsExpanded
        {
            get { return (bool)GetValue(IsExpandedProperty); }
            set { SetValue(IsExpandedProperty, value); }
        }

        public PreferencesPage()
        {
            Words = new List<string>();
        }

        /// <summary>
        /// Matching is a lower-cased substring test anywhere in PageName or in any word, not only
        /// at the start: "guag" matches "Language". It returns on the first hit, and an empty term
        /// matches every page because Contains of an empty string is true.
        /// </summary>
        public bool ContainsStartingWith(string wordpart)
        {
            wordpart = wordpart.ToLower();

            string pageName = PageName.ToLower();
            if (pageName.Contains(wordpart))
                return true;

            foreach (string word in Words)
            {
                string lowerWord = word.ToLower();
                if (lowerWord.Contains(wordpart))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// The default does nothing, so pages with nothing to commit need no override.
        /// </summary>
        public virtual void ApplyChanges()
        {
        }

        /// <summary>
        /// The default is false; PrefGeneralPage overrides it to ask its data source.
        /// </summary>
        public virtual bool RequiresRestart()
        {
            return false;
        }
    }
}
