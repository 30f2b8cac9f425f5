using System.Collections.Generic;
using System.Linq;
using Velmelia.Interop.Persona.Colours;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Xunit;
using EffectType = Velmelia.Interop.Persona.FilterEffectsChangedNotification.EffectType;

namespace Velmelia.Tests
{
    public class LayerEffectsTests
    {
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

        [Fact]
        public void AColourEditEndsWithTheEditedCopy()
        {
            EffectsDataSource dataSource = new EffectsDataSource(new ServiceManager(), null, false, LayerPanelTests.Names<EffectType>(), LayerPanelTests.Names<LineAlign>());
            EffectsDataSourceItemBase overlay = dataSource.Items.OfType<EffectsDataSourceItemColourOverlay>().Single();
            List<object> edits = new List<object>();
            overlay.EndEditCommand = new DelegateCommand(param => edits.Add(((EffectsDataSourceItemColourParam)param).Value));

            // The colour editor edits a copy and hands it to the setting's end edit.
            ColourLAB edited = new ColourLAB();
            overlay.Params.OfType<EffectsDataSourceItemColourParam>().Single().EndEditCommand.Execute(edited);
            Assert.Equal(new object[] { edited }, edits);
        }
    }
}
