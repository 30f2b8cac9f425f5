/*
 * Tests of the layer panel services. They check the mapping from mask type to data source type,
 * that every adjustment data source has a control with the matching name in the UI assembly, and
 * that the presets popup's manage command calls the panel service. PanelServiceCalls is a
 * DispatchProxy that records each call instead of showing a panel. TypeNames reads class names
 * from assembly metadata without loading the types.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Metadata;
using System.Reflection.PortableExecutable;
using Velmelia.Affinity.Services;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Xunit;

namespace Velmelia.Tests
{
    public class LayerPanelTests
    {
        /// <summary>
        /// A panel service that keeps the calls made to it.
        /// </summary>
        public class PanelServiceCalls : DispatchProxy
        {
            /// <summary>
            /// Each entry holds a method name and its arguments, in the order the calls were made.
            /// </summary>
            public List<(string Name, object[] Arguments)> Calls { get; } = new List<(string, object[])>();

            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                Calls.Add((targetMethod.Name, args));
                // A bool result must be a boxed bool, because a null could not be unboxed by the
                // proxy's caller; other methods get null.
                return targetMethod.ReturnType == typeof(bool) ? false : null;
            }
        }

        /// <summary>
        /// The names of the classes of that namespace in the assembly of T, lower case, read from
        /// its metadata (loading them would load WPF, which the tests lack).
        /// </summary>
        private static string[] TypeNames<T>(string ns)
        {
            using PEReader pe = new PEReader(File.OpenRead(typeof(T).Assembly.Location));
            // The metadata reader reads type definitions straight from the file's tables.
            MetadataReader metadata = pe.GetMetadataReader();
            // A nested type has an empty namespace in metadata, so only top-level classes of the
            // given namespace are returned.
            return metadata.TypeDefinitions.Select(h => metadata.GetTypeDefinition(h))
                .Where(t => metadata.GetString(t.Namespace) == ns)
                .Select(t => metadata.GetString(t.Name).ToLowerInvariant()).ToArray();
        }

        [Fact]
        public void EachMaskTypeWithSettingsGetsItsOwnDataSource()
        {
            // GetDataSourceType is static and maps each mask type to a data source type.
            Assert.Equal(typeof(BandpassMaskLayerPanelDataSource), MaskLayerPanelService.GetDataSourceType(MaskLayerType.Bandpass));
            Assert.Equal(typeof(HueRangeMaskLayerPanelDataSource), MaskLayerPanelService.GetDataSourceType(MaskLayerType.HueRange));
            Assert.Equal(typeof(IntensityRangeMaskLayerPanelDataSource), MaskLayerPanelService.GetDataSourceType(MaskLayerType.IntensityRange));
            // The masks without settings show no panel.
            Assert.Null(MaskLayerPanelService.GetDataSourceType(MaskLayerType.Default));
            Assert.Null(MaskLayerPanelService.GetDataSourceType(MaskLayerType.Empty));
            // Default, Empty and Compound all give null.
            Assert.Null(MaskLayerPanelService.GetDataSourceType(MaskLayerType.Compound));
        }

        [Fact]
        public void EveryAdjustmentDataSourceHasTheControlTheServiceLooksFor()
        {
            // Matched by name as AdjustmentLayerPanelService matches them, the case of letters aside.
            string[] controls = TypeNames<AdjustmentLayerPanelService>("Velmelia.Affinity.UI.AdjustmentLayerPanels");
            // Every name ending in adjustmentlayerpaneldatasource is taken, except the base
            // class's own name. For example, xadjustmentlayerpaneldatasource becomes
            // xadjustmentlayercontrol before it is looked up among the controls.
            string[] missing = TypeNames<AdjustmentLayerPanelDataSource>("Velmelia.Interop.Persona.Data")
                .Where(n => n.EndsWith("adjustmentlayerpaneldatasource") && n != "adjustmentlayerpaneldatasource")
                .Select(n => n.Replace("paneldatasource", "control"))
                .Where(n => !controls.Contains(n)).ToArray();
            // Any data source without a control of the matching name is listed here.
            Assert.Empty(missing);
        }

        [Fact]
        public void ManagePresetsOpensTheManagerOnThePopupsHolder()
        {
            // The proxy implements IPanelService and sends every call to PanelServiceCalls.Invoke.
            // Casting it through object at the assertion reaches the recorded calls.
            IPanelService panelService = DispatchProxy.Create<IPanelService, PanelServiceCalls>();
            ServiceManager services = new ServiceManager();
            services.AddService<IPanelService>(panelService);
            PresetsPopupDataSource dataSource = new PresetsPopupDataSource(services);

            Assert.True(dataSource.ManagePresetsCommand.CanExecute(null));
            dataSource.ManagePresetsCommand.Execute(null);
            (string name, object[] arguments) = Assert.Single(((PanelServiceCalls)(object)panelService).Calls);
            Assert.Equal(nameof(IPanelService.ShowPresetsManager), name);
            // The call passes exactly one argument, a PresetsHolder.
            Assert.IsType<PresetsHolder>(Assert.Single(arguments));
        }
    }
}
