/*
 * Enumerable suggestions that callers can filter by text, ask for an item's text, and query with
 * Any.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using System.Collections;

namespace Velmelia.Affinity.UI.Studio.Index
{
    public interface ISuggestionsSource : IEnumerable
    {
        void Filter(string text);
        string GetItemText(object value);
        bool Any();
    }
}
