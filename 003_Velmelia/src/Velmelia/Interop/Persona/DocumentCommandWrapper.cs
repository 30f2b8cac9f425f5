/*
 * Wraps a DocumentCommand for the standard dispose pattern: Dispose passes 0 to the command's
 * op_Assign, then disposes it and suppresses finalization.
 */
using System;

namespace Velmelia.Interop.Persona
{
	public class DocumentCommandWrapper : IDisposable
	{
		private readonly DocumentCommand m_command;

        private void ReleaseCommand()
        {
            m_command.op_Assign(0L);
        }

        private void FinalizeCommand()
        {
            m_command.op_Assign(0L);
        }

        /// <summary>
        /// Without disposing, only the zero assignment runs; the finally block still disposes the
        /// command if op_Assign throws.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    m_command.op_Assign(0L);
                }
                finally
                {
                    m_command.Dispose();
                }
                return;
            }
            m_command.op_Assign(0L);
        }

        public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
