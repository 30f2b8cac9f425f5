using System.Diagnostics.CodeAnalysis;
using System.Windows;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    ///     A dialog used to manage sections.
    /// </summary>
    public partial class SectionManagerDialog : ReflectedLayoutDialog
    {
        /// <summary>
        ///     Initializes a new instance of <see cref="SectionManagerDialog"/>.
        /// </summary>
        public SectionManagerDialog(SectionManagerDataSource dataSource) 
            : base(dataSource)
        {
            // The data source is passed to the base constructor, which runs before this call, so
            // the base dialog has it before the XAML content is loaded.
            this.InitializeComponent();
        }

        /// <summary>
        ///     The section manager's data source that the dialog was given.
        /// </summary>
        public new SectionManagerDataSource DataSource => (SectionManagerDataSource)base.DataSource;
    }
}
