using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Metadata;
using System.Reflection.PortableExecutable;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Affinity.Services;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Xunit;
using EffectType = Velmelia.Interop.Persona.FilterEffectsChangedNotification.EffectType;

namespace Velmelia.Tests
{
    public class LayerPanelTests
    {
        /// <summary>
        /// A panel service that keeps the calls made to it.
        /// </summary>
        public class PanelServiceCalls : DispatchProxy
        {
            public List<(string Name, object[] Arguments)> Calls { get; } = new List<(string, object[])>();

            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                Calls.Add((targetMethod.Name, args));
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

        /// <summary>
        /// Each value (a layer effect, a stroke alignment) named after itself, as the effects
        /// data source takes their titles.
        /// </summary>
        internal static Dictionary<T, string> Names<T>() where T : struct, Enum
        {
            return Enum.GetValues<T>().ToDictionary(value => value, value => value.ToString());
        }

        [Fact]
        public void ALayerEffectEditReachesItsEndEditCommand()
        {
            EffectsDataSource dataSource = new EffectsDataSource(new ServiceManager(), null, false, Names<EffectType>(), Names<LineAlign>());
            EffectsDataSourceItemBase blur = dataSource.Items[0];
            // The data source gives each item the command that hands its edits to the engine.
            Assert.NotNull(blur.EndEditCommand);
            List<object> edits = new List<object>();
            blur.EndEditCommand = new DelegateCommand(param => edits.Add(param));

            EffectsDataSourceItemDoubleParam radius = blur.Params.OfType<EffectsDataSourceItemDoubleParam>().First();
            EffectsDataSourceItemBoolParam preserveAlpha = blur.Params.OfType<EffectsDataSourceItemBoolParam>().First();
            radius.Value = 4;
            radius.Value = 4;
            preserveAlpha.Value = !preserveAlpha.Value;
            // A value set again is no edit.
            Assert.Equal(new object[] { radius, preserveAlpha }, edits);
        }

        [Fact]
        public void ManagePresetsOpensTheManagerOnThePopupsHolder()
        {
            IPanelService panelService = DispatchProxy.Create<IPanelService, PanelServiceCalls>();
            ServiceManager services = new ServiceManager();
            services.AddService<IPanelService>(panelService);
            PresetsPopupDataSource dataSource = new PresetsPopupDataSource(services);

            Assert.True(dataSource.ManagePresetsCommand.CanExecute(null));
            dataSource.ManagePresetsCommand.Execute(null);
            (string name, object[] arguments) = Assert.Single(((PanelServiceCalls)(object)panelService).Calls);
            Assert.Equal(nameof(IPanelService.ShowPresetsManager), name);
            Assert.IsType<PresetsHolder>(Assert.Single(arguments));
        }
    }
}
