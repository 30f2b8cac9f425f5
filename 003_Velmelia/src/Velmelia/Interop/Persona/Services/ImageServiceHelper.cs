/*
 * Declares a public class with no members, state or behavior of its own.
 */
using System.Drawing.Imaging;

namespace Velmelia.Interop.Persona.Services;

public class ImageServiceHelper {}
