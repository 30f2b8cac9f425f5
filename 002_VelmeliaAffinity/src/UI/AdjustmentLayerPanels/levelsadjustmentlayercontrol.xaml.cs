/*
 * Watches the left Alt key while key events reach this panel and, each time its state differs from
 * the last recorded one, calls Raise_AltChanged on the selected channel of the
 * LevelsAdjustmentLayerPanelDataSource. Key-down and key-up run the same check, and the
 * begin-change handlers for the white and black levels reset the recorded state to the live key
 * state.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.AdjustmentLayerPanels
{
    /// <summary>
    /// Interaction logic for LevelsAdjustmentLayerControl.xaml
    /// </summary>
    public partial class LevelsAdjustmentLayerControl : UserControl
    {
        // Tracks the state of the Alt key for updating the histogram when it changes while a slider has focus
        private bool altDown;

        public LevelsAdjustmentLayerControl()
        {
            this.InitializeComponent();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            var currentAlt = Keyboard.IsKeyDown(Key.LeftAlt);

            // Comparing against the stored flag means repeated key-down events while Alt stays
            // held raise nothing; only a change of state does.
            if (currentAlt != altDown)
            {
                // With any other DataContext altDown is left as it was, so the change is still
                // reported on a later key event once a levels data source is set.
                var levelsDataSource = this.DataContext as LevelsAdjustmentLayerPanelDataSource;
                if (levelsDataSource != null)
                {
                    levelsDataSource.SelectedChannel.Raise_AltChanged();
                    altDown = currentAlt;
                }
            }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            var currentAlt = Keyboard.IsKeyDown(Key.LeftAlt);

            if (currentAlt != altDown)
            {
                var levelsDataSource = this.DataContext as LevelsAdjustmentLayerPanelDataSource;
                if (levelsDataSource != null)
                {
                    levelsDataSource.SelectedChannel.Raise_AltChanged();
                    altDown = currentAlt;
                }
            }
        }

        private void OnBeginChangeWhiteLevel(object sender)
        {
            // Overwriting altDown without raising means an Alt change made before the level change
            // began is not reported by the next key event.
            this.altDown = Keyboard.IsKeyDown(Key.LeftAlt);
        }

        private void OnEndChangeWhiteLevel(object sender)
        {
        }

        private void OnBeginChangeBlackLevel(object sender)
        {
            this.altDown = Keyboard.IsKeyDown(Key.LeftAlt);
        }

        private void OnEndChangeBlackLevel(object sender)
        {
        }
    }
}
