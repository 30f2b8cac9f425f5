/*
 * Checks the OrderFont comparer for package fonts. Its argument picks the column, and a negative
 * argument reverses that column's order.
 */
using System.Collections.Generic;
using Velmelia.Interop.Persona.Data;
using Xunit;

namespace Velmelia.Tests
{
    public class DocumentDataSourceTests
    {
        [Fact]
        public void PackageFontsSortOnTheColumnAndADoubleClickReversesIt()
        {
            PackageInfoFont a = new PackageInfoFont { Name = "alpha", Package = "Zeta", Install = true };
            PackageInfoFont b = new PackageInfoFont { Name = "Beta", Package = "eta", Install = false };
            List<PackageInfoFont> fonts = new List<PackageInfoFont> { b, a };

            // Text ignores case: "alpha" before "Beta".
            fonts.Sort(new OrderFont(1));
            Assert.Equal(new[] { a, b }, fonts);

            // Column 2 is the package. Ignoring case, "eta" sorts before "Zeta", so ascending
            // order would give b, a; the minus sign reverses it to a, b.
            fonts.Sort(new OrderFont(-2));
            Assert.Equal(new[] { a, b }, fonts);

            // Fonts not to be installed come first.
            fonts.Sort(new OrderFont(4));
            Assert.Equal(new[] { b, a }, fonts);
        }
    }
}
