namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    ///  A class that represents a reflected custom placeholder item for specifying the data merge clause background.
    /// </summary>
    public class DataMergeClauseBackgroundReflectedItem : ReflectedCustomPlaceholderItem
    {

        /// <summary>
        /// Takes no arguments. All set-up comes from the base placeholder item.
        /// </summary>
        public DataMergeClauseBackgroundReflectedItem()
            : base()
        {
        }
    }
}
