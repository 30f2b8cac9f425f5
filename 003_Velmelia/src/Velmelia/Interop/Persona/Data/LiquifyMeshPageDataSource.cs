namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// The data source of the liquify mesh page.
	/// </summary>
    public class LiquifyMeshPageDataSource : LiquifyPageDataSource
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public LiquifyMeshPageDataSource()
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
