using System;
using System.Linq;
using Velmelia.Windows.UI.Studio;

namespace Velmelia.Affinity.Workspaces
{
    /// <summary>
    /// The studio presets of the workspace: layouts saved under a name beside the current one, which
    /// the preset commands add, replace and apply by their index.
    /// </summary>
    public partial class Workspace
    {
        /// <summary>
        /// As many presets as there are apply-preset shortcuts (ApplyStudioPresetCommand1 to 9).
        /// </summary>
        public int MaxPresetCount
        {
            get { return 9; }
        }

        public int PresetCount
        {
            get { return m_presetWindowProfiles.Count; }
        }

        /// <summary>
        /// Whether a preset may be saved under the name: a name that is not blank, for which there
        /// is room or a preset to replace.
        /// </summary>
        public bool CanAddPreset(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                return false;
            }
            return PresetCount < MaxPresetCount || GetPreset(name) != null;
        }

        /// <summary>
        /// The preset saved under the name, or null.
        /// </summary>
        public WindowProfile GetPreset(string name)
        {
            return m_presetWindowProfiles.FirstOrDefault(preset => string.Equals(preset.Name, name, StringComparison.Ordinal));
        }

        /// <summary>
        /// Saves a copy of the layout as a new preset under the name; the layout itself stays as it
        /// is. Returns the new preset.
        /// </summary>
        public WindowProfile AddPreset(WindowProfile profile, string name)
        {
            WindowProfile preset = new WndProfWindowProfile(profile).Get(this);
            preset.Name = name;
            m_presetWindowProfiles.Add(preset);
            return preset;
        }

        /// <summary>
        /// The preset takes a copy of the layout and keeps its name and place in the list.
        /// </summary>
        public void ReplacePreset(WindowProfile preset, WindowProfile profile)
        {
            WindowProfile copy = new WndProfWindowProfile(profile).Get(this);
            preset.Children.Clear();
            foreach (StudioObject child in copy.Children.ToList())
            {
                preset.Add(child);
            }
        }

        /// <summary>
        /// The index of the preset, the one that WorkspaceOwnerService.SetWindowProfile takes; -1
        /// when it is not one of this workspace's presets.
        /// </summary>
        public int IndexOfPreset(WindowProfile preset)
        {
            return m_presetWindowProfiles.IndexOf(preset);
        }
    }
}
