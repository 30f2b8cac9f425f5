// Stands in for the native engine: the export commands that an exporter holds (one for a document,
// one for a book), the book export that the book command runs, and the release of the engine-side
// part of the exporter. The engine is not here: the commands hold nothing, the book export writes
// nothing, and releasing them and the exporter frees nothing.
using System;

namespace Velmelia.Interop.Persona.Export
{
    public partial class Exporter
    {
        private void DisposeXmlBindableBase()
        {
        }
    }

    public class ExportCommand : IDisposable
    {
        public void Dispose()
        {
        }
    }

    public class ExportBookCommand : IDisposable
    {
        /// <summary>
        /// The engine exports the book's chapters in the format and with the options of the model.
        /// </summary>
        public void Execute(Velmelia.Interop.Persona.Data.BookEntry book, Velmelia.Interop.Persona.Models.ExportModel model)
        {
        }

        public void Dispose()
        {
        }
    }
}
