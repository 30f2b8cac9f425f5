namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Base of DocumentEntry: the path of the file that the entry stands for. The document is
    /// kept by the derived class.
    /// </summary>
    public abstract class BaseEntry
    {
        public string Path { get; set; }
    }
}
