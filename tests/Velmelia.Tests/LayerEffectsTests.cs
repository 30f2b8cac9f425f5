using System;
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
        /// <summary>
        /// Each value (a layer effect, a stroke alignment) named after itself, as the effects
        /// data source takes their titles.
        /// </summary>
        private static Dictionary<T, string> Names<T>() where T : struct, Enum
        {
            return Enum.GetValues<T>().ToDictionary(value => value, value => value.ToString());
        }

        /// <summary>
        /// The effects data source for the current document's selection (null).
        /// </summary>
        private static EffectsDataSource NewEffects()
        {
            return new EffectsDataSource(new ServiceManager(), null, false, Names<EffectType>(), Names<LineAlign>());
        }

        [Fact]
        public void ALayerEffectEditReachesItsEndEditCommand()
        {
            EffectsDataSourceItemBase blur = NewEffects().Items[0];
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
        public void AListChoiceEndsItsEdit()
        {
            EffectsDataSourceItemBase stroke = NewEffects().Items.OfType<EffectsDataSourceItemStroke>().Single();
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
            EffectsDataSourceItemBase overlay = NewEffects().Items.OfType<EffectsDataSourceItemColourOverlay>().Single();
            List<object> edits = new List<object>();
            overlay.EndEditCommand = new DelegateCommand(param => edits.Add(((EffectsDataSourceItemColourParam)param).Value));

            // The colour editor edits a copy and hands it to the setting's end edit.
            ColourLAB edited = new ColourLAB();
            overlay.Params.OfType<EffectsDataSourceItemColourParam>().Single().EndEditCommand.Execute(edited);
            Assert.Equal(new object[] { edited }, edits);
        }
    }
}
