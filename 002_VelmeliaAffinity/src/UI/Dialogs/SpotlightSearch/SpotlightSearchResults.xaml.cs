/*
 * Lists six search result categories, from Tool at value zero to Panel at five; Tool is the
 * default for unset fields.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Controls;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Dialogs.SpotlightSearch
{
    public enum SearchType
    {
        Tool,
        Toolbar,
        Studio,
        Menu,
        Shortcut,
        Panel        
    }
}
