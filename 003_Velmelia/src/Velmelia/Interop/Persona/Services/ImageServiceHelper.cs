using System.Drawing.Imaging;
using System.Management;
using Velmelia.Interop.Ocelot.ComponentInterop;
using Velmelia.Win32.CRT;

namespace Velmelia.Interop.Persona.Services;

/// <summary>
/// Has no members; it only provides a type that other code can name.
/// </summary>
public class ImageServiceHelper {}
