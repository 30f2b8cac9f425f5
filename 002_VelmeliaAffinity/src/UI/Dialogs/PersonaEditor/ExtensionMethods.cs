/*
 * Tree helpers for the tools page: a recursive walk over a tool pane item's children, and a
 * de-duplication that keeps the first element for each key.
 */
using Velmelia.Affinity.UI.Controls.Tools;
using Velmelia.Affinity.Workspaces;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;
using Velmelia.Interop.Persona.Workspaces;
using Velmelia.Windows;
using Velmelia.Windows.DragDrop;
using Velmelia.Windows.DragDrop.Utilities;
using Velmelia.Windows.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Velmelia.Affinity.UI.Dialogs.PersonaEditor
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// Pre-order depth-first: each child is yielded before its own descendants, and the
        /// starting item itself is never yielded; A with children B (holding C) and D yields B, C,
        /// D.
        /// </summary>
        public static IEnumerable<T> GetVisualDescendents<T>(this IWorkspaceToolPaneItem d) where T : IWorkspaceToolPaneItem
        {
            var children = d.Children.Count;
            for (var i = 0; i < children; i++)
            {
                var item = d.Children[i];
                if (item is T t)
                {
                    yield return t;
                }

                foreach (var child in GetVisualDescendents<T>((T)item))
                {
                    yield return child;
                }
            }
        }

        public static IEnumerable<T> DistinctBy<T, TKey>(this IEnumerable<T> enumerable, Func<T, TKey> keySelector)
        {
            // GroupBy keeps keys in order of first appearance, so the result keeps the first
            // element per key in source order.
            return enumerable.GroupBy(keySelector).Select(grp => grp.First());
        }
    }
}
