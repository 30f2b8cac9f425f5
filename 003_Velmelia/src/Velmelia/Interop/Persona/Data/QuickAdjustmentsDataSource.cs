using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the quick adjustments page: the adjustments (exposure, brightness,
    /// contrast and the rest) that the tool of the current view applies, read and set through the
    /// tool, and the automatic corrections.
    /// </summary>
    public partial class QuickAdjustmentsDataSource : DataSource
    {
        public QuickAdjustmentsDataSource()
        {
        }

        /// <summary>
        /// Puts every adjustment of the current view's tool back to its neutral value.
        /// </summary>
        public void OnReset(object parameter)
        {
            ResetAdjustments(GetCurrentTool());
        }

        /// <summary>
        /// A reset is possible when the current view's tool takes adjustments.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool CanReset(object parameter)
        {
            return CanUseAdjustments(GetCurrentTool());
        }
    }
}
