/*
 * Creates the application's workspaces and saves or loads keyboard shortcuts for all of them as
 * one zip archive. MakeWorkspace picks a Workspace subclass for known persona ids. SaveShortcuts
 * has each workspace write {AffinityId}.xml into a new temporary folder and then zips that folder.
 * LoadShortcuts checks the zip signature, extracts the archive into a new temporary folder, and
 * has each workspace read its own file. WorkspacesChanged is raised only when
 * Raise_WorkspacesChanged is called.
 */
using Velmelia.Affinity;
using Velmelia.Interop.Persona.Workspaces;
using System;
using System.Text;
using System.IO.Compression;
using System.IO;

namespace Velmelia.Affinity.Workspaces
{
    public class WorkspaceProviderService : Velmelia.Interop.Persona.Services.IWorkspaceProviderService
    {
        /// <summary>
        /// The provider of the application's main workspaces, in the order given.
        /// </summary>
        public WorkspaceProviderService(System.Collections.Generic.IEnumerable<Workspace> workspaces) : base(workspaces)
        {
        }

        /// <summary>
        /// Called when the menus are created/refreshed
        /// </summary>
        public override IWorkspace MakeWorkspace(String uid)
        {
            // Ids are compared with string ==, which is ordinal and case-sensitive. An unknown or
            // null uid produces a plain Workspace, so this method never returns null.
            Workspace w = null;
            if (uid == WorkspaceIds.LiquifyPersona)
            {
                w = new LiquifyWorkspace();
            }
            else if (uid == WorkspaceIds.DevelopPersona)
            {
                w = new DevelopWorkspace();
            }
            else if (uid == WorkspaceIds.ToneMappingPersona)
            {
                w = new ToneMapWorkspace();
            }
            else if (uid == WorkspaceIds.PanoramaPersona)
            {
                w = new PanoramaWorkspace();
            }
            else if (uid == WorkspaceIds.AstroStackPersona)
            {
                w = new AstroStackWorkspace();
            }
            else
            {
                w = new Workspace();
            }
            return w;
        }

        public override bool SaveShortcuts(string File)
        {
            string tempFolder = System.IO.Path.GetTempPath();
            Guid newguid = Guid.NewGuid();
            // A new GUID-named subfolder is used so the archive holds only the files written in
            // this call, because CreateFromDirectory zips the whole folder.
            String tempFolderName = System.IO.Path.Combine(tempFolder, newguid.ToString());
            Directory.CreateDirectory(tempFolderName);
            try
            {
                // The loop stops at the first workspace that fails. It returns false before the
                // target file is deleted, so any existing file is left as it was.
                foreach(IWorkspace workspace in GetAllWorkspaces(true, false))
                {
                    //saveshortcuts takes folder and filename
                    if (!workspace.SaveShortcuts(tempFolderName, string.Format("{0}.xml", workspace.AffinityId)))
                        return false;
                }

                //Now zip the files
                if (System.IO.File.Exists(File))
                {
                    // ZipFile.CreateFromDirectory throws if the destination already exists, so the
                    // old file is removed first.
                    System.IO.File.Delete(File);
                }
                // With includeBaseDirectory set to false, the XML files sit at the root of the
                // archive. LoadShortcuts expects them there after extraction.
                ZipFile.CreateFromDirectory(tempFolderName, File, CompressionLevel.Optimal, false);
                return true;
            }
            catch (Exception)
            {
                // Any exception inside the try block, from a workspace save or from zipping, is
                // reported as a failure to write the target file, and the method returns false.
                string titleString = Application.Current.GetString("FailedToWriteFileTitle");
                string captionString = string.Format(Application.Current.GetString("FailedToWriteFileCaption"), File);
                Application.Current.GetService<Velmelia.Interop.Persona.Services.IUserInterfaceService>().ShowError(titleString, captionString);
                return false;
            }
        }


        private bool IsZip(string Filename)
        {
            // Reads only the first two bytes and checks them against 0x50 0x4B ("PK"), which
            // begins the zip signature. A file shorter than two bytes counts as not a zip. Errors
            // from opening the file are not caught here.
            FileStream fs = new FileStream(Filename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            BinaryReader rdr = new BinaryReader(fs);
            byte[] magic = rdr.ReadBytes(2);
            bool isZip = false;
            if (magic.Length == 2)
            {
                isZip = magic[0] == 0X50 && magic[1] == 0X4B;
            }
            rdr.Close();
            fs.Close();

            return isZip;
        }


        public override bool LoadShortcuts(string File)
        {
            string tempFolder = System.IO.Path.GetTempPath();
            Guid newguid = Guid.NewGuid();
            String tempFolderName = System.IO.Path.Combine(tempFolder, newguid.ToString());

            //Make sure it is a zip...

            if (!this.IsZip(File))
            {
                // A file that is not a zip is rejected with an information message before any
                // folder is created or anything is extracted.
                var UserInterfaceService = Application.Current.GetService<Velmelia.Interop.Persona.Services.IUserInterfaceService>();
                UserInterfaceService.ShowMessage(Resources.StringTable.LoadShortcutsFail_Title, Resources.StringTable.LoadShortcutsFail_Caption, Velmelia.Interop.Persona.Services.MessageChoice.OK, Velmelia.Interop.Persona.Services.MessageIcon.Information);
                return false;
            }



            Directory.CreateDirectory(tempFolderName);
            // Extraction errors are not caught here, so they propagate to the caller.
            ZipFile.ExtractToDirectory(File, tempFolderName);
            // Loading stops at the first workspace that fails, and workspaces processed before it
            // keep their newly loaded shortcuts.
            foreach (IWorkspace workspace in GetAllWorkspaces(true, false))
            {
                //loadshortcuts takes folder and filename
                if (!workspace.LoadShortcuts(tempFolderName, string.Format("{0}.xml", workspace.AffinityId)))
                    return false;
            }
            return true;

        }



        /// <summary>
        /// Call this to tell your front end code that the personas have changed
        /// </summary>
        public override event EventHandler WorkspacesChanged;

        public override void Raise_WorkspacesChanged()
        {
            // With no subscribers, the null-conditional call does nothing.
            WorkspacesChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
