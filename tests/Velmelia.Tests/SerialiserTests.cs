/*
 * Serialises a PaneGroup in memory with XmlSerializer and reads it back. The test checks the dock
 * side, pane order and floating flags, and that the XML carries the floating attribute only where
 * it is true.
 */
using System.IO;
using System.Xml.Serialization;
using Velmelia.Affinity.Workspaces;
using Xunit;

namespace Velmelia.Tests
{
    public class SerialiserTests
    {
        [Fact]
        public void PaneGroupComesBackAsSavedAndOnlyFloatingPanesCarryTheFlag()
        {
            var saved = new PaneGroup { Dock = Dock.Right };
            saved.Panes.Add(new Pane { Name = "Layers", Floating = false });
            saved.Panes.Add(new Pane { Name = "Swatches", Floating = true });

            var serializer = new XmlSerializer(typeof(PaneGroup));
            var text = new StringWriter();
            serializer.Serialize(text, saved);
            string xml = text.ToString();
            var loaded = (PaneGroup)serializer.Deserialize(new StringReader(xml));

            Assert.Equal(Dock.Right, loaded.Dock);
            Assert.Equal(new[] { "Layers", "Swatches" }, loaded.Panes.ConvertAll(pane => pane.Name));
            Assert.Equal(new[] { false, true }, loaded.Panes.ConvertAll(pane => pane.Floating));
            // The raw XML is checked, not the loaded object, because a false flag loads as false
            // whether it was written or left out.
            Assert.Contains("floating=\"true\"", xml);
            Assert.DoesNotContain("floating=\"false\"", xml);
        }
    }
}
