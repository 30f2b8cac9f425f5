// Stands in for the native engine: the export commands that an exporter holds (one for a document,
// one for a book) and the release of the engine-side part of the exporter. The engine is not here:
// the commands hold nothing, so releasing them and the exporter frees nothing.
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
        public void Dispose()
        {
        }
    }
}
