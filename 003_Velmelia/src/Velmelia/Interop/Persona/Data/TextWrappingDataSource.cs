using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Behind the text wrapping dialog: the wrap of the selected objects, which the dialog shows
    /// while it is visible.
    /// </summary>
    public partial class TextWrappingDataSource : DataSource
    {
        public TextWrappingDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        /// <summary>
        /// The dialog shows and hides with the visibility it hands on; only a shown dialog follows
        /// the selection.
        /// </summary>
        public void SetVisible([MarshalAs(UnmanagedType.U1)] bool visible)
        {
            if (visible)
                Connect();
            else
                Disconnect();
        }
    }
}
