/*
 * Configures a script-driven dialog from its data source: one resizability flag sets both the WPF
 * ResizeMode and the base dialog's ResizableMode, and the width comes from InitialWidth or, when
 * that is negative, from the column count.
 */
namespace Velmelia.Affinity.UI.Dialogs
{
    using Velmelia.Interop.Persona.Services;
    using Velmelia.Interop.Persona.Data;
    using Velmelia.Windows.UI;
    
    
    /// <summary>
    /// Interaction logic for ScriptedDialog.xaml
    /// </summary>
    public partial class ScriptedDialog : ReflectedLayoutDialog
    {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ScriptedDialog"/> class.
        /// </summary>
        public ScriptedDialog(ScriptedDialogDataSource dataSource)
            : base(dataSource)
        {
            this.InitializeComponent();

            // The WPF setting and the base dialog's mode are changed together so they stay
            // consistent.
            if (dataSource.IsResizable)
            {
                this.ResizeMode = System.Windows.ResizeMode.CanResize;
                base.ResizableMode = ResizableMode.Manual;
            }
            else
            {
                this.ResizeMode = System.Windows.ResizeMode.NoResize;
                base.ResizableMode = ResizableMode.None;
            }

            int width = dataSource.InitialWidth; 
            
            // Only a negative value triggers the fallback; zero is used as given.
            if (width < 0)
            {
                int columnc = dataSource.ColumnCount;

                // A column count of zero is treated as one, so the width is never zero.
                if (columnc == 0)
                    columnc = 1;

                // For example, InitialWidth -1 with 3 columns gives 3 × 275 = 825, and with 0
                // columns gives 275.
                width = columnc * 275; // Based on number of columns
            }
            this.Width = (double)width;
        }
    }
}
