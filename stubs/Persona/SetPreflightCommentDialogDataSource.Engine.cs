// Stands in for the native engine: the half of the preflight comment dialog's data source that
// hands the edited comment to the engine, which sets it on the selected preflight check. The
// engine is not here: there is no preflight check to set it on.
namespace Velmelia.Interop.Persona.Data
{
    public partial class SetPreflightCommentDialogDataSource
    {
        /// <summary>
        /// The engine sets CommentText on the selected preflight check; there is none here.
        /// </summary>
        public void Commit()
        {
        }
    }
}
