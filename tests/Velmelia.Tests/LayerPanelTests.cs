using System;
using System.IO;
using System.Linq;
using System.Reflection.Metadata;
using System.Reflection.PortableExecutable;
using Velmelia.Affinity.Services;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Xunit;

namespace Velmelia.Tests
{
    public class LayerPanelTests
    {
        /// <summary>
        /// The names of the classes of that namespace in the assembly of T, lower case, read from
        /// its metadata (loading them would load WPF, which the tests lack).
        /// </summary>
        private static string[] TypeNames<T>(string ns)
        {
            using PEReader pe = new PEReader(File.OpenRead(typeof(T).Assembly.Location));
            MetadataReader metadata = pe.GetMetadataReader();
            return metadata.TypeDefinitions.Select(h => metadata.GetTypeDefinition(h))
                .Where(t => metadata.GetString(t.Namespace) == ns)
                .Select(t => metadata.GetString(t.Name).ToLowerInvariant()).ToArray();
        }

        [Fact]
        public void EachMaskTypeWithSettingsGetsItsOwnDataSource()
        {
            Assert.Equal(typeof(BandpassMaskLayerPanelDataSource), MaskLayerPanelService.GetDataSourceType(MaskLayerType.Bandpass));
            Assert.Equal(typeof(HueRangeMaskLayerPanelDataSource), MaskLayerPanelService.GetDataSourceType(MaskLayerType.HueRange));
            Assert.Equal(typeof(IntensityRangeMaskLayerPanelDataSource), MaskLayerPanelService.GetDataSourceType(MaskLayerType.IntensityRange));
            // The masks without settings show no panel.
            Assert.Null(MaskLayerPanelService.GetDataSourceType(MaskLayerType.Default));
            Assert.Null(MaskLayerPanelService.GetDataSourceType(MaskLayerType.Empty));
            Assert.Null(MaskLayerPanelService.GetDataSourceType(MaskLayerType.Compound));
        }

        [Fact]
        public void EveryAdjustmentDataSourceHasTheControlTheServiceLooksFor()
        {
            // Matched by name as AdjustmentLayerPanelService matches them, the case of letters aside.
            string[] controls = TypeNames<AdjustmentLayerPanelService>("Velmelia.Affinity.UI.AdjustmentLayerPanels");
            string[] missing = TypeNames<AdjustmentLayerPanelDataSource>("Velmelia.Interop.Persona.Data")
                .Where(n => n.EndsWith("adjustmentlayerpaneldatasource") && n != "adjustmentlayerpaneldatasource")
                .Select(n => n.Replace("paneldatasource", "control"))
                .Where(n => !controls.Contains(n)).ToArray();
            Assert.Empty(missing);
        }
    }
}
