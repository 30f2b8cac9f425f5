using System;
using System.Runtime.ExceptionServices;
using System.Security;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Data source for the ConvertNotes dialog.
    /// </summary>
    public partial class ConvertNotesDataSource : DialogDataSourceWithReflection
    {
        /// <summary>
        /// The dialog follows the recalculation of the notes to convert: each one refreshes the
        /// state of its buttons.
        /// </summary>
        public ConvertNotesDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
        {
            OnRecalculate += RefreshCommand;
        }

        /// <summary>
        /// Raised when the notes that the dialog would convert have been counted again.
        /// </summary>
        public event EventHandler OnRecalculate;

        private void RefreshCommand(object sender, EventArgs e)
        {
            UpdateEnabled();
        }

        #region Dispose

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool isDisposing)
        {
            // Managed cleanup only runs on the explicit dispose path.
            if (isDisposing)
            {
                // base.Dispose sits in the finally block so it still runs if queuing the
                // reflection removal or unhooking RefreshCommand throws.
                try
                {
                    QueueForFinalisation(RemoveReflection);
                    OnRecalculate -= RefreshCommand;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #endregion
    }
}
