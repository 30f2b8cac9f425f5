namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Used to determine which version is exported to
    /// </summary>
    public enum AcadVersionType
    {
        /// <summary>
        /// Only vAC15 is pinned to 0; the rest follow by position, so inserting a member renumbers
        /// every later version.
        /// </summary>
        vAC15 = 0, vAC18, vAC21, vAC24, vAC27, vAC32
    }
}
