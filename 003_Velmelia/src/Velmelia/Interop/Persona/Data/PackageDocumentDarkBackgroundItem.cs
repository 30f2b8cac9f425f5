namespace Velmelia.Interop.Persona.Data
{
    using Velmelia.Interop;

    /// <summary>
    /// Custom placeholder item for the package document dark background. TICS !Metric 12 {data item}
    /// </summary>
    public class PackageDocumentDarkBackgroundItem : ReflectedCustomPlaceholderItem
    {
        /// <summary>
        /// Construct item.
        /// </summary>
        public PackageDocumentDarkBackgroundItem()
        {
        }
    }
}
