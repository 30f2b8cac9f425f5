/*
 * Wraps a moveable global-memory block used as clipboard data. The block is either allocated and
 * filled from a caller's buffer, or wrapped around an existing handle. The owned flag decides
 * whether disposal frees the block: the copying constructor sets it, while the handle-wrapping
 * constructor and TakeHandle clear it. Disposal with either argument runs FreeHandle, which
 * unlocks if needed and frees only owned blocks.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Security.Permissions;
using System.Security;

namespace Velmelia.Win32
{
    public class ClipboardData : IDisposable
    {
        /// <summary>
        /// A moveable block must be locked to get a pointer to it, and unlocked before its handle
        /// is used elsewhere.
        /// </summary>
        private const uint GMEM_MOVEABLE = 0x0002;

        private unsafe void* m_handle;
        private bool m_locked;
        private bool m_owned = true;

        public unsafe ClipboardData(byte* data, ulong size)
        {
            // A failed allocation leaves m_handle null and throws below.
            void* handle = GlobalAlloc(GMEM_MOVEABLE, new UIntPtr(size));
            m_handle = handle;
            if (IntPtr.Zero == new IntPtr(handle))
                throw new ArgumentNullException("handle");
            // The copy count equals the destination size, so MemoryCopy's bounds check passes. The
            // block is unlocked straight after.
            CopyMemory(GlobalLock(handle), size, data, size);
            GlobalUnlock(m_handle);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Wraps a handle this object doesn't own, so disposing never frees it.
        /// </summary>
        internal unsafe ClipboardData(void* handle)
        {
            m_handle = handle;
            m_owned = false;
            if (IntPtr.Zero == new IntPtr(handle))
                throw new ArgumentNullException("handle");
        }

        private void ReleaseResources()
        {
            FreeHandle();
        }

        private unsafe void FreeHandle()
        {
            Unlock();
            if (m_owned)
            {
                // Clearing the flag and the handle makes a second dispose skip GlobalFree.
                GlobalFree(m_handle);
                m_owned = false;
                m_handle = null;
            }
            GC.KeepAlive(this);
        }

        public unsafe void* GetHandle()
        {
            return m_handle;
        }

        /// <summary>
        /// After this call, disposing no longer frees the block and the caller is responsible for
        /// it.
        /// </summary>
        public unsafe void* TakeHandle()
        {
            m_owned = false;
            return m_handle;
        }

        public unsafe ulong GetSize()
        {
            // GlobalSize reports zero when the handle is not valid.
            ulong num = GlobalSize(m_handle).ToUInt64();
            GC.KeepAlive(this);
            return num;
        }

        private unsafe void Unlock()
        {
            if (!m_locked)
                return;
            // The flag is cleared unless GlobalUnlock returned zero together with a nonzero last
            // error.
            if (GlobalUnlock(m_handle) != 0 ||
                Marshal.GetLastWin32Error() == 0)
                m_locked = false;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseResources();
                return;
            }
            FreeHandle();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        private static unsafe void CopyMemory(void* destination, ulong destinationSize, byte* source, ulong count)
        {
            // MemoryCopy throws ArgumentOutOfRangeException when count exceeds the destination
            // size.
            Buffer.MemoryCopy(source, destination, (long) destinationSize, (long) count);
        }

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern unsafe void* GlobalAlloc(uint uFlags, UIntPtr dwBytes);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern unsafe void* GlobalLock(void* hMem);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern unsafe int GlobalUnlock(void* hMem);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern unsafe void* GlobalFree(void* hMem);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern unsafe UIntPtr GlobalSize(void* hMem);
    }
}
