/*
 * Global-namespace struct with no declared fields whose sequential layout is fixed at 768 bytes.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size=768)]
internal struct SuperResolutionTool
{
}
