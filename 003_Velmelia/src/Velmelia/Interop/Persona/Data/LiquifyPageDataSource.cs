using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// This class is the base class for all liquify page type specific page data sources
	/// </summary>
    public abstract class LiquifyPageDataSource : PageDataSource
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        protected LiquifyPageDataSource()
        {
            // The flag is set only after Update succeeds, so a throwing Update leads the finally
            // block to dispose this object before the exception leaves the constructor.
            bool disposeObject = false;

            try
            {
                // Update is abstract and runs here, before the derived constructor body, so an
                // override must not depend on fields that the subclass constructor sets.
                Update();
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
        protected abstract void Update();

        /// <summary>
        /// Called after current document changes
        /// </summary>
        protected override void OnCurrentDocumentChanged()
        {
            // Call base class
            base.OnCurrentDocumentChanged();
            // Runs after the base handler so that page state is refreshed against the newly
            // current document.
            Update();
        }
        #endregion
    }
}
