/*
 * Keeps the layer-states list grouped into a queries section and a captured-states section, and
 * passes the user's actions on to a LayerStateDataSource. LayerStateCollectionViewSource rebuilds
 * the group names whenever its View is replaced or the view's items change, so that a section with
 * no items still gets a header. LayerStatePage sets the data source as its DataContext and
 * forwards single selections and visibility changes to it. It also records which groups are
 * expanded, keyed by group name. SmartStateTemplateSelector picks each item's DataTemplate by a
 * resource key built from the item's Uid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Data;
using System.Windows.Interop;
using System.Windows.Controls;
using WPF = System.Windows.Controls;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona;

using Path = System.IO.Path;
using System.Windows;
using Velmelia.Windows.DragDrop.Utilities;

namespace Velmelia.Affinity.UI.Studio
{
    public class LayerStateCollectionViewSource : CollectionViewSource
    {
        /// <summary>
        /// A new list is built on every read, so the two header strings are looked up again each
        /// time UpdateGroupNames runs.
        /// </summary>
        private static List<GroupDef> GroupDefinitions
        {
            get
            {
                string queriesHeaderText = Application.Current.GetService<IStringService>().GetString("LayerStatesPage_QueriesSection");
                string capturedStatesHeaderText = Application.Current.GetService<IStringService>().GetString("LayerStatesPage_CapturedStatesSection");

                return new List<GroupDef>
                {
                    new GroupDef(queriesHeaderText, (int)LayerStateDataSource.LayerStateSections.Queries),
                    new GroupDef(capturedStatesHeaderText, (int)LayerStateDataSource.LayerStateSections.CurrentStates)
                };
            }
        }

        public LayerStateCollectionViewSource() : base()
        {
            // The descriptor notifies OnViewChanged each time ViewProperty changes on this
            // instance, so a replaced View gets its group names rebuilt.
            DependencyPropertyDescriptor.FromProperty(ViewProperty, typeof(LayerStateCollectionViewSource)).AddValueChanged(this, OnViewChanged);
        }

        #region private methods

        private void OnViewChanged(object sender, EventArgs e)
        {
            UpdateGroupNames();
        }

        private void OnViewCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            UpdateGroupNames();
        }

        /// <summary>
        /// Only GroupNames that match no current group are added, so every defined section shows
        /// even when it holds no items. The CollectionChanged subscription is first made in the
        /// finally block here, and the -= beforehand stops the same view from being subscribed
        /// twice.
        /// </summary>
        private void UpdateGroupNames()
        {
            if (View == null) return;

            // this method itself edits View and needs to avoid recursion.
            View.CollectionChanged -= OnViewCollectionChanged;

            try
            {
                // Needs at least one group description already on the view; First throws on an
                // empty collection.
                GroupDescription groupDescription = View.GroupDescriptions.First();
                groupDescription.GroupNames.Clear();

                // This query is lazy, so it re-reads View.Groups each time FirstOrDefault runs in
                // the loop below.
                var groupNames = View.Groups.Cast<CollectionViewGroup>().Select(collectionViewGroup => collectionViewGroup.Name.ToString());

                foreach (GroupDef groupDef in GroupDefinitions)
                {
                    // if a group def can't be found in the current groups add it in, so that we can display 'empty' groups.
                    if (groupNames.FirstOrDefault(str => str == groupDef.Name) == null)
                    {
                        groupDescription.GroupNames.Add(groupDef);
                    }
                }

                groupDescription.CustomSort = new SortByCategory();
            }
            finally
            {
                View.CollectionChanged += OnViewCollectionChanged;
            }
        }

        #endregion
    }

    public partial class LayerStatePage : Border
    {
        public LayerStatePage()
        {
            InitializeComponent();

            // Keys are group names as produced by CollectionViewGroup.Name.ToString(), which is
            // the same form the Expander handlers and StatesList_OnLayerStateAdded write.
            expandedMap = new Dictionary<string, bool>();
            IsVisibleChanged += LayerStatePage_IsVisibleChanged;

            LayerStateDataSource dataSource = new LayerStateDataSource();
            // Stored as the DataContext so the XAML bindings and this property refer to the same
            // instance.
            DataSource = dataSource;
            
            dataSource.OnLayerStateAdded += StatesList_OnLayerStateAdded;
            StatesList.SelectionChanged += StatesList_SelectionChanged;
        }

        private Dictionary<string, bool> expandedMap;
        public LayerStateDataSource DataSource
        {
            get
            {
                return (LayerStateDataSource)DataContext;
            }
            private set
            {
                DataContext = value;
            }
        }
        /// <summary>
        /// Returns the live dictionary itself, so a caller writing to it changes the same map the
        /// Expander handlers update.
        /// </summary>
        public Dictionary<string, bool> IsExpanded
        {
            get
            {
                return expandedMap;
            }
        }

        private void Expander_Expanded(object sender, RoutedEventArgs e)
        {
            Expander expander = sender as Expander;
            CollectionViewGroup groupView = expander.DataContext as CollectionViewGroup;
            // Assumes each Expander's DataContext is a CollectionViewGroup; otherwise groupView is
            // null and this line throws.
            expandedMap[groupView.Name.ToString()] = true;
        }

        private void Expander_Collapsed(object sender, RoutedEventArgs e)
        {
            Expander expander = sender as Expander;
            CollectionViewGroup groupView = expander.DataContext as CollectionViewGroup;
            expandedMap[groupView.Name.ToString()] = false;
        }

        private void ListItemView_RequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
        {
            ListBoxItem listItem = sender as ListBoxItem;

            if (listItem != null)
            {
                // if host listbox is found and the listItem is inside the listbox bounds then handle
                // requestbringintoview event to prevent listbox scrolling.
                ListBox host = listItem.GetVisualAncestor<ListBox>();

                if (host != null)
                {
                    Rect itemBounds = listItem.TransformToAncestor(host).TransformBounds(new Rect(0, 0, listItem.ActualWidth, listItem.ActualHeight));
                    Thickness border = host.BorderThickness;
                    // The inner area leaves out the border and one extra pixel. For example, a
                    // 200x100 list with a 1-pixel border gives Rect(1, 1, 197, 97).
                    Rect actualListBoxbounds = new Rect(border.Left, border.Top, host.ActualWidth - (border.Left + border.Right) - 1, host.ActualHeight - (border.Top + border.Bottom) - 1);

                    // Only one corner needs to be inside, so an item that is partly visible also
                    // suppresses the scroll.
                    if (actualListBoxbounds.Contains(itemBounds.TopLeft) || actualListBoxbounds.Contains(itemBounds.BottomRight))
                    {
                        e.Handled = true; // this is required in order to stop the listbox from automatically scrolling.
                    }
                }
            }
        }

        private void StatesList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ListBox statesList = sender as ListBox;

            // Only a single newly added LayerStateItem is forwarded; deselection and multi-item
            // additions are ignored.
            if (e.AddedItems != null && e.AddedItems.Count == 1 && e.AddedItems[0] is LayerStateItem)
            {
                DataSource.SelectionChanged(e.AddedItems[0] as LayerStateItem);
            }
        }

        private void StatesList_OnLayerStateAdded(LayerStateItem layerstateItem)
        {
            // expand the group that the newly added layerStateItem belongs to.
            // most likely this will be the 'Captured States' group.
            foreach (CollectionViewGroup group in StatesList.Items.Groups)
            {
                // The item's group is found by searching each group's Items, so any group that
                // contains it gets marked as expanded.
                int layerStateIndex = group.Items.IndexOf(layerstateItem);

                if (layerStateIndex != -1)
                {
                    IsExpanded[group.Name.ToString()] = true;
                }
            }

            // make sure the listbox has recalculated (otherwise ScrollIntoView can null ref as the item isn't materialised yet)
            StatesList.UpdateLayout();
            StatesList.ScrollIntoView(layerstateItem);
        }

        private void LayerStatePage_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Passes true when the page becomes visible and false when it is hidden.
            DataSource.InstallNotifications(this.IsVisible);
        }
    }

#region Selectors
    public class SmartStateTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Puts the four bytes of uid into characters, most significant byte first, so each
        /// character is in the range 0 to 255. For example, 0x41424344 becomes "ABCD".
        /// </summary>
        private string UidToString(UInt32 uid)
        {
            char[] chars = new char[4];
            chars[0] = (char)((uid >> 3 * 8) & 0xff);
            chars[1] = (char)((uid >> 2 * 8) & 0xff);
            chars[2] = (char)((uid >> 1 * 8) & 0xff);
            chars[3] = (char)((uid >> 0 * 8) & 0xff);

            return new string(chars);
        }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item == null)
            {
                return null;
            }

            // A direct cast, so a non-null item that does not implement IReflectedItem throws
            // InvalidCastException.
            IReflectedItem dataContext = (IReflectedItem)item;
            // Builds a key such as "Smart_ABCD_Template" and looks it up from the container
            // outward.
            return GetDataTemplate(container as FrameworkElement, String.Format("Smart_{0}_Template", UidToString(dataContext.Uid)));
        }

        private DataTemplate GetDataTemplate(FrameworkElement control, string resourceName)
        {
            if (control == null) return null;
            object resource = null;

            try
            {
                // FindResource throws when no resource has the key, so a missing template ends up
                // returning null through the catch.
                resource = resourceName != null ? control.FindResource(resourceName) : null;
            }
            catch (Exception)
            {
                // Exception can be thrown when resource is not found in FindResource
            }            

            // return the resource if it is DataTemplate, null otherwise
            return resource as DataTemplate;
        }
    }
#endregion
}
