// Stands in for the native engine: the histogram page has the engine compute the histogram of the
// current document (of the current layer only or of all, with or without clipping, between the
// input minimum and maximum) and reads back its statistics and channels. The engine is not here:
// nothing is computed, so the readouts keep what they hold.

namespace Velmelia.Interop.Persona.Data
{
    public partial class HistogramPageDataSource
    {
        private void Update()
        {
        }

        private void OnIsCurrentLayerOnlyChanged()
        {
        }

        private void OnIsClippedChanged()
        {
        }

        private void OnInputMinimumChanged()
        {
        }

        private void OnInputMaximumChanged()
        {
        }
    }
}
