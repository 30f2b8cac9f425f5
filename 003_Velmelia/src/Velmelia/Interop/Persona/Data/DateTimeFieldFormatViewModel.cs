namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The format of a date or time field, which the fields page edits with its date and time
    /// formatter.
    /// </summary>
    public class DateTimeFieldFormatViewModel : FieldFormatViewModel
    {
    }
}
