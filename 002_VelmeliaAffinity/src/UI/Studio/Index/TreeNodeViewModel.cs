/*
 * View-model state for one tree node: its depth, whether it has children, and whether it is
 * highlighted. Each property raises change notification through the NotifyPropertyChanged base.
 */
using System.Runtime.CompilerServices;
using Velmelia.Windows;

namespace Velmelia.Affinity.UI.Studio.Index
{
    class TreeNodeViewModel : NotifyPropertyChanged
    {
        private int level;
        private bool hasChildren;
        private bool isHighlighted;

        public int Level
        {
            get => level;
            set
            {
                // Notifies only on a real change, so assigning the same value raises no event.
                // HasChildren and IsHighlighted follow the same pattern.
                if (level != value)
                {
                    level = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool HasChildren
        {
            get => hasChildren;
            set
            {
                if (hasChildren != value)
                {
                    hasChildren = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool IsHighlighted
        {
            get => isHighlighted;
            set
            {
                if (isHighlighted != value)
                {
                    isHighlighted = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// CallerMemberName lets each setter call OnPropertyChanged() with no argument and still
        /// report its own property name.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
        }
    }
}
