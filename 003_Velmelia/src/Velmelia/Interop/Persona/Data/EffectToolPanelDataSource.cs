using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the panel of an effect (a filter applied to a layer or as a live filter).
    /// </summary>
    public abstract partial class EffectToolPanelDataSource : ToolPanelDataSource
    {
        private Persona.RasterBlendMode m_rasterBlendMode = Persona.RasterBlendMode.Normal;

        /// <summary>
        /// True when the panel edits a live filter layer rather than applying the effect once.
        /// </summary>
        protected readonly bool m_live;

        protected EffectToolPanelDataSource()
        {
        }

        protected EffectToolPanelDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        protected EffectToolPanelDataSource(bool live)
        {
            m_live = live;
        }

        /// <summary>
        /// The blend mode with which the effect's result is laid over the layer.
        /// </summary>
        public virtual Persona.RasterBlendMode RasterBlendMode
        {
            get { return m_rasterBlendMode; }
            set
            {
                if (m_rasterBlendMode != value)
                {
                    m_rasterBlendMode = value;
                    OnPropertyChanged("RasterBlendMode");
                }
            }
        }

        /// <summary>
        /// True when the panel shows the option to preserve the layer's transparency.
        /// </summary>
        public virtual bool LivePreserveAlphaIsVisible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return true; }
        }

        /// <summary>
        /// Brings the panel up to date with the effect.
        /// </summary>
        public void Update()
        {
            OnUpdate();
        }

        /// <summary>
        /// Called when the panel is brought up to date.
        /// </summary>
        protected virtual void OnUpdate()
        {
        }
    }
}
