using Xunit;

namespace Velmelia.Tests
{
    public class ContextBarItemTests
    {
        [Fact]
        public void SpiralStyleComboListsTheStylesAndSelectsByData()
        {
            SpiralStyleContextBarItem item = new SpiralStyleContextBarItem();

            // The combo box template binds Items and SelectedItem; the engine names each style.
            Assert.Equal(6, item.Items.Count);
            Assert.Equal("StarTop", item.Items[4].Data.ToString());
            item.SelectItemWithData(item.Items[4].Data);
            Assert.Same(item.Items[4], item.SelectedItem);
            item.SelectItemWithData("no style");
            Assert.Null(item.SelectedItem);
        }
    }
}
