using Velmelia.Interop.Persona;namespace Velmelia.Interop.Persona.UserInterface
{
    public class PencilToolContextBarItems : ContextBarItems
    {
        /// <summary>
        /// These context bar items are meant for the pencil tool.
        /// </summary>
        public override ToolType GetPreferredToolType()
        {
            return ToolType.Pencil;
        }
    }
}
