// Stands in for the native engine (Persona): the entries by which a ui command that has no managed
// Execute of its own is handed to the engine under its descriptor, and by which the adjustment and
// mask layer panels hand their settings to the engine. The engine is not rebuilt here, so the calls
// do nothing.

internal partial class Module1
{
    // The engine reads what else it needs (a spelling replacement's word) from the command it is handed.
    internal static void ExecuteCommand(global::Velmelia.Interop.Persona.Commands.Command command, string descriptor, bool useSlices, global::Velmelia.Interop.Persona.Document document)
    {}
}

internal partial class Module1
{
    // The engine reads the settings of the adjustment or mask from the data source it is handed.
    internal static void SendAdjustmentCommand(object dataSource, global::Velmelia.Interop.Persona.CommonPropertyCollections.AdjustmentIndex.Value adjustment, bool preview, global::Velmelia.Interop.Persona.Document document)
    {}

    internal static void SendMaskLayerCommand(object dataSource, bool preview, global::Velmelia.Interop.Persona.Document document)
    {}
}
