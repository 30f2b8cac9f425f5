using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The feedback dialog's data source: whether the report is a bug or other feedback, and the
    /// files attached to it. The dialog listens to the four outcome events: sent, queued to send
    /// later, failed (with the reason) and cancelled.
    /// </summary>
    public class FeedbackSubmissionDialogDataSource
    {
        private readonly List<string> m_attachments = new List<string>();

        /// <summary>
        /// Made by the dialog it serves, which passes itself.
        /// </summary>
        public FeedbackSubmissionDialogDataSource(Window dialog)
        {
        }

        public event Action FeedbackSuccess;

        public event Action FeedbackQueued;

        public event Action<string> FeedbackFailed;

        public event Action FeedbackCancelled;

        /// <summary>
        /// True when the report is a bug report rather than a feature request or other feedback.
        /// </summary>
        public bool IsInBugMode { get; set; }

        /// <summary>
        /// True when there is at least one name and each names a file that exists and is not
        /// attached yet. The dialog asks while files are dragged over it, with showErrors false, so
        /// the answer is given without a message.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool CanAddAttachments(string[] filenames, [MarshalAs(UnmanagedType.U1)] bool showErrors)
        {
            if (filenames == null || filenames.Length == 0)
            {
                return false;
            }
            foreach (string filename in filenames)
            {
                if (!CanAttach(filename))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Attaches each named file that exists and is not attached yet; the others are passed over.
        /// </summary>
        public void AddAttachments(string[] filenames)
        {
            if (filenames == null)
            {
                return;
            }
            foreach (string filename in filenames)
            {
                if (CanAttach(filename))
                {
                    m_attachments.Add(filename);
                }
            }
        }

        /// <summary>
        /// True when the name names a file that exists and is not attached yet.
        /// </summary>
        private bool CanAttach(string filename)
        {
            return !string.IsNullOrEmpty(filename) && File.Exists(filename) && !m_attachments.Contains(filename);
        }
    }
}
