// Stands in for the native engine: the command handlers of the presets data sources, which act
// on the engine's presets holder (create, restore, export, import a preset; rename, link, delete,
// restore, export, import a category), and the popup's holder. The engine is not here: its holder
// carries no preset, so a handler does nothing and no command is available.

namespace Velmelia.Interop.Persona.Data;

public partial class PresetsManagerDataSource
{
    private void OnCreate(object parameter)
    {
    }

    private bool CanCreate(object parameter)
    {
        return false;
    }

    private void OnRestore(object parameter)
    {
    }

    private bool CanRestore(object parameter)
    {
        return false;
    }

    private void OnExport(object parameter)
    {
    }

    private bool CanExport(object parameter)
    {
        return false;
    }

    private void OnImport(object parameter)
    {
    }

    private bool CanImport(object parameter)
    {
        return false;
    }

    private void OnRenameCategory(object parameter)
    {
    }

    private bool CanRenameCategory(object parameter)
    {
        return false;
    }

    private void OnLinkCategory(object parameter)
    {
    }

    private bool CanLinkCategory(object parameter)
    {
        return false;
    }

    private void OnDeleteCategory(object parameter)
    {
    }

    private bool CanDeleteCategory(object parameter)
    {
        return false;
    }

    private void OnRestoreCategory(object parameter)
    {
    }

    private bool CanRestoreCategory(object parameter)
    {
        return false;
    }

    private void OnExportCategory(object parameter)
    {
    }

    private bool CanExportCategory(object parameter)
    {
        return false;
    }

    private void OnImportCategory(object parameter)
    {
    }

    private bool CanImportCategory(object parameter)
    {
        return false;
    }
}

public partial class PresetsPopupDataSource
{
    private void OnCreatePreset(object parameter)
    {
    }

    private bool CanCreatePreset(object parameter)
    {
        return false;
    }

    /// <summary>
    /// The engine's holder of the presets that the popup offers, which the presets manager is
    /// opened on.
    /// </summary>
    private readonly PresetsHolder m_holder = new PresetsHolder();
}
