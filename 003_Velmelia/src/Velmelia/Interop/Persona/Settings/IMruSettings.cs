using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Settings
{
    public interface IMruSettings : ISettings
    {
        /// <summary>
        /// U1 marshals the Boolean as a single byte for native callers.
        /// </summary>
        void AddPath(String path, [MarshalAs(UnmanagedType.U1)] Boolean pin);

        // because the MRU needs to worry about alot of file system calls, this one has to return if it succeeds
        // because the caller cannot see exceptions in managed python code 
        [return: MarshalAs(UnmanagedType.U1)]
        Boolean RemovePath(String path);
        void PinPath(String path, [MarshalAs(UnmanagedType.U1)] Boolean pin);
        MruEntry Find(String path);

        /// <summary>
        /// Entries keep Timestamp as a string, so any ordering by time depends on its text format.
        /// </summary>
        List<MruEntry> Paths { get; }

        public class MruEntry
        {
            public String Timestamp;
            public String Path;
            public Boolean Pinned;
        }
    };
}
