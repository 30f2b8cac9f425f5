using System;
using System.Windows.Threading;
using Velmelia.Interop.Persona.CommonPropertyCollections;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the panel of an adjustment layer. Each change of a setting is handed to
    /// the engine, either at once (SendCommand) or gathered with the other changes of the same
    /// moment (EnqueueCommand).
    /// </summary>
    public abstract class AdjustmentLayerPanelDataSource : ToolPanelDataSource
    {
        private bool m_commandQueued;

        protected AdjustmentLayerPanelDataSource()
        {
        }

        /// <summary>
        /// The adjustment whose settings this panel edits.
        /// </summary>
        protected abstract AdjustmentIndex.Value GetAdjustmentType();

        /// <summary>
        /// Hands the adjustment's settings to the engine now.
        /// </summary>
        protected void SendCommand()
        {
            Module1.SendAdjustmentCommand(this, GetAdjustmentType(), IsPreview, DocumentView != null ? DocumentView.Document : null);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Hands the adjustment's settings to the engine once the changes now in hand are done;
        /// changes made before then go together.
        /// </summary>
        protected void EnqueueCommand()
        {
            if (m_commandQueued)
                return;

            m_commandQueued = true;
            Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
            {
                m_commandQueued = false;
                SendCommand();
            }), DispatcherPriority.Background);
        }
    }
}
