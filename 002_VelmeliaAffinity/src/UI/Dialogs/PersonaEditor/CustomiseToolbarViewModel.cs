/*
 * Backs the toolbar customisation page. Init copies the current workspace's available and default
 * toolbar items into new lists. The available list is then sorted by text and filtered through its
 * WPF default collection view. Drag handlers let the user drag single toolbar items or the whole
 * default set onto a target list. Typing a filter string refreshes that view, the SelectedIndex
 * binding toggles the workspace owner's ShowText flag, and Accept saves and then reloads the
 * workspace toolbar. Every workspace access is looked up through the application's
 * IWorkspaceOwnerService.
 */
using Velmelia.Affinity.Workspaces;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Workspaces;
using Velmelia.Windows;
using DelegateCommand = Velmelia.Interop.Persona.Commands.DelegateCommand;
using Velmelia.Windows.DragDrop;
using Velmelia.Windows.DragDrop.Utilities;
using Velmelia.Windows.UI;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;

namespace Velmelia.Affinity.UI.Dialogs.PersonaEditor
{
    public class CustomiseToolbarViewModel : NotifyPropertyChanged
    {
        public DelegateCommand ResetCommand { get; private set; }

        /// <summary>
        /// Holds the copy made in Init, so sorting it in the setter leaves the order of the
        /// workspace's own list untouched.
        /// </summary>
        private List<IWorkspaceToolbarItem> m_availableToolbar;
        /// <summary>
        /// Substring typed by the user; null or empty lets every item through the view filter.
        /// </summary>
        private string m_filter;

        public CustomiseToolbarViewModel()
        {
            ResetCommand = new DelegateCommand(OnReset);
        }

        private void OnReset(object param)
        {
            GetCurrentWorkspace().ResetToolbar();
        }

        public void Init()
        {
            // The lists are read through the concrete Workspace type, so the current workspace has
            // to be one, or the cast throws.
            var workspace = (Workspace)GetCurrentWorkspace();

            AvailableToolbar = new List<IWorkspaceToolbarItem>(workspace.AvailableToolbar);
            // Has no change notification; DefaultDragHandler captures whichever list instance this
            // property holds at the moment the handler is fetched.
            DefaultToolbar = new List<IWorkspaceToolbarItem>(workspace.DefaultToolbar);
        }

        public void Accept()
        {
            // The edited toolbar is persisted first and only then reloaded in the workspace, in
            // that order.
            GetCurrentWorkspace().SaveToolbar();
            GetCurrentWorkspace().LoadToolbar();
        }

        #region Available Toolbar

        public List<IWorkspaceToolbarItem> AvailableToolbar
        {
            get
            {
                return m_availableToolbar;
            }
            private set
            {
                // Sorting and filter setup run only when AssignAndNotify returns true, so
                // assigning the same list again does nothing.
                if (AssignAndNotify(ref m_availableToolbar, value, new string[] { "AvailableToolbar" }))
                {
                    if (m_availableToolbar == null)
                    {
                        return;
                    }

                    // Sorts in place with culture-sensitive string comparison on Text, so 'Crop'
                    // comes before 'Move'.
                    m_availableToolbar.Sort((IWorkspaceToolbarItem a, IWorkspaceToolbarItem b) =>
                    {
                        return a.Text.CompareTo(b.Text);
                    });

                    // WPF hands out the same default view for the same list instance, so the
                    // filter installed here is the one AvailableToolbarFilter later refreshes.
                    var view = CollectionViewSource.GetDefaultView(m_availableToolbar);
                    if (view != null)
                    {
                        view.Filter = (object param) =>
                        {
                            // Passes everything when the filter is empty or the object is not a
                            // toolbar item; otherwise it is a case-insensitive substring test, so
                            // 'sel' keeps 'Select All'.
                            return string.IsNullOrEmpty(m_filter) || !(param is IWorkspaceToolbarItem item) || item.Text.IndexOf(m_filter, System.StringComparison.CurrentCultureIgnoreCase) >= 0;
                        };
                    }
                }
            }
        }

        #endregion

        #region Default Toolbar

        public List<IWorkspaceToolbarItem> DefaultToolbar { get; set; }

        #endregion

        #region Drag Drop

        /// <summary>
        /// A new handler instance is created on every read.
        /// </summary>
        public ManagerDragHandler DragHandler
        {
            get { return new ManagerDragHandler(); }
        }

        public DefaultSetDragHandler DefaultDragHandler
        {
            // Captures the current DefaultToolbar list, so a drag from here carries that whole
            // set.
            get { return new DefaultSetDragHandler(DefaultToolbar); }
        }

        public DefaultSetDropHandler DefaultDropHandler
        {
            get { return new DefaultSetDropHandler(); }
        }

        #endregion

        #region DragHandlers

        /// <summary>
        /// Drags a single toolbar item, using the named PART_Adorner descendant of the dragged
        /// container as the visual instead of the container itself.
        /// </summary>
        public class ManagerDragHandler : DefaultDragHandler
        {
            public override bool IsExternal
            {
                get { return false; }
            }

            public override void StartDrag(IDragInfo dragInfo)
            {
                // Use ToolItemAdorner as Visual for dragging
                var sender = dragInfo.VisualSourceItem as FrameworkElement;
                // The named part replaces the source visual before the base class starts the drag,
                // so the base works with that part.
                dragInfo.VisualSourceItem = sender.FindVisualDescendentOfName<FrameworkElement>("PART_Adorner");
                base.StartDrag(dragInfo);
            }

        }

        public class DefaultSetDragHandler : DefaultDragHandler
        {
            private List<IWorkspaceToolbarItem> items;

            public override bool IsExternal
            {
                get { return false; }
            }

            public override bool IsLiveInsert
            {
                get { return false; }
            }

            public DefaultSetDragHandler(List<IWorkspaceToolbarItem> items)
            {
                this.items = items;
            }

            public override void StartDrag(IDragInfo dragInfo)
            {
                // The base StartDrag is not called, so the payload is the entire list held by this
                // handler.
                dragInfo.Data = items;
                // Copy or Move is allowed only when a list was captured; a null list gives no drop
                // effect.
                dragInfo.Effects = (dragInfo.Data != null) ? System.Windows.DragDropEffects.Copy | System.Windows.DragDropEffects.Move : System.Windows.DragDropEffects.None;
            }
        }

        /// <summary>
        /// Replaces a drop target's contents with the dragged default set, while leaving the list
        /// alone during hover, enter and leave.
        /// </summary>
        public class DefaultSetDropHandler : DefaultDropHandler
        {
            public override void DragOver(IDropInfo dropInfo)
            {
                // do nothing - this just stops DefaultDropHandler modifying list
            }

            public override int Drop(IDropInfo dropInfo)
            {
                if (dropInfo == null || dropInfo.DragInfo == null)
                {
                    return -1;
                }

                // Returns -1 without changes when the target collection cannot be treated as a
                // list.
                var destinationList = TypeUtilities.TryGetList(dropInfo.TargetCollection);
                if (destinationList == null)
                {
                    return -1;
                }

                // ExtractData from the base handler yields the items to insert; for a
                // DefaultSetDragHandler drag, the payload is the default toolbar list.
                var data = ExtractData(dropInfo.Data);

                // Clearing first and then adding leaves the target holding exactly the dragged
                // items, in their order, instead of appending to what was there.
                destinationList.Clear();
                foreach (var item in data)
                {
                    destinationList.Add(item);
                }

                return -1; // we don't want to cancel the original, so return -1
            }

            public override void DragEnter(IDropInfo dropInfo, IDragSource dragSource)
            {
                // do nothing - this just stops DefaultDropHandler modifying list
            }
            public override void DragLeave(IDropInfo dropInfo, IDragSource dragSource)
            {
                // do nothing - this just stops DefaultDropHandler modifying list
            }
        }
        #endregion

        #region Bindings

        /// <summary>
        /// Maps the workspace owner's ShowText flag to 1 for true and 0 for false.
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                var svc = Application.Current.GetService<IWorkspaceOwnerService>();
                return svc.ShowText ? 1 : 0;
            }
            set
            {
                var svc = Application.Current.GetService<IWorkspaceOwnerService>();
                // Any non-zero index counts as true, so a value of 2 also switches text on.
                var chk = value != 0;
                // Writes and notifies only on a real change, so a binding writing back the same
                // value has no effect.
                if (svc.ShowText != chk)
                {
                    svc.ShowText = chk;
                    OnPropertyChanged("SelectedIndex");
                }
            }
        }

        public string AvailableToolbarFilter
        {
            get
            {
                return m_filter;
            }
            set
            {
                // The field is set before Refresh because the view's filter predicate reads
                // m_filter for each item.
                m_filter = value;
                var view = CollectionViewSource.GetDefaultView(AvailableToolbar);
                if (view != null)
                {
                    view.Refresh();
                }
            }
        }
        #endregion

        /// <summary>
        /// Looked up on every call, so each use sees whichever workspace the owner service holds at
        /// that moment.
        /// </summary>
        private IWorkspace GetCurrentWorkspace()
        {
            var svc = Application.Current.GetService<Velmelia.Interop.Persona.Services.IWorkspaceOwnerService>();
            return svc.CurrentWorkspace;
        }
    }
}
