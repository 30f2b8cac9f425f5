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
        /// Whether the workspace works with layers and marquee selections.
        /// </summary>
        bool SupportsLayersAndMarquees { [return: MarshalAs(UnmanagedType.U1)] get; }
    }
}
