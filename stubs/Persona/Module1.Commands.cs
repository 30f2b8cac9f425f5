// Stands in for the native engine (Persona): the entry by which a ui command that has no managed
// Execute of its own is handed to the engine under its descriptor. The engine is not rebuilt here,
// so the call does nothing.

internal partial class Module1
{
    internal static void ExecuteCommand(string descriptor, bool useSlices, global::Velmelia.Interop.Persona.Document document)
    {}
}
