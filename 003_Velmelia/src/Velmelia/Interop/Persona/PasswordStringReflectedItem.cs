
namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// A reflected string that is a password: the views edit it in a password box, which the
    /// password entry dialog gives the keyboard focus.
    /// </summary>
    public class PasswordStringReflectedItem : StringReflectedItem
    {
    }
}
