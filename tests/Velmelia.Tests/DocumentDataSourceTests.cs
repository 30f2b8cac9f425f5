using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Units;
using Xunit;

namespace Velmelia.Tests
{
    public class DocumentDataSourceTests
    {
        /// <summary>
        /// The resize dialog's state as its constructor would leave it over a document of the given
        /// pixels and resolution, shown in inches; the constructor itself reads the engine and the
        /// application's strings, which the tests don't have.
        /// </summary>
        private static ResizeDocumentDataSource OpenResizeDocument(double widthInPixels, double heightInPixels, double dpi, bool resample)
        {
            ResizeDocumentDataSource dataSource = (ResizeDocumentDataSource)RuntimeHelpers.GetUninitializedObject(typeof(ResizeDocumentDataSource));
            UnitValueConverter converter = new UnitValueConverter(dpi);
            UnitWrapper inches = new UnitWrapper();
            inches.UnitType = UnitType.Inch;

            SetField(dataSource, "m_originalWidth", widthInPixels);
            SetField(dataSource, "m_originalHeight", heightInPixels);
            SetField(dataSource, "m_originalDpi", dpi);
            SetField(dataSource, "m_aspect", widthInPixels / heightInPixels);
            SetField(dataSource, "m_unitValueConverter", converter);
            SetField(dataSource, "m_documentUnits", inches);
            SetField(dataSource, "m_resolution", new UnitValue(dpi, global::Kernel.UnitValue.UnitType.DPI));
            SetField(dataSource, "m_width", UnitHelper.Convert(new UnitValue(widthInPixels, UnitType.Pixel), UnitType.Inch, converter));
            SetField(dataSource, "m_height", UnitHelper.Convert(new UnitValue(heightInPixels, UnitType.Pixel), UnitType.Inch, converter));
            SetField(dataSource, "m_resample", resample);
            SetField(dataSource, "m_ratioLocked", true);
            return dataSource;
        }

        private static void SetField(object target, string name, object value)
        {
            typeof(ResizeDocumentDataSource).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
        }

        [Fact]
        public void WithoutResamplingANewSizeChangesTheResolutionAndKeepsThePixels()
        {
            // 3000 x 2000 pixels at 300 dpi are 10 x 6.67 inches.
            ResizeDocumentDataSource dataSource = OpenResizeDocument(3000, 2000, 300, false);

            dataSource.Width = new UnitValue(20, UnitType.Inch);

            Assert.Equal(150, dataSource.Resolution.Value, 9);
            Assert.Equal(20.0 / 1.5, dataSource.Height.Value, 9);
            Assert.Equal(3000, UnitHelper.GetAsBasePixels(dataSource.Width, dataSource.UnitValueConverter), 9);

            // A new resolution gives the size of the same pixels at it.
            dataSource.Resolution = new UnitValue(600, global::Kernel.UnitValue.UnitType.DPI);
            Assert.Equal(5, dataSource.Width.Value, 9);
            Assert.Equal(2000.0 / 600, dataSource.Height.Value, 9);
        }

        [Fact]
        public void WithResamplingANewSizeKeepsTheResolution()
        {
            ResizeDocumentDataSource dataSource = OpenResizeDocument(3000, 2000, 300, true);

            dataSource.Width = new UnitValue(20, UnitType.Inch);

            Assert.Equal(300, dataSource.Resolution.Value, 9);
            Assert.Equal(6000, UnitHelper.GetAsBasePixels(dataSource.Width, dataSource.UnitValueConverter), 9);
        }

        [Fact]
        public void PackageFontsSortOnTheColumnAndADoubleClickReversesIt()
        {
            PackageInfoFont a = new PackageInfoFont { Name = "alpha", Package = "Zeta", Install = true };
            PackageInfoFont b = new PackageInfoFont { Name = "Beta", Package = "eta", Install = false };
            List<PackageInfoFont> fonts = new List<PackageInfoFont> { b, a };

            // Text ignores case: "alpha" before "Beta".
            fonts.Sort(new OrderFont(1));
            Assert.Equal(new[] { a, b }, fonts);

            fonts.Sort(new OrderFont(-2));
            Assert.Equal(new[] { a, b }, fonts);

            // Fonts not to be installed come first.
            fonts.Sort(new OrderFont(4));
            Assert.Equal(new[] { b, a }, fonts);
        }
    }
}
