namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Data source for the tool panel of the FFT denoise effect.
    /// </summary>
    public class FFTDenoiseToolPanelDataSource : EffectToolPanelDataSource
    {
        public FFTDenoiseToolPanelDataSource(bool live) : base(live) { }

        /// <summary>
        /// The document of the view the panel works on, or null when the panel has no view; the
        /// panel's pointer input goes to its tool.
        /// </summary>
        public Document Document
        {
            get { return DocumentView != null ? DocumentView.Document : null; }
        }
    }
}
