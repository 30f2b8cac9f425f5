/*
 * Gives each export or document notification base a subclass named in the NotificationEventArgs
 * style that adds no members, so all the data and behaviour a handler reads comes from its base.
 */
using System;

namespace Velmelia.Interop.Persona
{
    // The data of export and document notifications, over the native notification that their bases
    // hold.

    public class DefaultFileExportOptionsChangedNotificationEventArgs : DefaultFileExportOptionsChangedArgs { }
    /// <summary>
    /// None declares a constructor, so each gets only the implicit public parameterless one, which
    /// needs its base to offer an accessible parameterless constructor.
    /// </summary>
    public class DocumentNotificationEventArgs : DocumentNotificationArgs { }
    public class EPubCoverInfoChangedNotificationEventArgs : EPubCoverInfoChangedArgs { }
    public class ExportBookCompleteNotificationEventArgs : ExportBookCompleteArgs { }
    public class ExportConfigPresetsChangedNotificationEventArgs : ExportConfigPresetsChangedArgs { }
    public class ExportableConfigClipboardNotificationEventArgs : ExportableConfigClipboardArgs { }
    public class ExportableFilenameChangedNotificationEventArgs : ExportableFilenameChangedArgs { }
    public class FileExportPresetsChangedNotificationEventArgs : FileExportPresetsChangedArgs { }
    public class NodesExportVisibilityChangedNotificationEventArgs : NodesExportVisibilityChangedArgs { }
}
