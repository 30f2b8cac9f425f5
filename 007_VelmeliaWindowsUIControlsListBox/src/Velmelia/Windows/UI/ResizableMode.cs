namespace Velmelia.Windows.UI
{
    /// <summary>
    /// How the user may size a CustomWindow: not at all, only its width (the height follows
    /// its content), or freely.
    /// </summary>
    public enum ResizableMode
    {
        None,
        LeftRight,
        Manual
    }
}
