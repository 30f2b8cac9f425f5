namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Base of the data sources of the Develop persona's pages. A page is attached while it is
    /// visible and detached when it is hidden, so it listens for changes only while shown; the
    /// base itself has nothing to attach.
    /// </summary>
    public abstract class DevelopPageDataSource : PageDataSource
    {
        public virtual void Attach()
        {
        }

        public virtual void Detach()
        {
        }
    }
}
