using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Velmelia.Interop.Persona.Workspaces;

namespace Velmelia.Interop.Persona.Services
{
    /// <summary>
    /// Provides the application's workspaces: the main ones, in the order the application gives
    /// them, and the persona workspaces (develop, tone map, liquify) that documents are taken
    /// into. The product's provider makes workspaces from their identifiers and saves and loads
    /// the shortcuts.
    /// </summary>
    public abstract class IWorkspaceProviderService : IService
    {
        private readonly List<IWorkspace> m_mainWorkspaces;

        protected IWorkspaceProviderService()
        {
            m_mainWorkspaces = new List<IWorkspace>();
        }

        protected IWorkspaceProviderService(IEnumerable<IWorkspace> mainWorkspaces)
        {
            m_mainWorkspaces = new List<IWorkspace>(mainWorkspaces);
        }

        /// <summary>
        /// The main workspaces, in their order.
        /// </summary>
        public List<IWorkspace> MainWorkspaces => m_mainWorkspaces;

        /// <summary>
        /// The number of main workspaces.
        /// </summary>
        public int Count => m_mainWorkspaces.Count;

        /// <summary>
        /// The main workspace at the index, in their order.
        /// </summary>
        public IWorkspace Get(int index)
        {
            return m_mainWorkspaces[index];
        }

        private IWorkspace m_developWorkspace;
        private IWorkspace m_toneMapWorkspace;
        private IWorkspace m_liquifyWorkspace;

        /// <summary>
        /// The persona workspaces: each is the one given, or else the one that the product's
        /// provider makes from its id when first asked for.
        /// </summary>
        public IWorkspace DevelopWorkspace { get => m_developWorkspace ??= MakeWorkspace(WorkspaceIds.DevelopPersona); set => m_developWorkspace = value; }

        public IWorkspace ToneMapWorkspace { get => m_toneMapWorkspace ??= MakeWorkspace(WorkspaceIds.ToneMappingPersona); set => m_toneMapWorkspace = value; }

        public IWorkspace LiquifyWorkspace { get => m_liquifyWorkspace ??= MakeWorkspace(WorkspaceIds.LiquifyPersona); set => m_liquifyWorkspace = value; }

        /// <summary>
        /// The main workspaces followed by the persona workspaces.
        /// </summary>
        public List<IWorkspace> AllWorkspaces => GetAllWorkspaces(true, true);

        public List<IWorkspace> GetAllWorkspaces([MarshalAs(UnmanagedType.U1)] bool includeMainWorkspaces, [MarshalAs(UnmanagedType.U1)] bool includePersonaWorkspaces)
        {
            List<IWorkspace> workspaces = new List<IWorkspace>();
            if (includeMainWorkspaces)
            {
                workspaces.AddRange(m_mainWorkspaces);
            }
            if (includePersonaWorkspaces)
            {
                foreach (IWorkspace persona in new[] { DevelopWorkspace, ToneMapWorkspace, LiquifyWorkspace })
                {
                    if (persona != null && !workspaces.Contains(persona))
                    {
                        workspaces.Add(persona);
                    }
                }
            }
            return workspaces;
        }

        /// <summary>
        /// The first workspace of type T, or null when there is none.
        /// </summary>
        public T GetWorkspace<T>() where T : class, IWorkspace
        {
            return GetAllWorkspaces(true, true).OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// True once the workspaces have read their saved layouts and shortcuts. Until then they
        /// hold only their defaults, and saving those would replace what was saved.
        /// </summary>
        public bool IsLoaded { get; set; }

        /// <summary>
        /// Saves every workspace once they were loaded; all are tried even when one fails.
        /// </summary>
        public void SaveWorkspaces()
        {
            if (!IsLoaded)
            {
                return;
            }
            foreach (IWorkspace workspace in GetAllWorkspaces(true, true))
            {
                workspace.Save();
            }
        }

        public abstract IWorkspace MakeWorkspace(string uid);

        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool SaveShortcuts(string file);

        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool LoadShortcuts(string file);

        public abstract event EventHandler WorkspacesChanged;

        public abstract void Raise_WorkspacesChanged();
    }
}
