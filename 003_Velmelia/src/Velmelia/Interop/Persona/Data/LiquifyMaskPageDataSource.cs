using System;
using System.Windows;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// This class exposes properties and commands used for editing the Mask Liquify tool page panel UI
	/// </summary>
    public class LiquifyMaskPageDataSource : LiquifyPageDataSource
    {
        #region Public properties

        #region LiquifyMaskPageDataSource

        /// <summary>
        /// Gets a command which clears the entire mask
        /// </summary>
        /// <value>
        /// A command which clears the entire mask
        /// </value>
        public virtual Command ClearMaskCommand
        {
            get
            {
                return m_clearMaskCommand;
            }
        }

        /// <summary>
        /// Gets a command which fills the entire mask
        /// </summary>
        /// <value>
        /// A command which fills the entire mask
        /// </value>
        public virtual Command FillMaskCommand
        {
            get
            {
                return m_fillMaskCommand;
            }
        }

        /// <summary>
        /// Gets a command which inverts the mask
        /// </summary>
        /// <value>
        /// A command which inverts the mask
        /// </value>
        public virtual Command InvertMaskCommand
        {
            get
            {
                return m_invertMaskCommand;
            }
        }
        #endregion
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public LiquifyMaskPageDataSource()
        {
            // Stays false until all three commands are registered; if any step throws, the finally
            // block disposes the partly built object.
            bool disposeObject = false;

            try
            {
                // The command service is fetched from the current application each time a page is
                // constructed.
                Velmelia.Interop.Persona.Services.ICommandService commandService = Velmelia.Interop.Persona.Application.Current.GetService<Velmelia.Interop.Persona.Services.ICommandService>();
                // Registration happens after the base constructor, which has already called
                // Update, so Update must not touch these commands.
                m_clearMaskCommand = commandService.RegisterCommand(typeof(LiquifyClearMaskCommand));
                m_fillMaskCommand = commandService.RegisterCommand(typeof(LiquifyFillMaskCommand));
                m_invertMaskCommand = commandService.RegisterCommand(typeof(LiquifyInvertMaskCommand));
                // Keeps this object alive until registration ends, so it is not finalized partway
                // through.
                GC.KeepAlive(this);
                disposeObject = true;
            }
            finally
            {
                if (!disposeObject)
                {
                    Dispose(true);
                }
            }
        }
        #endregion

        #region Protected methods

        /// <summary>
        /// Update
        /// </summary>
        protected override void Update()
        {
        }
        #endregion

        #region Private/protected data members

        /// <summary>
        /// Command which clears the entire mask
        /// </summary>
        private Command m_clearMaskCommand;

        /// <summary>
        /// Command which fills the entire mask
        /// </summary>
        private Command m_fillMaskCommand;

        /// <summary>
        /// Command which inverts the mask
        /// </summary>
        private Command m_invertMaskCommand;
        #endregion
    }
}
