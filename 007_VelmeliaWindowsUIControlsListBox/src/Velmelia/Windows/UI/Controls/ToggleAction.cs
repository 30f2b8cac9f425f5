namespace Velmelia.Windows.UI.Controls
{
    /// <summary>
    /// What a click does to a ClickButton's checked state: nothing (Normal, a plain button), or
    /// toggles it (Toggle).
    /// </summary>
    public enum ToggleAction
    {
        Normal,
        Toggle
    }
}
