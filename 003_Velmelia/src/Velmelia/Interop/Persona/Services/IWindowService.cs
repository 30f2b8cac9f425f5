using System.Collections.ObjectModel;
using System.Windows;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Services
{
    /// <summary>
    /// Implicit values run 0 to 9 in declaration order. Generic is 0 and so the default of an
    /// unassigned field.
    /// </summary>
    public enum ToastType
    {
        Generic,
        GenericPersistent,
        Assistant,
        DevelopAssistant,
        FontManager,
        ResourceManagerImages,
        ResourceManagerText,
        MachineLearning,
        WelvilorAccountUpgradeResult,
        WelvilorAccountSettings,
        WelvilorAccountUpgrade2Result
    };

    public interface IWindowService : IService
    {
        event System.EventHandler ActiveSchemeChanged;

        Window MainWindow { get; }
        void ShowMainWindow();
        void OnMainWindowShown();
        void SetMainWindowPosition();
        void OnSettingsLoaded(ISettingsService settingsService);
        void UpdatePageTitle(IDocumentView view);
        IDocumentView GetNextView(ObservableCollection<IDocumentView> views, IDocumentView view);
        /// <summary>
        /// Marshalled as a one-byte bool, matching the other bool members of these services.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]bool IsActive(IDocumentView view);

        void RegisterDropTarget(IDocumentViewDropTarget target);
        void UnregisterDropTarget(IDocumentViewDropTarget target);
        System.Collections.Generic.List<IDocumentViewDropTarget> DropTargets { get; }
        IDocumentViewHostOwner CurrentViewHost { get; }
    }
}
