/*
 * Backs the panel for a 3D LUT adjustment layer. The constructor takes the panel title from a
 * short-lived add-layer command and builds two commands bound to OnLoadLut and OnInferLut, which
 * are exposed read-only. Name raises a property-change notification only when its value actually
 * changes, and the base class is told the adjustment kind is LUT3D.
 */
using Velmelia.Interop.Persona.CommonPropertyCollections;
using Velmelia.Interop.Persona.Commands;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Velmelia.Interop.Persona.Data
{
    public partial class LUT3DAdjustmentLayerPanelDataSource : AdjustmentLayerPanelDataSource
    {
        #region Member Variables

        private string m_name;
        private DelegateCommand m_loadLutCommand;
        private DelegateCommand m_inferLutCommand;

        #endregion

        public LUT3DAdjustmentLayerPanelDataSource()
        {
            // Stays false unless every step below completes; if any step throws, the finally block
            // disposes this half-built object before the exception propagates.
            var result = false;
            try
            {
                // The command is disposed as soon as its Text is read, so only the string is kept.
                using (AddLUT3DAdjustmentLayerCommand command = new AddLUT3DAdjustmentLayerCommand())
                {
                    m_title = command.Text;
                }
                m_loadLutCommand = new DelegateCommand(OnLoadLut);
                m_inferLutCommand = new DelegateCommand(OnInferLut);
                result = true;
            }
            finally
            {
                if (!result)
                {
                    (this as IDisposable).Dispose();
                }
            }
        }

        public virtual string Name
        {
            get
            {
                return m_name;
            }

            set
            {
                // String == compares by value, so assigning equal text raises no notification.
                if (m_name != value)
                {
                    m_name = value;
                    OnPropertyChanged(nameof(Name));
                }
            }
        }

        public virtual DelegateCommand LoadLutCommand
        {
            get
            {
                return m_loadLutCommand;
            }
        }

        public virtual DelegateCommand InferLutCommand
        {
            get
            {
                return m_inferLutCommand;
            }
        }

        #region EffectToolPanel Overrides

        /// <summary>
        /// Reports the adjustment kind the base panel logic acts on.
        /// </summary>
        protected override AdjustmentIndex.Value GetAdjustmentType()
        {
            return AdjustmentIndex.Value.LUT3D;
        }

        #endregion
    }
}
