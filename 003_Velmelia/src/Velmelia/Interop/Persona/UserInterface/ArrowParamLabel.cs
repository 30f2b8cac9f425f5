/*
 * Keeps the Affinity context toolbar item it is built from, as a label on the context bar.
 */
namespace Velmelia.Interop.Persona.UserInterface
{
    internal class ArrowParamLabel : LabelContextBarItem
    {
        private Affinity.ContextToolbarItem m_item;

        public ArrowParamLabel(Affinity.ContextToolbarItem item) : base()
        {
            m_item = item;
        }
    }
}
