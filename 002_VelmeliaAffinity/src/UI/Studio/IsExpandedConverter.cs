/*
 * Two helpers for grouped collection views. A multi-value converter looks up a remembered expanded
 * state for an Expander's group, and a comparer orders groups by the Category of their GroupDef
 * name.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    /// Allow us to remember whether Expanders are expanded, given the expander and a dictionary of group names
    /// </summary>
    public class IsExpandedConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Expects values[0] to be a Dictionary<string, bool> keyed by group name and values[1]
            // to be the Expander. Fewer than two values throws IndexOutOfRangeException.
            Dictionary<string, bool> dict = values[0] as Dictionary<string, bool>;
            if (values[1] is Expander expander)
            {
                if (expander.DataContext is CollectionViewGroup group)
                {
                    // Keys are group.Name.ToString(). For example, a dictionary holding Layers
                    // mapped to true and a group named Layers yield true; any missing piece falls
                    // through to false.
                    if (dict != null && dict.ContainsKey(group.Name.ToString()))
                    {
                        return dict[group.Name.ToString()];
                    }
                }
            }

            return false;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class SortByCategory : System.Collections.IComparer
    {
        public int Compare(object lhs, object rhs)
        {
            CollectionViewGroup left = lhs as CollectionViewGroup;
            if (left != null)
            {
                CollectionViewGroup right = rhs as CollectionViewGroup;
                if (right != null)
                {
                    GroupDef leftGroup = left.Name as GroupDef;
                    if (leftGroup != null)
                    {
                        GroupDef rightGroup = right.Name as GroupDef;
                        if (rightGroup != null)
                        {
                            // Returns -1 when the left Category is lower and 1 otherwise.
                            return leftGroup.Category < rightGroup.Category ? -1 : 1;
                        }
                    }
                }
            }
            // Anything that is not a pair of CollectionViewGroups named by GroupDef compares as 0.
            return 0;
        }
    }
}
