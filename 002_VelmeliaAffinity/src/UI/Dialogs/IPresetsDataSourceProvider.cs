/*
 * Lets an object expose a presets manager data source through one read-only property.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Controls;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Dialogs
{
    public interface IPresetsDataSourceProvider
    {
        PresetsManagerDataSource DataSource { get; }
    }
}
