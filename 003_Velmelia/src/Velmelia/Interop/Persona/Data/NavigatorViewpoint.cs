/*
 * Holds a viewpoint's name in a single settable property, overridable by subclasses, with a
 * constructor that sets nothing, so Name starts null.
 */
namespace Velmelia.Interop.Persona.Data
{
    public class NavigatorViewpoint
    {
        private string m_name;

        public virtual string Name
        {
            get
            {
                return this.m_name;
            }
            set
            {
                this.m_name = value;
            }
        }

        public NavigatorViewpoint()
        {
        }
    } // class NavigatorViewpoint
} // namespace Velmelia.Interop.Persona.Data
