/*
 * Holds the upscaler panel's settings: scale factor, selected model number, model name list,
 * fit-to-document flag and preview command. Each settable value, except the command, calls its
 * matching change hook and then raises PropertyChanged, but only when the value actually differs.
 */
using System.Collections.Generic;
using Kernel;
using System.Windows.Controls;
using System.Windows;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Derived data source for upscaler tool panel
    /// </summary>
    public partial class GenerativeUpscaleToolPanelDataSource : EffectToolPanelDataSource
    {
        /// <summary>
        /// The scaling value to use
        /// </summary>
        private double m_scaling = 2;
        /// <summary>
        /// Starts at 2. Exact equality is used, so only a different double triggers
        /// OnScalingChanged and the notification.
        /// </summary>
        public virtual double Scaling
        {
            get { return m_scaling; }
            set
            {
                if (m_scaling != value)
                {
                    m_scaling = value;
                    // The hook runs before listeners are notified, so they see any work it does.
                    OnScalingChanged();
                    OnPropertyChanged("Scaling");
                }
            }
        }

        /// <summary>
        /// The currently selected model
        /// </summary>
        private int m_selectedModel = 0;
        /// <summary>
        /// Starts at 0. It is not checked against the number of entries in Models.
        /// </summary>
        public virtual int SelectedModel
        {
            get { return m_selectedModel; }
            set
            {
                if (m_selectedModel != value)
                {
                    m_selectedModel = value;
                    OnSelectedModelChanged();
                    OnPropertyChanged("SelectedModel");
                }
            }
        }

        /// <summary>
        /// The list of available models
        /// </summary>
        private List<string> m_models = new List<string>();
        /// <summary>
        /// Always returns the same List instance. Because List raises no collection events, adding
        /// or removing names is not seen by bindings unless they are refreshed.
        /// </summary>
        public virtual List<string> Models
        {
            get { return m_models; }
        }

        /// <summary>
        /// Whether or not to scale the document to fit
        /// </summary>
        private bool m_scaleDocumentToFit = false;
        public virtual bool ScaleDocumentToFit
        {
            get { return m_scaleDocumentToFit; }
            set
            {
                if (m_scaleDocumentToFit != value)
                {
                    m_scaleDocumentToFit = value;
                    OnScaleDocumentToFitChanged();
                    OnPropertyChanged("ScaleDocumentToFit");
                }
            }
        }

        private DelegateCommand m_generatePreviewCommand = null;
        /// <summary>
        /// Assigning a new command raises no PropertyChanged, so bindings read it only when they
        /// next query the property.
        /// </summary>
        public virtual DelegateCommand GeneratePreviewCommand
        {
            get { return m_generatePreviewCommand; }
            set { m_generatePreviewCommand = value; }
        }
    } // class GenerativeUpscaleToolPanelDataSource
} // namespace Velmelia.Interop.Persona.Data
