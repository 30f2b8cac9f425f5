/*
 * Defines service contracts for adjustment layer panels, mask layer panels, tool panels, commands,
 * images and cursors, colour schemes, settings and named strings. Every contract except the
 * provider derives from IService. The custom IServiceProvider adds a generic GetService whose
 * constraint limits lookup to IService types. Each panel service receives a provider through
 * Initialise, and most of its show and hide calls take a document view. The scheme and settings
 * services announce changes through events.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows;
using System.Runtime.CompilerServices;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona.Services
{
    public interface IAdjustmentLayerPanelService : IService
    {
        void Initialise(IServiceProvider serviceProvider);
        void HidePanel(IDocumentView view);
        void HidePanel();
        void HideCurrentPanel(IDocumentView view);

        void ShowPanel(IDocumentView view, Velmelia.Interop.Persona.Data.AdjustmentLayerPanelDataSource dataSource);
        void ShowPanel(IDocumentView view, AdjustmentLayerType type);
    }

    public interface ICommandService : IService
    {
        /// <summary>
        /// The property exposes a mutable List rather than a read-only view, so callers can change
        /// its contents directly.
        /// </summary>
        List<Velmelia.Interop.Persona.Commands.Command> Commands { get; }

        /// <summary>
        /// The two overloads register a command either from a type name string or from a Type, and
        /// both return the resulting Command.
        /// </summary>
        Velmelia.Interop.Persona.Commands.Command RegisterCommand(string commandTypeName);
        Velmelia.Interop.Persona.Commands.Command RegisterCommand(Type commandType);
    }

    public interface IImageService : IService
    {
        NativeCursor GetCursor(string name);
        NativeCursor GetCursor(CursorType cursorType);
        ImageSource GetIcon(string name, string schemeName);
        ImageSource GetIcon(string name);
        ImageSource GetImage(string name, string schemeName);
        ImageSource GetImage(string name);
        void RegisterAssembly(Assembly assembly);
        void Reset();
        void ResetCursors();
        /// <summary>
        /// The bool return is marshalled as a single byte (U1) rather than as the default four-byte
        /// Windows BOOL.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool HasImagesForScheme(string key, string schemeName);
    }

    public interface IMaskLayerPanelService : IService
    {
        void Initialise(IServiceProvider serviceProvider);
        void HidePanel(IDocumentView view);
        void HideCurrentPanel(IDocumentView view);

        void ShowPanel(IDocumentView view, Velmelia.Interop.Persona.Data.MaskLayerPanelDataSource dataSource);
        void ShowPanel(IDocumentView view, MaskLayerType type);
    }

    public interface ISchemeService : IService
    {
        event EventHandler SchemeChanging;
        event EventHandler SchemeChanged;

        Velmelia.Interop.Persona.Resources.Schemes.IColourScheme ActiveScheme { get; set; }

        Velmelia.Interop.Persona.Resources.Schemes.IColourScheme Get(string schemeName);
        Dictionary<string, Velmelia.Interop.Persona.Resources.Schemes.IColourScheme> GetDictionary();
        void Reset();
        void Refresh();

        /// <summary>
        /// These Raise methods let callers outside the implementing class fire the scheme events,
        /// because C# otherwise allows only the declaring type to invoke an event.
        /// </summary>
        void Raise_SchemeChanging(object sender, EventArgs e);
        void Raise_SchemeChanged(object sender, EventArgs e);
    }

    public interface IServiceProvider : System.IServiceProvider
    {
        /// <summary>
        /// The class and IService constraints restrict this typed lookup to reference types that
        /// implement IService. The untyped GetService inherited from System.IServiceProvider
        /// remains available alongside it.
        /// </summary>
        T GetService<T>() where T : class, IService;
    }

    public interface ISettingsService : IService
    {
        T GetSettings<T>() where T : class, Velmelia.Interop.Persona.Settings.ISettings;

        void Load();

        void Save(Velmelia.Interop.Persona.Settings.ISettings settings);
        void Save();

        void Reset();

        void OnServicesInitialised();

        event EventHandler<Velmelia.Interop.Persona.Settings.SharedSettingsChangedEventArgs> SharedSettingsChanged;
    }

    public interface IStringService : IService
    {
        string GetString(string name);
    }

    public interface IToolPanelService : IService
    {
        void Initialise(IServiceProvider serviceProvider);
        void HidePanel();
        void HideCurrentPanel(IDocumentView view);
        void HidePanelForView(IDocumentView view);
        void ShowPanelForView(IDocumentView view);
    }
}
