using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Affinity.Workspaces;
using Velmelia.Interop.Persona.Units;
using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Interop.Persona.Workspaces;
using Xunit;

namespace Velmelia.Tests
{
    /// <summary>
    /// The main window's toolbar as the search walks it, and the context bar's unit editor items.
    /// </summary>
    public class MainWindowBarsTests
    {
        [Fact]
        public void AToolbarGroupGivesTheSearchItsButtons()
        {
            var buttons = new List<WorkspaceToolbarButton> { new WorkspaceToolbarButton(typeof(MoveToBackCommand)), new WorkspaceToolbarButton(typeof(MoveToFrontCommand)) };
            IWorkspaceToolbarItem group = new WorkspaceToolbarGroup(ToolbarControlType.OrderGroup, "Order", buttons);

            Assert.True(group.HasChildren);
            Assert.Equal(buttons, group.Children.Cast<WorkspaceToolbarButton>());
        }

        [Fact]
        public void ADraggedSliderNumberKeepsTheItemsUnit()
        {
            var item = new UnitEditorEditableSliderContextBarItem { UnitValue = new UnitValue(10, UnitType.Point) };

            // The slider's number comes back through the value's type converter, as a plain number.
            item.UnitValue = (UnitValue)new UnitValueTypeConverter().ConvertFrom(null, CultureInfo.InvariantCulture, 12.5);

            Assert.Equal(UnitType.Point, item.UnitValue.UnitType);
            Assert.Equal(12.5, item.UnitValue.Value);
        }

        [Fact]
        public void AValueWithAUnitTakesItsOwnUnit()
        {
            var item = new UnitEditorContextBarItem { UnitValue = new UnitValue(10, UnitType.Point) };

            item.UnitValue = new UnitValue(3, UnitType.Millimeter);

            Assert.Equal(UnitType.Millimeter, item.UnitValue.UnitType);
        }
    }
}
