/*
 * Wraps native log data in disposable managed objects. LogConsoleExportSnapshot owns one block of
 * export records and frees it on Dispose. LogConsoleRow owns one native record and reads its
 * fields on demand through LogConsoleNative, caching each string after the first non-null read.
 * Message and MessageTooltip are derived together from FullMessage, and ExportText joins the
 * fields into one tab-separated line. Both classes free their native memory and null the pointer
 * on Dispose, so a second Dispose does nothing.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using Scripting;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Snapshot of native log export records. The native records live for the lifetime of this object.
    /// </summary>
    public sealed unsafe partial class LogConsoleExportSnapshot : System.IDisposable
    {
        #region Data

        /// <summary>
        /// Owned native pointer; it is null once the records have been freed.
        /// </summary>
        private LogConsoleExportRecords* m_records;

        #endregion

        #region Methods

        void FreeExportRecords()
        {
            if (m_records != null)
            {
                // The contents are destroyed first, and then the 24-byte block that held them is
                // released.
                LogConsoleExportRecords* r = m_records;
                LogConsoleNative.DestroyExportRecords((NativeLayouts.MslBufferHandle*)r);
                LogConsoleNative.Delete((void*)r, 24ul);
            }
            // Nulling the pointer makes a repeated call skip the native frees.
            m_records = null;
        }

        [HandleProcessCorruptedStateExceptions]
        protected void Dispose([MarshalAsAttribute(UnmanagedType.U1)] System.Boolean disposing)
        {
            FreeExportRecords();
        }

        public void Dispose()
        {
            Dispose(true);
            // After an explicit Dispose no finalization is requested, and KeepAlive keeps the
            // object reachable until the native memory has been released.
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }

        #endregion
    };

    /// <summary>
    /// Managed model row for a single native log record. Strings are marshalled once and cached so
    /// repeated property reads don't hit the native heap.
    /// </summary>
    public sealed unsafe partial class LogConsoleRow : System.IDisposable
    {
        #region Data

        /// <summary>
        /// Owned native record; every field read resolves its entry through this pointer, so
        /// uncached fields must be read before Dispose.
        /// </summary>
        private Kernel.NativeLongRecord08* m_record;

        private System.Int32 m_level;
        private System.String m_time;
        private System.String m_levelName;
        private System.String m_thread;
        private System.String m_category;
        private System.String m_sourceId;
        private System.String m_message;
        private System.String m_messageTooltip;
        /// <summary>
        /// A separate flag is needed because m_messageTooltip is legitimately null for one-line
        /// messages, so a null tooltip cannot mean the strings have not been computed yet.
        /// </summary>
        private System.Boolean m_messageComputed;
        private System.String m_fullMessage;
        private System.String m_exportText;

        #endregion

        #region Properties

        public System.String Time
        {
            get
            {
                // A null from native is not cached, so a missing field is fetched again on every
                // read; the other lazy string properties follow the same pattern.
                if (m_time != null) return m_time;
                System.String v = LogConsoleNative.GetLogField(Entry(), LogField.Time);
                m_time = v;
                System.GC.KeepAlive(this);
                return v;
            }
        }

        public System.String LevelName
        {
            get
            {
                if (m_levelName != null) return m_levelName;
                System.String v = LogConsoleNative.GetLogField(Entry(), LogField.LevelName);
                m_levelName = v;
                System.GC.KeepAlive(this);
                return v;
            }
        }

        public System.Int32 Level
        {
            get => m_level;
        }

        public System.String Thread
        {
            get
            {
                if (m_thread != null) return m_thread;
                System.String v = LogConsoleNative.GetLogField(Entry(), LogField.Thread);
                m_thread = v;
                System.GC.KeepAlive(this);
                return v;
            }
        }

        public System.String Category
        {
            get
            {
                if (m_category != null) return m_category;
                System.String v = LogConsoleNative.GetLogField(Entry(), LogField.Category);
                m_category = v;
                System.GC.KeepAlive(this);
                return v;
            }
        }

        public System.String SourceId
        {
            get
            {
                if (m_sourceId != null) return m_sourceId;
                System.String v = LogConsoleNative.GetLogField(Entry(), LogField.SourceId);
                m_sourceId = v;
                System.GC.KeepAlive(this);
                return v;
            }
        }

        public System.String Message
        {
            get
            {
                EnsureMessageStrings();
                return m_message;
            }
        }
        public System.String MessageTooltip
        {
            get
            {
                EnsureMessageStrings();
                return m_messageTooltip;
            }
        }
        public System.String FullMessage
        {
            get
            {
                if (m_fullMessage != null) return m_fullMessage;
                System.String v = LogConsoleNative.GetLogField(Entry(), LogField.Message);
                m_fullMessage = v;
                System.GC.KeepAlive(this);
                return v;
            }
        }

        /// <summary>
        /// The row as one line of an exported log: its fields separated by tabs, the full message
        /// last.
        /// </summary>
        public System.String ExportText
        {
            get
            {
                if (m_exportText != null) return m_exportText;
                // String.Join writes null fields as empty strings; reading these properties also
                // fills their individual caches.
                m_exportText = System.String.Join("\t", Time, LevelName, Thread, Category, SourceId, FullMessage);
                return m_exportText;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The row shows the first line of the message; a message of more lines also gets the whole
        /// text as its tooltip, a one-line message none.
        /// </summary>
        private void EnsureMessageStrings()
        {
            if (m_messageComputed) return;
            // A null message is treated as empty, giving an empty Message and no tooltip.
            System.String fullMessage = FullMessage ?? System.String.Empty;
            // The split is at the first CR or LF. For "Failed\r\nat step 2", lineEnd is 6, so
            // Message is "Failed" and the tooltip holds the whole text.
            int lineEnd = fullMessage.IndexOfAny(new char[] { '\r', '\n' });
            if (lineEnd >= 0)
            {
                m_message = fullMessage.Substring(0, lineEnd);
                m_messageTooltip = fullMessage;
            }
            else
            {
                m_message = fullMessage;
                m_messageTooltip = null;
            }
            // Set only after both strings are assigned, so the split runs once per row.
            m_messageComputed = true;
        }

        private LogEntry* Entry()
        {
            // The entry is resolved afresh from m_record on each call; no LogEntry pointer is
            // kept.
            LogEntry* r = LogConsoleNative.ToLogEntry(LogConsoleNative.GetRecordData(m_record));
            System.GC.KeepAlive(this);
            return r;
        }

        void FreeRecord()
        {
            if (m_record != null)
            {
                Kernel.NativeLongRecord08* r = m_record;
                // The record is destroyed before its 8-byte block is released, and the pointer is
                // then nulled so repeated Dispose calls skip this.
                LogConsoleNative.DestroyRecord(r);
                LogConsoleNative.Delete((void*)r, 8ul);
            }
            m_record = null;
        }

        [HandleProcessCorruptedStateExceptions]
        protected void Dispose([MarshalAsAttribute(UnmanagedType.U1)] System.Boolean disposing)
        {
            // As in the snapshot class, the disposing flag is ignored and the same free runs on
            // every path.
            FreeRecord();
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppresses finalization once the record is freed; KeepAlive keeps the row reachable
            // through the native release.
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }

        #endregion
    };
}
