using System.Collections.Generic;
using System.Linq;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Xunit;
using EffectType = Velmelia.Interop.Persona.FilterEffectsChangedNotification.EffectType;

namespace Velmelia.Tests
{
    public class LayerEffectsTests
    {
        /// <summary>
        /// The layer effects of the current selection, keeping the switches handed to the engine.
        /// </summary>
        private class SwitchedEffects : EffectsDataSource
        {
            public readonly List<(EffectsDataSourceItemBase Item, bool IsEnabled)> Applied = new List<(EffectsDataSourceItemBase, bool)>();

            public SwitchedEffects() : base(new ServiceManager(), null, false, LayerPanelTests.Names<EffectType>(), LayerPanelTests.Names<LineAlign>())
            {
            }

            protected override void ApplyEnabled(DocumentSelection selection, EffectsDataSourceItemBase item)
            {
                Applied.Add((item, item.IsEnabled));
            }
        }

        [Fact]
        public void AnEffectsSwitchReachesTheEngineButTheStateReadBackDoesNot()
        {
            SwitchedEffects dataSource = new SwitchedEffects();
            EffectsDataSourceItemBase blur = dataSource.Items[0];

            blur.IsEnabled = true;
            Assert.Equal(new[] { (blur, true) }, dataSource.Applied);
            // Read again from the selection (which carries no effect), the item is off, and that
            // is not handed back to the engine as a switch.
            dataSource.Update();
            Assert.False(blur.IsEnabled);
            Assert.Single(dataSource.Applied);
        }

        [Fact]
        public void AListChoiceEndsItsEdit()
        {
            EffectsDataSource dataSource = new EffectsDataSource(new ServiceManager(), null, false, LayerPanelTests.Names<EffectType>(), LayerPanelTests.Names<LineAlign>());
            EffectsDataSourceItemBase stroke = dataSource.Items.OfType<EffectsDataSourceItemStroke>().Single();
            List<object> edits = new List<object>();
            stroke.EndEditCommand = new DelegateCommand(param => edits.Add(param));

            // The choices are the alignments, named as the data source was given them, in the
            // order of their values, so the chosen index is the alignment.
            EffectsDataSourceItemListParam alignment = stroke.Params.OfType<EffectsDataSourceItemListParam>().Single();
            Assert.Equal(new[] { "Centre", "Inside", "Outside" }, alignment.Items);
            alignment.SelectedIndex = (int)LineAlign.Outside;
            alignment.SelectedIndex = (int)LineAlign.Outside;
            Assert.Equal(new object[] { alignment }, edits);
        }
    }
}
