using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Velmelia.Windows;

namespace Velmelia.Affinity.Workspaces
{
    /// <summary>
    /// Affinity's only reference to the Opus Tool Pane model. This object is the glue between
    /// the Workspace and the collection of WorkspaceToolControls that make up its Opus Tool Pane. Most of the work is done in the
    /// Controls property, which instantiates them.
    /// </summary>
    public class WorkspaceToolPane : NotifyPropertyChanged
    {
        #region Private data

        private ReadOnlyCollection<WorkspaceToolPaneControl> m_availableControls;
        private ObservableCollection<WorkspaceToolPaneControl> m_controls;
        private ObservableCollection<WorkspaceToolPaneItemId> m_ids;
        private Workspace m_workspace;

        #endregion // Private data

        public WorkspaceToolPane(Workspace workspace)
        {
            m_workspace = workspace;
            // Starts from the workspace defaults and subscribes to the collection, so the pane
            // always has a non-null Ids list after construction.
            m_ids = new ObservableCollection<WorkspaceToolPaneItemId>(m_workspace.GetDefaultTools());
            m_ids.CollectionChanged += OnIdsCollectionChanged;
        }

        public void SetIds(List<WorkspaceToolPaneItemId> ids)
        {
            // Replacing the whole collection goes through the private setter, which filters out
            // unavailable tools and discards the built controls.
            Ids = new ObservableCollection<WorkspaceToolPaneItemId>(ids);
        }

        public void SetControls(List<WorkspaceToolPaneControl> controls)
        {
            // The setter calls Sync, so Ids are rebuilt from these controls.
            Controls = new ObservableCollection<WorkspaceToolPaneControl>(controls);
        }

        /// <summary>
        /// Sets the Ids property to null, which restores the workspace's default tools.
        /// </summary>
        public void Reset()
        {
            Ids = null;
        }

        /// <summary>
        /// Sets the Ids property, based on the present contents of the Controls property. 
        /// </summary>
        /// <returns>True if the Ids property changed, false otherwise.</returns>
        public bool Sync()
        {
            // Controls have not been built yet, so there is nothing to derive ids from and Ids
            // stay as they are.
            if (m_controls == null)
            {
                return false;
            }

            List<WorkspaceToolPaneItemId> newIds = new List<WorkspaceToolPaneItemId>();
            foreach (WorkspaceToolPaneControl control in m_controls)
            {
                newIds.Add(control.Id);
            }

            // Order matters: the same ids in a different order count as a change.
            if (!m_ids.SequenceEqual(newIds))
            {
                // The old collection is detached before it is replaced, so edits to it no longer
                // reach m_controls. No property change is raised here; the caller uses the return
                // value.
                m_ids.CollectionChanged -= OnIdsCollectionChanged;
                m_ids = new ObservableCollection<WorkspaceToolPaneItemId>(newIds);
                m_ids.CollectionChanged += OnIdsCollectionChanged;
                return true;
            }

            return false;
        }

        /// <summary>
        /// The Ids of the WorkspaceToolPaneControls that are expected to make up this tool pane. Ideally, you want the Controls
        /// collection to inherit from this one, since WorkspaceToolPaneItemIds are a first-class object but WorkspaceToolPaneControls
        /// are not. But we usually want the two collections to be in sync, hence OnIdsChanged and Sync.
        /// </summary>
        public ObservableCollection<WorkspaceToolPaneItemId> Ids
        {
            get { return m_ids; }
            private set
            {
                // Assigning the same instance does nothing. A null value still runs OnIdsChanged,
                // which restores the defaults.
                if (m_ids != value)
                {
                    if (m_ids != null)
                    {
                        // The new collection is not subscribed here; OnIdsChanged subscribes
                        // whichever collection ends up in m_ids.
                        m_ids.CollectionChanged -= OnIdsCollectionChanged;
                    }

                    m_ids = value;
                    OnIdsChanged();
                }
            }
        }

        /// <summary>
        /// The collection of WorkspaceToolPaneControls that are selected for this tool pane.
        /// </summary>
        public ObservableCollection<WorkspaceToolPaneControl> Controls
        {
            get
            {
                if (m_controls == null)
                {
                    // Controls are built lazily from the current ids and rebuilt after
                    // OnIdsChanged clears them.
                    m_controls = new ObservableCollection<WorkspaceToolPaneControl>(
                        WorkspaceToolPaneControlFactory.Create(m_ids, m_workspace));

                    m_workspace.SetToolPaneItemToolTips(m_controls);
                }

                return m_controls;
            }

            set
            {
                m_controls = value;
                // Pushes the new control order back into Ids.
                Sync();
            }
        }

        public ReadOnlyCollection<WorkspaceToolPaneControl> AvailableControls
        {
            get
            {
                if (m_availableControls == null)
                {
                    // Built only once; later changes to the workspace's available tools are not
                    // picked up.
                    ObservableCollection<WorkspaceToolPaneControl> tempControls = new ObservableCollection<WorkspaceToolPaneControl>(
                        WorkspaceToolPaneControlFactory.Create(m_workspace.GetAvailableTools(), m_workspace));

                    m_workspace.SetToolPaneItemToolTips(tempControls);

                    // Can't use the setter because we can't let the available list get changed accidentally.
                    m_availableControls = new ReadOnlyCollection<WorkspaceToolPaneControl>(tempControls);
                }

                return m_availableControls;
            }
        }

        #region Private / protected methods

        /// <summary>
        /// Update the Controls List to reflect the ids in the Ids list.
        /// </summary>
        protected void OnIdsChanged()
        {
            if (m_ids == null)
            {
                // Reset() has been called; fall back to the default tools.
                m_ids = new ObservableCollection<WorkspaceToolPaneItemId>(m_workspace.GetDefaultTools());
                m_ids.CollectionChanged += OnIdsCollectionChanged;
            }
            else
            {
                // We need to ensure that they are all valid, available tools.
                ReadOnlyCollection<WorkspaceToolPaneItemId> availableTools = m_workspace.GetAvailableTools();

                // Example: ids {A, X, B} with available {A, B} gives {A, B}. The count is 2
                // against 3, so a new filtered collection replaces the old one.
                IEnumerable<WorkspaceToolPaneItemId> availableIds = m_ids.Where(x => availableTools.Contains(x));
                // The query is deferred, so Count() and the constructor each re-run the filter
                // against m_ids before it is reassigned.
                if (availableIds.Count() != m_ids.Count)
                {
                    m_ids = new ObservableCollection<WorkspaceToolPaneItemId>(availableIds);
                    m_ids.CollectionChanged += OnIdsCollectionChanged;
                }
                else
                {
                    m_ids.CollectionChanged -= OnIdsCollectionChanged;
                    m_ids.CollectionChanged += OnIdsCollectionChanged;
                }
            }

            // Cleared so the Controls getter rebuilds the controls from the updated ids the next
            // time it is read.
            m_controls = null;

            OnPropertyChanged("Ids");
            OnPropertyChanged("Controls");
        }

        /// <summary>
        /// Keeps m_controls in step with items added to or removed from m_ids.
        /// </summary>
        private void OnIdsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                // Controls are created for the new ids; if m_controls is not built yet, the
                // Controls getter will build them from m_ids later.
                if (m_controls != null)
                {
                    List<WorkspaceToolPaneControl> added = WorkspaceToolPaneControlFactory.Create(
                        e.NewItems.Cast<WorkspaceToolPaneItemId>(), m_workspace);
                    m_workspace.SetToolPaneItemToolTips(added);
                    for (int i = 0; i < added.Count; i++)
                    {
                        m_controls.Insert(e.NewStartingIndex + i, added[i]);
                    }
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                // Index-based removal assumes m_controls is in the same order as m_ids.
                if (m_controls != null)
                {
                    m_controls.RemoveAt(e.OldStartingIndex);
                }
            }
            else
            {
                m_controls = null;
                OnPropertyChanged("Controls");
            }
        }

        #endregion // Private / protected methods
    }
}
