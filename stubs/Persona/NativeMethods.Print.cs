// Stands in for the native engine: the print options' layout model, which the engine keeps in its
// print options. Here the layout set on a set of options is kept by the options' address, so the
// getter gives back what the setter was given.
using System;
using System.Collections.Generic;

internal static unsafe partial class NativeMethods
{
    private static readonly Dictionary<IntPtr, global::Renderer.LayoutModelEnum> s_printLayoutModels = new Dictionary<IntPtr, global::Renderer.LayoutModelEnum>();

    internal static void SetToPrintOptions_BookLayoutModel(global::Renderer.PrintOptions* pOptions, global::Renderer.LayoutModelEnum layoutModel)
    {
        lock (s_printLayoutModels)
        {
            s_printLayoutModels[(IntPtr)pOptions] = layoutModel;
        }
    }

    internal static global::Renderer.LayoutModelEnum GetFromPrintOptions_BookLayoutModel(global::Renderer.PrintOptions* pOptions)
    {
        lock (s_printLayoutModels)
        {
            global::Renderer.LayoutModelEnum layoutModel;
            s_printLayoutModels.TryGetValue((IntPtr)pOptions, out layoutModel);
            return layoutModel;
        }
    }
}
