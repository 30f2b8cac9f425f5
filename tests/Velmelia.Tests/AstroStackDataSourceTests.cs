/*
 * Exercises the astro stack data source's static file and label calls on a fresh Tool. It checks
 * which file index becomes current after removals, and how new file group labels are named.
 */
using System.Collections.Generic;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Xunit;

namespace Velmelia.Tests
{
    public class AstroStackDataSourceTests
    {
        [Fact]
        public void AfterARemovalTheFileInThePlaceOfTheFirstRemovedOneOrTheLastIsCurrent()
        {
            Tool tool = new Tool();
            AstroStackDataSource.AddFiles(tool, 0, AstroStackImageType.Light, new List<string> { "a", "b", "c", "d" });

            // Trace: removing index 1 from a, b, c, d leaves a, c, d, and c now sits in place 1,
            // so 1 is current. Removing index 2 (d, the last) then leaves a, c with 1 current.
            // Removing 0 and 1 leaves nothing, giving 0.
            Assert.Equal(1, AstroStackDataSource.RemoveFiles(tool, 0, AstroStackImageType.Light, new IndexSet(new[] { 1 })));
            // Removed at the end, the last left is current; none left, the first place.
            Assert.Equal(1, AstroStackDataSource.RemoveFiles(tool, 0, AstroStackImageType.Light, new IndexSet(new[] { 2 })));
            Assert.Equal(0, AstroStackDataSource.RemoveFiles(tool, 0, AstroStackImageType.Light, new IndexSet(new[] { 0, 1 })));
        }

        [Fact]
        public void ANewLabelIsNamedByItsNumber()
        {
            Tool tool = new Tool();
            // Two labels added to a tool that has none are named "1" and "2", in that order.
            AstroStackDataSource.AddFileGroupLabel(tool);
            AstroStackDataSource.AddFileGroupLabel(tool);
            List<string> labels = new List<string>();
            AstroStackDataSource.GetAvailableFileGroupLabels(tool, labels);
            Assert.Equal(new[] { "1", "2" }, labels);
        }
    }
}
