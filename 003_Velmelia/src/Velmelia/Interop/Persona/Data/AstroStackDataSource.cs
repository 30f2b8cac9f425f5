namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Has only an empty constructor and holds no state or bindable members.
    /// </summary>
    public class AstroStackDataSource : System.Object
    {
        public AstroStackDataSource() {}
    }
}
