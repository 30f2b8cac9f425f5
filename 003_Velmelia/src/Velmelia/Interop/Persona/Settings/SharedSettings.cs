/*
 * Declares an abstract Settings subtype that adds no members of its own, so it behaves exactly as
 * Settings does.
 */
using System.IO.Packaging;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Threading;
using System.Windows.Xps;
using System.Windows.Xps.Packaging;
using System.Xml.Serialization;

namespace Velmelia.Interop.Persona.Settings
{
    public abstract class SharedSettings : Settings
    {
    }
}
