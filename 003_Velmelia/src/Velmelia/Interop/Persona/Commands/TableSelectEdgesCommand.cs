namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// The table command that the commands selecting particular cell edges belong to.
    /// </summary>
    public class TableSelectEdgesCommand : TableCommand
    {
        public TableSelectEdgesCommand()
        {
        }
    }
}
