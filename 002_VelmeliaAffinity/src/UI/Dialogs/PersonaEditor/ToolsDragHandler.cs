/*
 * Drives the tools customisation page. CustomiseToolsViewModel builds a flat list of
 * CustomisableItem rows, made of group headers and CustomisableTool wrappers around workspace tool
 * pane items. It shows that list through a filtered WPF collection view and offers
 * ToolsDragHandler, so only tools not already on the tool pane can be dragged out. Init stores the
 * editor view model and subscribes to tool-customisation notifications, which make each row
 * re-query its IsInTools state; Exit removes that subscription. Changes to the column count and
 * resets write to settings or the workspace, then call the editor's Accept to force a reload.
 */
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;
using Velmelia.Interop.Persona.Workspaces;
using Velmelia.Windows;
using DelegateCommand = Velmelia.Interop.Persona.Commands.DelegateCommand;
using Velmelia.Windows.DragDrop;
using Velmelia.Windows.DragDrop.Utilities;
using Velmelia.Windows.UI;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace Velmelia.Affinity.UI.Dialogs.PersonaEditor
{
    /// <summary>
    /// Allows a drag only for a CustomisableTool row not already in the workspace's tools, and
    /// hands the drop target the underlying pane item.
    /// </summary>
    public class ToolsDragHandler : DefaultDragHandler
    {
        public override bool CanStartDrag(IDragInfo dragInfo)
        {
            if (dragInfo.VisualSourceItem == null)
            {
                return false;
            }

            // Group headers and other non-tool rows fail the type test, so they cannot be dragged.
            return dragInfo.SourceItem is CustomisableTool tool && !tool.IsInTools;
        }

        public override void StartDrag(IDragInfo dragInfo)
        {
            // Use ToolItemAdorner as Visual for dragging
            var sender = dragInfo.VisualSourceItem as FrameworkElement;
            // Swaps the source visual for its PART_Adorner descendant before base.StartDrag, so
            // the base works with that part as the dragged visual.
            dragInfo.VisualSourceItem = sender.FindVisualDescendentOfName<FrameworkElement>("PART_Adorner");
            base.StartDrag(dragInfo);

            // Set after base.StartDrag so it overrides any payload the base assigned; the drop
            // target receives the IWorkspaceToolPaneItem rather than the wrapper row.
            dragInfo.Data = (dragInfo.SourceItem as CustomisableTool).Item;
        }
    }

    /// <summary>
    /// Base row type for the available-tools list, holding an expand state and an optional parent
    /// row, both with change notification.
    /// </summary>
    public class CustomisableItem : NotifyPropertyChanged
    {
        private bool m_expanded;
        private CustomisableItem m_parent;

        /// <summary>
        /// InvalidateTools calls this on every row; only CustomisableTool overrides it, so group
        /// headers ignore it.
        /// </summary>
        public virtual void Invalidate()
        {
        }

        /// <summary>
        /// Plain rows and group headers are never separators; CustomisableTool delegates to its
        /// wrapped item.
        /// </summary>
        public virtual bool IsSeparator
        {
            get
            {
                return false;
            }
        }

        public bool IsExpanded
        {
            get
            {
                return m_expanded;
            }
            set
            {
                AssignAndNotify(ref m_expanded, value, new string[] { "IsExpanded" });
            }
        }

        public CustomisableItem Parent
        {
            get
            {
                return m_parent;
            }

            set
            {
                AssignAndNotify(ref m_parent, value, new string[] { "Parent" });
            }
        }

        public CustomisableItem(CustomisableItem parent)
        {
            m_parent = parent;
        }
    }

    /// <summary>
    /// Header row for one tool group. It has no parent, starts expanded, and is also added as an
    /// entry in the group picker list.
    /// </summary>
    public class CustomisableToolGroup : CustomisableItem
    {
        public string Name { get; set; }

        public CustomisableToolGroup(string name) : base(null)
        {
            IsExpanded = true;
            Name = name;
        }
    }

    /// <summary>
    /// Row wrapping one IWorkspaceToolPaneItem; its parent is a group header (or null) at top
    /// level, or another CustomisableTool for tools nested under a tool with children.
    /// </summary>
    public class CustomisableTool : CustomisableItem
    {
        private IWorkspaceToolPaneItem m_item;

        public IWorkspaceToolPaneItem Item
        {
            get
            {
                return m_item;
            }
            set
            {
                AssignAndNotify(ref m_item, value, new string[] { "Item" });
            }
        }

        public override bool IsSeparator
        {
            get
            {
                return m_item.IsSeparator;
            }
        }

        public ObservableCollection<CustomisableTool> Children { get { return m_children; } }

        /// <summary>
        /// True when the tool already sits in the workspace's tools; CanStartDrag refuses to drag
        /// such rows.
        /// </summary>
        public bool IsInTools
        {
            get
            {
                // Separators always report false, so a separator row stays draggable.
                if (Item.IsSeparator)
                {
                    return false;
                }

                var svc = Application.Current.GetService<Velmelia.Interop.Persona.Services.IWorkspaceOwnerService>();
                // Checks top-level tools and their direct children by Id, without going deeper; a
                // tool inside the Children of a top-level tool counts as present.
                return svc.CurrentWorkspace.Tools.SelectMany(x => new[] { x }.Concat(x.Children)).FirstOrDefault(x => x.Id == Item.Id) != null;
            }
        }

        private ObservableCollection<CustomisableTool> m_children = new ObservableCollection<CustomisableTool>();

        public CustomisableTool(CustomisableItem parent, IWorkspaceToolPaneItem item) : base(parent)
        {
            m_item = item;
        }

        /// <summary>
        /// Only raises a change notification; bindings then read IsInTools again, which recomputes
        /// it from the workspace.
        /// </summary>
        public override void Invalidate()
        {
            OnPropertyChanged("IsInTools");
        }
    }

    /// <summary>
    /// View model for the tools page. Workspace reads go through IWorkspaceOwnerService, while
    /// Apply, reset and shortcut invalidation go through the PersonaEditorViewModel given to Init.
    /// </summary>
    public class CustomiseToolsViewModel : NotifyPropertyChanged
    {
        /// <summary>
        /// Set in Init; InvalidateTools, Apply and OnReset use it, so they need Init to have run.
        /// </summary>
        private PersonaEditorViewModel m_viewModel;
        /// <summary>
        /// Group picker entries: index 0 is the all-tools entry, index 1 the '-' entry, and later
        /// indices line up with AvailableGroupedTools.
        /// </summary>
        private List<CustomisableToolGroup> m_availbleToolGroups;
        /// <summary>
        /// Selected picker index; 0 shows every group, and 2 or more selects
        /// AvailableGroupedTools[index - 2].
        /// </summary>
        public int m_availableToolGroup;
        private List<CustomisableItem> m_availableTools;
        /// <summary>
        /// Null until Init reads the stored column count.
        /// </summary>
        private int? m_columns;
        private string m_filter;

        public List<CustomisableToolGroup> AvailableToolGroups
        {
            get
            {
                return m_availbleToolGroups;
            }
        }

        public List<IWorkspaceToolPaneItem> AvailableGroupedTools
        {
            get
            {
                // Builds a new list on every read, leaving out hidden groups, so indices refer to
                // visible groups only.
                return CurrentWorkspace.AvailableGroupedTools.Where(y => !y.IsHidden).ToList();
            }
        }

        public IWorkspace CurrentWorkspace
        {
            get
            {
                var svc = Application.Current.GetService<Velmelia.Interop.Persona.Services.IWorkspaceOwnerService>();
                return svc.CurrentWorkspace;
            }
        }

        public int AvailableToolGroup
        {
            get
            {
                return m_availableToolGroup;
            }
            set
            {
                // The rows are rebuilt only when the index actually changes.
                if (AssignAndNotify(ref m_availableToolGroup, value, new string[] { "AvailableToolGroup" }))
                {
                    SetAvailableTools();
                }
            }
        }

        public List<CustomisableItem> AvailableTools
        {
            get
            {
                return m_availableTools;
            }
            private set
            {
                if (AssignAndNotify(ref m_availableTools, value, new string[] { "AvailableTools" }))
                {
                    if (m_availableTools == null)
                    {
                        return;
                    }

                    var view = CollectionViewSource.GetDefaultView(m_availableTools);
                    if (view != null)
                    {
                        // While a filter is set, group headers are hidden and tools match on
                        // OriginalText case-insensitively, and rows of any other type pass; with
                        // an empty filter every row shows.
                        view.Filter = (object param) =>
                        {
                            if (string.IsNullOrEmpty(m_filter))
                            {
                                return true;
                            }

                            if (param is CustomisableToolGroup)
                            {
                                return false;
                            }

                            var item = param as CustomisableTool;
                            if (item == null)
                            {
                                return true;
                            }

                            return item.Item.OriginalText.IndexOf(m_filter, System.StringComparison.CurrentCultureIgnoreCase) >= 0;
                        };
                    }
                }
            }
        }

        public DelegateCommand ResetCommand { get; private set; }

        public int? Columns
        {
            get
            {
                return m_columns;
            }
            set
            {
                if (AssignAndNotify(ref m_columns, value, new string[] { "Columns" }))
                {
                    // A null column count is stored as 1.
                    Application.Current.GetSettings<ToolSettings>().ToolPaneColumns = value ?? 1;

                    // Applied straight away through the editor view model rather than on the
                    // page's Accept.
                    Apply();
                }
            }
        }

        public string AvailableToolsFilter
        {
            get
            {
                return m_filter;
            }
            set
            {
                m_filter = value;
                // Uses the same list instance as the AvailableTools setter, so this refreshes the
                // view that carries that filter; m_filter is assigned first because the predicate
                // reads it.
                var view = CollectionViewSource.GetDefaultView(m_availableTools);
                if (view != null)
                {
                    view.Refresh();
                }
            }
        }

        public ToolsDragHandler DragHandler
        {
            get
            {
                return new ToolsDragHandler();
            }
        }

        public void InvalidateTools()
        {
            // Group rows ignore Invalidate; tool rows re-raise IsInTools, so drag availability
            // follows the workspace.
            AvailableTools.ForEach(x => x.Invalidate());
            m_viewModel.Workspace.InvalidateShortcutBindings();
        }

        public CustomiseToolsViewModel()
        {
            ResetCommand = new DelegateCommand(OnReset);
        }

        public void Init(PersonaEditorViewModel vm)
        {
            m_viewModel = vm;

            var workspaceService = Application.Current.GetService<INotificationService>();
            // Exit removes this handler again; the two calls have to stay paired.
            workspaceService.ToolsCustomisationChanged += Svc_ToolsCustomisationChanged;

            // Set through the field so the AvailableToolGroup setter does not rebuild the rows a
            // second time.
            m_availableToolGroup = 0;

            SetAvailableTools();

            // Assigned to the field with a manual notification so the Columns setter neither
            // writes the settings back nor calls Apply during Init.
            m_columns = Application.Current.GetSettings<ToolSettings>().ToolPaneColumns;
            OnPropertyChanged("Columns");
        }

        private void Svc_ToolsCustomisationChanged(object sender, Interop.Persona.Data.BoolEventArgs e)
        {
            // Only a true value triggers a re-check of which tools are already on the pane.
            if (e.Value)
            {
                InvalidateTools();
            }
        }

        private void SetAvailableTools()
        {
            // The picker list is rebuilt on every call; only the all-groups branch appends one
            // entry per visible group.
            m_availbleToolGroups = new List<CustomisableToolGroup>();
            m_availbleToolGroups.Add(new CustomisableToolGroup(Resources.StringTable.CustomiseTools_AllTools));
            m_availbleToolGroups.Add(new CustomisableToolGroup("-"));

            if(m_availableToolGroup == 0)
            {
                var tools = new List<CustomisableItem>();

                // For each group, its header row goes in first, followed by that group's flattened
                // tools with the header as their parent.
                for (var i = 0; i < AvailableGroupedTools.Count; i++)
                {
                    var g = new CustomisableToolGroup(AvailableGroupedTools[i].OriginalText);
                    m_availbleToolGroups.Add(g);

                    tools.Add(g);
                    tools.AddRange(Flatten(g, AvailableGroupedTools[i].GetVisualDescendents<IWorkspaceToolPaneItem>().ToList()));
                }   

                AvailableTools = tools;
            }
            else
            {
                // Subtracts the two fixed picker entries, so index 3 selects
                // AvailableGroupedTools[1]; these rows get no group header and a null parent at
                // top level.
                AvailableTools = Flatten(null, AvailableGroupedTools[m_availableToolGroup - 2].GetVisualDescendents<IWorkspaceToolPaneItem>().ToList());
            }
        }

        /// <summary>
        /// Makes a flat list of available tools
        /// </summary>
        private List<CustomisableItem> Flatten(CustomisableToolGroup group, List<IWorkspaceToolPaneItem> src)
        {
            // must have unique id
            var tools = src
                .DistinctBy(x => x.Id)
                .Where(x => !x.HasChildren)
                .OrderBy(x => x.OriginalText)
                .ToList();

            // Tools that have children, each directly followed by its own children, make up the
            // nested part of the list.
            var all = src
            .Where(x => x.HasChildren)
            .SelectMany(x =>
            {
                return new[] { x }.Concat(x.Children.Cast<IWorkspaceToolPaneItem>());
            })
            .ToList();

            var flat = new List<CustomisableItem>();
            // The workspace's first separator, if there is one, is shown once at the top in place
            // of any separators from src.
            var sep = CurrentWorkspace.AvailableTools.FirstOrDefault(x => x.IsSeparator);

            // Separators from src are skipped here, so only the shared separator inserted below
            // appears.
            foreach (var tool in tools)
            {
                if (!tool.IsSeparator)
                {
                    flat.Add(new CustomisableTool(group, tool));
                }
            }
            if (sep != null)
            {
                flat.Insert(0, new CustomisableTool(group, sep));
            }

            // Tracks the most recent tool with children, so the leaf items that follow it in all
            // are parented to it.
            CustomisableTool parent = null;

            // Example: src holding A and B, where B has children C and D, gives separator, A, C,
            // D, B, then C and D again with B as parent, since C and D are also leaves in src.
            foreach (var item in all)
            {
                if (item.HasChildren)
                {
                    parent = new CustomisableTool(group, item);
                    flat.Add(parent);
                }
                else
                {
                    flat.Add(new CustomisableTool(parent, item));
                }
            }

            return flat;
        }

        public void Exit()
        {
            // Undoes the subscription added in Init.
            var workspaceService = Application.Current.GetService<INotificationService>();
            workspaceService.ToolsCustomisationChanged -= Svc_ToolsCustomisationChanged;
        }

        public void Accept()
        {
        }

        /// <summary>
        /// Relies on m_viewModel having been set by Init.
        /// </summary>
        public void Apply()
        {
            // force reload
            m_viewModel.Accept();
        }

        private void OnReset(object param)
        {
            // The rows are rebuilt after the workspace reset so they reflect the reset tools, and
            // only then is the result applied.
            m_viewModel.Workspace.ResetTools();
            SetAvailableTools();
            Apply();
        }
    }
}
