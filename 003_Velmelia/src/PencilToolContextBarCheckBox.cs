using Velmelia.Interop.Persona.UserInterface;

/// <summary>
/// Base for pencil tool check boxes; it is only used through subclasses.
/// </summary>
internal class PencilToolContextBarCheckBox : CheckboxContextBarItem
{
    protected PencilToolContextBarCheckBox(string text)
        : base(text)
    {
    }
}
