/*
 * Declares one call per window to open; only ShowPresetsManager takes an argument, a
 * PresetsHolder, and returns a bool result.
 */
namespace Velmelia.Interop.Persona.Services
{
    /// <summary>
    /// Opens the application's modeless panels and managers.
    /// </summary>
    public interface IPanelService : IService
    {
        void ShowSnappingManager();
        void ShowGridAndAxisManager();
        void ShowBaselineGridManager();
        void ShowTextWrapDialog();
        void ShowOpenTypeDialog();
        void ShowConvertNotesDialog();
        bool ShowPresetsManager(Velmelia.Interop.Persona.Data.PresetsHolder holder);
    }
}
