namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The format of a running header field, which the fields page edits with its running header
    /// formatter.
    /// </summary>
    public class RunningHeaderFieldFormatViewModel : FieldFormatViewModel
    {
    }
}
