using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Workspaces
{
    /// <summary>
    /// A workspace (studio) of the application: its identity, its saved layout and shortcuts,
    /// and what it allows. Each query takes the answer the application gives when the workspace
    /// has none of its own.
    /// </summary>
    public interface IWorkspace
    {
        /// <summary>
        /// The identifier the workspace is saved under.
        /// </summary>
        string AffinityId { get; }

        /// <summary>
        /// The name shown to the user.
        /// </summary>
        string LocalName { get; }

        // What the user names and sees of the workspace, which the workspace editor sets.
        string Name { get; set; }

        string Description { get; set; }

        string IconName { get; set; }

        /// <summary>
        /// The image the user gave the workspace as its icon (the workspace editor loads it from a
        /// file); null when the icon is one of the program's (IconName).
        /// </summary>
        RasterImageSource Icon { get; set; }

        bool UseMonoIcon { get; set; }

        bool DrawColourContextAsLine { get; set; }

        /// <summary>
        /// The colour the workspace is shown in (the workspace editor sets it). With
        /// useStudioSpecificColour a workspace may answer a colour of its own kind instead of the
        /// one it was given.
        /// </summary>
        Colours.Colour GetPrimaryColour([MarshalAs(UnmanagedType.U1)] bool useStudioSpecificColour);

        /// <summary>
        /// The colour the workspace is shown in on a dark scheme.
        /// </summary>
        Colours.Colour GetSecondaryColour([MarshalAs(UnmanagedType.U1)] bool useStudioSpecificColour);

        void SetPrimaryColour(Colours.Colour colour);

        /// <summary>
        /// Whether the workspace is switched on (shown among the workspaces).
        /// </summary>
        bool IsOn { get; set; }

        /// <summary>
        /// Every toolbar entry that the workspace offers, for the toolbar to be customised from
        /// (and searched); each is an IWorkspaceToolbarItem.
        /// </summary>
        System.Collections.Generic.IEnumerable<IWorkspaceItem> AvailableToolbar { get; }

        /// <summary>
        /// The studio panels of the workspace, each by the descriptor of its page (UID and
        /// titles), for the search to find and bring forward.
        /// </summary>
        System.Collections.Generic.IEnumerable<IPageDescriptor> AvailablePanels { get; }

        /// <summary>
        /// The tools of the workspace's tool pane, in their order; a group of tools holds its
        /// tools as its children.
        /// </summary>
        System.Collections.Generic.IEnumerable<IWorkspaceToolPaneItem> Tools { get; }

        /// <summary>
        /// Every tool and group of tools the user may put in the tool pane, separators included.
        /// </summary>
        System.Collections.Generic.IEnumerable<IWorkspaceToolPaneItem> AvailableTools { get; }

        /// <summary>
        /// The groups among the available tools, each holding its tools.
        /// </summary>
        System.Collections.Generic.IEnumerable<IWorkspaceToolPaneItem> AvailableGroupedTools { get; }

        /// <summary>
        /// Takes the setup of another workspace (a new studio made from it starts so).
        /// </summary>
        void AssignFrom(IWorkspace workspace);

        /// <summary>
        /// Puts the workspace's toolbar back to its default entries.
        /// </summary>
        void ResetToolbar();

        /// <summary>
        /// Keeps the toolbar as the user arranged it, to be read again by LoadToolbar.
        /// </summary>
        void SaveToolbar();

        /// <summary>
        /// Reads the kept toolbar back, which the main window then shows.
        /// </summary>
        void LoadToolbar();

        /// <summary>
        /// Saves the workspace's layout.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)] bool Save();

        [return: MarshalAs(UnmanagedType.U1)] bool SaveShortcuts(string path, string fileName);
        [return: MarshalAs(UnmanagedType.U1)] bool LoadShortcuts(string path, string fileName);

        [return: MarshalAs(UnmanagedType.U1)] bool AllowsArtboards([MarshalAs(UnmanagedType.U1)] bool defaultValue);
        [return: MarshalAs(UnmanagedType.U1)] bool CanCreatePathText([MarshalAs(UnmanagedType.U1)] bool defaultValue);
        [return: MarshalAs(UnmanagedType.U1)] bool CanCreateTextColumns([MarshalAs(UnmanagedType.U1)] bool defaultValue);
        [return: MarshalAs(UnmanagedType.U1)] bool AllowsGridPlanes([MarshalAs(UnmanagedType.U1)] bool defaultValue);
        [return: MarshalAs(UnmanagedType.U1)] bool ExposeHistorySnapshots([MarshalAs(UnmanagedType.U1)] bool defaultValue);
        [return: MarshalAs(UnmanagedType.U1)] bool PrefersPixelSelections([MarshalAs(UnmanagedType.U1)] bool defaultValue);
        [return: MarshalAs(UnmanagedType.U1)] bool ShouldGenerateHistograms([MarshalAs(UnmanagedType.U1)] bool defaultValue);
        [return: MarshalAs(UnmanagedType.U1)] bool AllowTextRuler([MarshalAs(UnmanagedType.U1)] bool defaultValue);
        [return: MarshalAs(UnmanagedType.U1)] bool AllowTextFramePanel([MarshalAs(UnmanagedType.U1)] bool defaultValue);
        [return: MarshalAs(UnmanagedType.U1)] bool AllowTableText([MarshalAs(UnmanagedType.U1)] bool defaultValue);
        [return: MarshalAs(UnmanagedType.U1)] bool AllowViewRotation([MarshalAs(UnmanagedType.U1)] bool defaultValue);
        [return: MarshalAs(UnmanagedType.U1)] bool EnforceClipToCanvas([MarshalAs(UnmanagedType.U1)] bool defaultValue);
        [return: MarshalAs(UnmanagedType.U1)] bool SupportsLiveFilters([MarshalAs(UnmanagedType.U1)] bool defaultValue);
        [return: MarshalAs(UnmanagedType.U1)] bool SupportsLiveMasks([MarshalAs(UnmanagedType.U1)] bool defaultValue);

        /// <summary>
        /// Whether the workspace's brush tools make vector brushes (the brush picker then offers
        /// vector brushes rather than bitmap ones).
        /// </summary>
        bool CreateVectorBrushes { [return: MarshalAs(UnmanagedType.U1)] get; }

        /// <summary>
        /// Whether the workspace works with layers and marquee selections.
        /// </summary>
        bool SupportsLayersAndMarquees { [return: MarshalAs(UnmanagedType.U1)] get; }
    }
}
