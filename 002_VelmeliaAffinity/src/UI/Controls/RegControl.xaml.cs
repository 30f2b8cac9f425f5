namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// Whether this control is used in stand-alone registration dialog window or embedded
    /// into the backstage/documentsetup dialog
    /// </summary>
    public enum RegControlMode
	{
        /// <summary>
        /// Explicit values keep the numbering stable if members are reordered or the value is
        /// stored.
        /// </summary>
        Standalone = 0,
        Embedded = 1
    }
}
