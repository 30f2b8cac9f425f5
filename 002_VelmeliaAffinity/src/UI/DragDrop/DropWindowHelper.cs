using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.UI.DragDrop
{
    /// <summary>
    /// Helper class for Root Drag and Drop event handling. To be used by any UI that
    /// is an entry point into Persona.
    /// </summary>
    public class DropWindowHelper
    {
        #region "Helper Methods"

        /// <summary>
        /// Validates the event data to see if any of the files are valid for the document
        /// drop process. If so, they are returned in a list.
        /// </summary>
        /// <param name="e">The DragEventArgs to validate.</param>
        /// <param name="extensions">The extensions to test for, without a leading dot.</param>
        /// <param name="checkFileExists">Whether or not the file's existence should be checked.</param>
        /// <returns>List of file paths that we can handle.</returns>
        public static List<string> ValidateFileDrop(DragEventArgs e, IEnumerable<string> extensions, bool checkFileExists = true)
        {
            // Marked handled and refused up front, so every early return leaves the drop rejected.
            e.Handled = true;
            e.Effects = DragDropEffects.None;

            List<string> files = new List<string>();

            // Copy must be an allowed effect and the data must hold a file list.
            if ((e.AllowedEffects & DragDropEffects.Copy) == 0 || !e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                return files;
            }

            string[] allFiles = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (allFiles == null)
            {
                return files;
            }

            // Extensions compare case-insensitively: "Photo.JPG" yields "JPG", which matches
            // "jpg".
            HashSet<string> fileExtensions = new HashSet<string>(extensions, StringComparer.OrdinalIgnoreCase);

            foreach (string file in allFiles)
            {
                string extension = Path.GetExtension(file).TrimStart('.');

                if (fileExtensions.Contains(extension))
                {
                    // With checkFileExists false, paths that are not on disk are still accepted.
                    if (!checkFileExists || File.Exists(file))
                    {
                        files.Add(file);
                    }
                }
            }

            // Copy is offered only when at least one file passed. Duplicate paths are kept.
            if (files.Count > 0)
            {
                e.Effects = DragDropEffects.Copy;
            }

            return files;
        }

        /// <summary>
        /// Clears the drop target highlighting in the current document view
        /// </summary>
        public static void DragLeaveFiles()
        {
            // Clears highlighting on whichever view is current, not on a view passed in.
            InteropService interop = Application.Current.GetService<InteropService>();
            IDocumentView view = Velmelia.Interop.Persona.Application.GetCurrentView();
            interop.ClearDropTargetHighlight(view);
        }

        /// <summary>
        /// Handles the OnDragOver event within the current document view
        /// and highlights potential drop targets
        /// </summary>
        /// <param name="paths">A list of paths to any files being dragged on to the view.</param>
        /// <param name="view">Current document view.</param>
        /// <param name="position">Position of the drag and drop operation within the current document view.</param>
        public static void DragOverFiles(string[] paths, DocumentView view, Point position)
        {
            // Only a single-file drag gives target feedback; dragging more files gives none.
            if (paths.Length == 1)
            {
                InteropService interop = Application.Current.GetService<InteropService>();

                // Pictures are tested first, so an extension listed as both picture and text is
                // treated as a picture.
                if (IsPicturePath(paths[0]))
                {
                    interop.CanPopulatePictureFrame(view, position);
                }
                else if (IsTextPath(paths[0]))
                {
                    interop.CanDropAcceptTextFile(view, position);
                }
            }
        }

        /// <summary>
        /// Can the path be considered an image type path?
        /// </summary>
        private static bool IsPicturePath(string path)
        {
            // Lower-cased and stripped of its dot, so "Photo.PNG" is looked up as "png".
            string ext = Path.GetExtension(path).ToLowerInvariant();
            if (!String.IsNullOrEmpty(ext) && ext.StartsWith("."))
            {
                ext = ext.Substring(1);
            }

            return FileTypes.GetAll(true).Contains(ext);
        }

        /// <summary>
        /// Can the path be considered a text type path?
        /// </summary>
        private static bool IsTextPath(string path)
        {
            string ext = Path.GetExtension(path).ToLowerInvariant();
            if (!String.IsNullOrEmpty(ext) && ext.StartsWith("."))
            {
                ext = ext.Substring(1);
            }

            return FileTypes.Text.Contains(ext);
        }

        /// <summary>
        /// Determines whether or not a file path is valid for dropping.
        /// </summary>
        /// <param name="path">The path to check.</param>
        /// <returns>Whether or not the file path is valid for drop.</returns>
        public static bool IsValidDropPath(string path)
        {
            string ext = Path.GetExtension(path).ToLowerInvariant();
            if (ext.StartsWith("."))
            {
                ext = ext.Substring(1);
            }

            // Accepts an extension found in any of these file type groups.
            return  FileTypes.GetAll(true).Contains(ext) ||
                    FileTypes.Text.Contains(ext) ||
                    FileTypes.Brushes.Contains(ext) ||
                    FileTypes.Palettes.Contains(ext) ||
                    FileTypes.Assets.Contains(ext) ||
                    FileTypes.Styles.Contains(ext) ||
                    FileTypes.Macros.Contains(ext) ||
                    FileTypes.AffinityFont.Contains(ext);
        }

        #endregion
    }
}
