using Velmelia.Interop.Persona.UserInterface;

/// <summary>
/// Combo box item for the pencil context bar.
/// </summary>
internal class AutoCloseComboBox : ComboBoxContextBarItem
{
    public AutoCloseComboBox() 
    {
    }
}
