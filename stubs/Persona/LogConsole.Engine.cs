// Stands in for the native engine: a log console row takes over the engine's copy of one record of
// the log history (the engine reads its fields and its level), and an export snapshot takes the
// engine's copy of the records of the history and writes them to a file as text. The engine is
// not here: a row keeps the record it is given, reads level 0 and is numbered as it is made, a snapshot holds no record, so
// the file written holds no line.

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The fields of a log entry that the engine reads out as text.
    /// </summary>
    public enum LogField
    {
        Time,
        LevelName,
        Thread,
        Category,
        SourceId,
        Message
    }

    public sealed unsafe partial class LogConsoleRow
    {
        // The engine numbers its records in the order they were logged; the stand-in numbers the
        // rows in the order they are made from the records.
        private static long s_lastSequence;
        private readonly long m_sequence = System.Threading.Interlocked.Increment(ref s_lastSequence);

        internal LogConsoleRow(void* record)
        {
            m_record = (Kernel.NativeLongRecord08*)record;
        }

        /// <summary>
        /// The place of the record in the log: a later record has a greater number.
        /// </summary>
        public long Sequence => m_sequence;
    }

    public sealed unsafe partial class LogConsoleExportSnapshot
    {
        internal LogConsoleExportSnapshot(Scripting.LogHistoryView* history)
        {
        }

        public void WriteToFile(string path)
        {
            System.IO.File.WriteAllText(path, string.Empty);
        }
    }
}
