/*
 * Lists two dock sides; Left has value zero and is therefore the default.
 */
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Velmelia.Affinity.UI.Controls;

namespace Velmelia.Affinity.Workspaces
{
    public enum Dock
    {
        Left,
        Right
    }
}
