/*
 * Abstract contract for collecting the outcome of a content import: successful items by kind and
 * name, paths that failed, and merging another result into this one. Make returns the concrete
 * InteropContentImportResult.
 */
using System;

namespace Velmelia.Interop.Persona
{
    public abstract class IInteropContentImportResult
    {
        public abstract void AddSuccessfulItem(InteropContentImportKind kind, String name);
        public abstract void AddErroringPath(String path);
        public abstract void MergeWith(IInteropContentImportResult other);

        public static IInteropContentImportResult Make()
        {
            return new InteropContentImportResult();
        }
    }
}
