namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// The data source of the liquify brush page.
	/// </summary>
    public class LiquifyBrushPageDataSource : LiquifyPageDataSource
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public LiquifyBrushPageDataSource()
        {
        }

        /// <summary>
        /// Update: the page shows nothing that follows the document.
        /// </summary>
        protected override void Update()
        {
        }
    }
}
