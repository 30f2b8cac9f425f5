namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Base of DocumentHost2. The document is kept by the derived class;
    /// this base adds no state or behaviour of its own.
    /// </summary>
    public abstract class DocumentHost2Base
    {
    }
}
