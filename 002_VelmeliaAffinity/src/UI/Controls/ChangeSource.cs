namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// Where a change of the code in a CodeView came from: the program (Host), which is sent on
    /// to the editor, or the editor itself, which is not sent back to it.
    /// </summary>
    public enum ChangeSource
    {
        Host,
        Editor
    }
}
