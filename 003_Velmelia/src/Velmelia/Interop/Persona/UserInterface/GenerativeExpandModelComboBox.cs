namespace Velmelia.Interop.Persona.UserInterface
{
    // Combo box picking the model used by generative expand
    internal class GenerativeExpandModelComboBox : ComboBoxContextBarItem
    {
    }
}
