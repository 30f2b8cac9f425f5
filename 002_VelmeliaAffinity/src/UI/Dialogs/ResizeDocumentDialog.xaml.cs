/*
 * Backs a document-resize dialog with a ResizeDocumentDataSource that takes the running
 * application as its service provider. The data source becomes the binding context and is applied
 * whenever the dialog validates.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    ///     A dialog used to resize documents.
    /// </summary>
    [SuppressMessage("ReSharper", "RedundantBaseConstructorCall")]
    [SuppressMessage("ReSharper", "RedundantDefaultMemberInitializer")]
    public partial class ResizeDocumentDialog : AffinityDialog
    {
        private readonly ResizeDocumentDataSource dataSource;

        /// <summary>
        ///     Initializes a new instance of <see cref="ResizeDocumentDialog"/>.
        /// </summary>
        public ResizeDocumentDialog()
        {
            this.InitializeComponent();
            // The current Application is cast to the interop service provider interface. If it
            // does not implement that interface, the cast throws InvalidCastException and the
            // dialog cannot be constructed.
            this.dataSource = new ResizeDocumentDataSource((Velmelia.Interop.Persona.Services.IServiceProvider)Application.Current);
            this.DataContext = this.dataSource;
        }

        /// <inheritdoc />
        protected override bool Validate()
        {
            // Apply runs on every validation pass before the base check, so the data source's
            // values are applied even when base.Validate then returns false.
            this.dataSource.Apply();
            return base.Validate();
        }
    }
}
