/*
 * Saves a copy of the current document as a template file. It builds a default file name from the
 * document's path and opens a save dialog in the last remembered template folder. The copy is
 * written through the interop service only when the dialog returns a name.
 */
using System.IO;
using Velmelia.Interop.Persona;
using Velmelia.Affinity.Resources;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Affinity.Commands
{
    /// <summary>
    /// Command to export the current view as a template.
    /// </summary>
    public class ExportTemplateCommand : ViewCommand
    {
        /// <inheritdoc/>
        public override void Execute(object parameter)
        {
            Document document = GetCurrentDocument();

            ISettingsService settingsService = GetService<ISettingsService>();
            TemplateSettings templateSettings = settingsService.GetSettings<TemplateSettings>();

            // Uses the last entry of the settings' folder list as the dialog's start folder. An
            // empty list gives an empty string.
            string startFolder = (templateSettings.Folders.Count > 0) ? templateSettings.Folders[templateSettings.Folders.Count - 1] : "";

            // For example, "C:\Work\Report v2.doc" is reduced to "Report v2.doc", no characters
            // are removed, and the name becomes "Report v2.aftemplate".
            string templateFileName = document.Path;
            if (string.IsNullOrWhiteSpace(templateFileName))
            {
                // A document whose path is null, empty or only whitespace uses the untitled export
                // name from the string table.
                templateFileName = StringTable.UntitledDocumentExportFilename;
            }

            // Strip out any pre-existing path...
            templateFileName = Path.GetFileName(templateFileName);

            // Strip out any illegal filename characters...
            templateFileName = string.Join("", templateFileName.Split(Path.GetInvalidFileNameChars()));

            // And fix the extension...
            templateFileName = Path.ChangeExtension(templateFileName, ".aftemplate");

            IUserInterfaceService userInterfaceService = GetService<IUserInterfaceService>();
            string saveFileName = userInterfaceService.ShowSaveTemplateDialog(templateFileName, startFolder);

            // A null or empty result means no file name came back from the dialog, so nothing is
            // saved.
            if (!string.IsNullOrEmpty(saveFileName))
            {
                InteropService interopService = GetService<InteropService>();
                interopService.SaveDocumentAsCopy(document, saveFileName);
            }
        }
    }

}
