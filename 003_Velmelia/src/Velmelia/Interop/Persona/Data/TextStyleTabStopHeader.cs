namespace Velmelia.Interop.Persona.Data
{
    #region TextStyleTabStopHeader
    /// <summary>
    /// Class for the non draggable header in the context bar.
    /// </summary>
    public class TextStyleTabStopHeader
    {
    }
    #endregion


}
