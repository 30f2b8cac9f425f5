using System;
using System.Windows.Media;

namespace Velmelia.Affinity.Workspaces
{
    /// <summary>
    /// An entry that gives the selection a tag colour: the command's entry, shown with a swatch of
    /// the colour (an empty brush for the entry that clears the tag).
    /// </summary>
    public class WorkspaceTagMenuItem : WorkspaceMenuItem
    {
        public WorkspaceTagMenuItem(Type commandType, Brush tagBrush) : base(commandType)
        {
            TagBrush = tagBrush;
        }

        public Brush TagBrush { get; private set; }
    }
}
