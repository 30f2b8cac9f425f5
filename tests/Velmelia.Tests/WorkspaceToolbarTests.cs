using System.Collections.Generic;
using System.Linq;
using Velmelia.Affinity.Resources;
using Velmelia.Affinity.Workspaces;
using Velmelia.Interop.Persona.Workspaces;
using Xunit;

namespace Velmelia.Tests
{
    /// <summary>
    /// The toolbar's entries as the toolbar editor offers them. The editor's view model and the
    /// search load WPF types, which don't load here; the .NET operation of SetupUI is not tested
    /// either, since its installer check (DotNetInstall) is a WPF DispatcherObject.
    /// </summary>
    public class WorkspaceToolbarTests
    {
        [Fact]
        public void TheSpacesSortByTheirLabelsAsTheToolbarEditorSortsWhatItOffers()
        {
            var offered = new List<IWorkspaceToolbarItem>
            {
                new WorkspaceToolbarFlexibleSpace(ToolbarControlType.Space),
                new WorkspaceToolbarRawReadout(ToolbarControlType.RawReadout),
                new WorkspaceToolbarFlexibleSpace(ToolbarControlType.FlexibleSpace),
            };

            offered.Sort((a, b) => a.Text.CompareTo(b.Text));

            Assert.Equal(new[] { StringTable.ToolbarButton_FlexibleSpace_Title, StringTable.RawReadoutText, StringTable.ToolbarButton_Space_Title },
                offered.Select(item => item.Text));
        }
    }
}
