using Velmelia.Interop.Persona.UserInterface;
using Xunit;

namespace Velmelia.Tests
{
    public class PageRowsAndContextBarTests
    {
        [Fact]
        public void ComboItemGivesItsTextToTheSearchBox()
        {
            // A text combo writes the highlighted item's ToString into its box.
            Assert.Equal("12 pt", new ComboBoxContextBarItem.Item("12 pt", 12.0).ToString());
            Assert.Equal(string.Empty, new ComboBoxContextBarItem.Item().ToString());
        }
    }
}
