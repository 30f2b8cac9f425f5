using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Velmelia.Affinity.Resources.Schemes;
using Xunit;

namespace Velmelia.Tests
{
    /// <summary>
    /// The help viewer's window, search box and messages are drawn by the styles of Core.xaml,
    /// which Help merges; read here as XML, since WPF does not load on these machines.
    /// </summary>
    public class HelpViewerStyleTests
    {
        private static readonly XNamespace Wpf = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
        private static readonly XNamespace Xaml = "http://schemas.microsoft.com/winfx/2006/xaml";

        private static XElement Style(string targetType)
        {
            string dir = Path.GetDirectoryName(typeof(HelpViewerStyleTests).Assembly.Location);
            string core = Path.Combine(dir, "..", "..", "..", "..", "..", "002_VelmeliaAffinity", "src", "Resources", "Styles", "Core.xaml");
            return XDocument.Load(core).Root.Elements(Wpf + "Style").Single(s => (string)s.Attribute("TargetType") == targetType);
        }

        [Fact]
        public void SearchComboTemplateHoldsThePartsItsCodeLooksUp()
        {
            var named = Style("{x:Type controls:SearchCombo}").Descendants().Where(e => e.Attribute(Xaml + "Name") != null)
                .ToDictionary(e => (string)e.Attribute(Xaml + "Name"), e => e.Name.LocalName);
            Assert.Equal("TextBlock", named["PART_Label"]);
            Assert.Equal("TextBox", named["PART_EditableTextBox"]);
            Assert.Equal("Popup", named["PART_Popup"]);
            Assert.Equal("ScrollViewer", named["PART_ScrollViewer"]);

            var popup = Style("{x:Type controls:SearchCombo}").Descendants(Wpf + "Popup").Single();
            Assert.StartsWith("{Binding IsDropDownOpen", (string)popup.Attribute("IsOpen"));
            Assert.Single(popup.Descendants(Wpf + "ScrollViewer").Descendants(Wpf + "ItemsPresenter"));
        }

        [Theory]
        [InlineData("Background", "DialogBackground")]
        [InlineData("Foreground", "DialogText")]
        public void FlatDialogTakesItsColoursFromTheScheme(string property, string schemeName)
        {
            var setter = Style("{x:Type ui:FlatDialog}").Elements(Wpf + "Setter").Single(s => (string)s.Attribute("Property") == property);
            Match key = Regex.Match((string)setter.Attribute("Value"), @"^\{DynamicResource \{x:Static schemes:SchemeManager\.(\w+)\}\}$");
            Assert.True(key.Success);
            var schemeKey = (SchemeResourceKey)typeof(SchemeManager).GetProperty(key.Groups[1].Value).GetValue(null);
            Assert.Equal(schemeName, schemeKey.Name);
        }
    }
}
