// Stands in for the native engine: the half of the page navigation bar's data source that has
// the engine move the context view by whole pages and go to the page number typed in the bar. The
// engine is not here: there are no pages, so the view does not move.

namespace Velmelia.Interop.Persona.Data
{
    public partial class PageNavigationDataSource
    {
        public void ScrollPages(int pages)
        {
        }

        public void CommitPageEdit()
        {
        }
    }
}
