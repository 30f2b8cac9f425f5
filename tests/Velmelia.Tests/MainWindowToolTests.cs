using System.Collections.Generic;
using Velmelia.Affinity.Workspaces;
using Velmelia.Interop.Persona;
using Xunit;

namespace Velmelia.Tests
{
    /// <summary>
    /// The tool keys of the main window. The rest of the lookup (keys, shortcuts, bindings) and the
    /// workspace's toolbar load WPF types, which don't load here.
    /// </summary>
    public class MainWindowToolTests
    {
        [Fact]
        public void AKeySharedByToolsChoosesTheToolAfterTheCurrentOneRoundToTheFirst()
        {
            var marquees = new List<ToolType> { ToolType.RectangularMarquee, ToolType.EllipticalMarquee, ToolType.RowMarquee };

            Assert.Equal(ToolType.EllipticalMarquee, WorkspaceShortcuts.NextTool(marquees, ToolType.RectangularMarquee));
            Assert.Equal(ToolType.RectangularMarquee, WorkspaceShortcuts.NextTool(marquees, ToolType.RowMarquee));
            Assert.Equal(ToolType.RectangularMarquee, WorkspaceShortcuts.NextTool(marquees, ToolType.None));
        }
    }
}
