namespace Velmelia.Interop.Persona.Export
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Security.Permissions;
    using Velmelia.Interop.Persona.Data;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.IO;

    public partial class Exporter : IDisposable
    {
        private Document m_document;
        private BookEntry m_book;
        private readonly ExportCommand m_exportCommand;
        private readonly ExportBookCommand m_exportBookCommand;
        private string m_path;
        private bool m_isTemporary;
        private Collection<string> m_pathsToDelete;

        /// <summary>
        /// The exporter of the book, whose commands hand the export to the engine.
        /// </summary>
        public Exporter(BookEntry book)
        {
            m_book = book;
            m_exportCommand = new ExportCommand();
            m_exportBookCommand = new ExportBookCommand();
        }

        /// <summary>
        /// Hands the book, with the format and options the user accepted, to the engine's book
        /// export command.
        /// </summary>
        public void ExportBook(Velmelia.Interop.Persona.Models.ExportModel model)
        {
            m_exportBookCommand.Execute(m_book, model);
            GC.KeepAlive(this);
        }

        private void __XmlBindableTypeDestructor()
        {
            DisposeXmlBindableBase();
        }

        /// <summary>
        /// Gets the size of a file on disk.
        /// </summary>
        /// <param name="path">file path to check</param>
        /// <returns>file size in bytes</returns>
        public long GetFileSize(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                // KeepAlive holds this instance reachable until the method returns.
                GC.KeepAlive(this);
                return 0;
            }

            FileInfo info = new FileInfo(path);
            if (!info.Exists)
            {
                GC.KeepAlive(this);
                return 0;
            }

            long length = info.Length;
            GC.KeepAlive(this);
            return length;
        }

        /// <summary>
        /// Get the file size for the given collection of paths (adds up all the files).
        /// </summary>
        /// <param name="paths">collection of file paths to check</param>
        /// <returns>total file sizes in bytes</returns>
        public long GetFilesSize(IEnumerable<string> paths)
        {
            long result = 0;
            foreach (string path in paths)
            {
                // Empty paths and missing files add zero. For example, files of 100 and 250 bytes
                // plus one missing path give 350.
                result = (GetFileSize(path) + result);
            }

            GC.KeepAlive(this);
            return result;
        }

        public virtual string Path
        {
            get
            {
                string result = m_path;
                GC.KeepAlive(this);
                return result;
            }
        }

        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Base cleanup runs first; the finally blocks still release both commands if
                    // it throws.
                    __XmlBindableTypeDestructor();
                }
                finally
                {
                    // The book command is released before the main command, and the inner finally
                    // still releases the main command if that throws.
                    try
                    {
                        ((IDisposable)m_exportBookCommand).Dispose();
                    }
                    finally
                    {
                        ((IDisposable)m_exportCommand).Dispose();
                    }
                }
            }
            else
            {
                // On the finalizer path only base cleanup runs, and the command objects are left
                // alone.
                __XmlBindableTypeDestructor();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Cleanup has already run, so the finalizer is suppressed to keep it from running
            // again.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
