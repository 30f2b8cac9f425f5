/*
 * Wraps a native log behind static members: each call reads a 64-bit handle through the pointer
 * NativeMethods.Log and forwards it, with any argument, to the matching native function.
 */
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona {
    public class Logger {
        public static unsafe void Close() {
            // The handle is reread on every call, so each member uses whatever value is stored at
            // NativeMethods.Log at that moment.
            NativeMethods.CloseLog(*(long*)NativeMethods.Log);
        }

        /// <summary>
        /// Writes one line to the native log.
        /// </summary>
        public static unsafe void WriteLine(string line) {
            NativeMethods.WriteLog(*(long*)NativeMethods.Log, line);
        }

        public static unsafe void Flush() {
            NativeMethods.FlushLog(*(long*)NativeMethods.Log);
        }

        public static unsafe bool IsTracing {
            // U1 marshals the bool as a single byte, for both the getter's return and the setter's
            // parameter.
            [return : MarshalAs(UnmanagedType.U1)]
            get {
                return NativeMethods.GetLogTracing(*(long*)NativeMethods.Log);
            }
            [param : MarshalAs(UnmanagedType.U1)]
            set {
                NativeMethods.SetLogTracing(*(long*)NativeMethods.Log, value);
            }
        }

        public static unsafe bool TimestampsLines {
            [return : MarshalAs(UnmanagedType.U1)]
            get {
                return NativeMethods.GetLogTimestamps(*(long*)NativeMethods.Log);
            }
            [param : MarshalAs(UnmanagedType.U1)]
            set {
                NativeMethods.SetLogTimestamps(*(long*)NativeMethods.Log, value);
            }
        }
    }
}
