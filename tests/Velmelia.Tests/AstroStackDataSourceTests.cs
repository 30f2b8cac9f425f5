using System.Collections.Generic;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Xunit;

namespace Velmelia.Tests
{
    public class AstroStackDataSourceTests
    {
        [Fact]
        public void RemovingFilesKeepsTheOthersInOrderAndAnswersTheSlotOfTheFirstRemoved()
        {
            var tool = new Tool();
            AstroStackDataSource.AddFiles(tool, 0, AstroStackImageType.Dark, new List<string> { "a", "b", "c", "d" });

            int current = AstroStackDataSource.RemoveFiles(tool, 0, AstroStackImageType.Dark, new IndexSet(1, 2));

            Assert.Equal(1, current);
            Assert.Equal(2, AstroStackDataSource.GetFileCount(tool, 0, AstroStackImageType.Dark));
            Assert.Equal("d", AstroStackDataSource.GetFilePath(tool, 0, AstroStackImageType.Dark, 1));
            Assert.Equal(0, AstroStackDataSource.GetFileCount(tool, 0, AstroStackImageType.Light));
        }

        [Fact]
        public void RemovingTheLastFilesMakesTheNewLastOneCurrent()
        {
            var tool = new Tool();
            AstroStackDataSource.AddFiles(tool, 0, AstroStackImageType.Light, new List<string> { "a", "b", "c" });

            int current = AstroStackDataSource.RemoveFiles(tool, 0, AstroStackImageType.Light, new IndexSet(2));

            Assert.Equal(1, current);
        }
    }
}
