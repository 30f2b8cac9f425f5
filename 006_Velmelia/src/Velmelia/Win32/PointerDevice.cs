using System;
using System.Collections.Generic;
using System.Threading;using System.Runtime.ConstrainedExecution;using System.Runtime.InteropServices;using System.Runtime.CompilerServices;using System.Runtime.Serialization;using System.Security.Permissions;using System.Security;using System.Runtime.Versioning;using System.Security.Cryptography;
using System.Runtime.ExceptionServices;

namespace Velmelia.Win32
{
    /// <summary>
    /// Holds only managed strings and ids, so its dispose methods have nothing to release.
    /// </summary>
    public class PointerDevice : IDisposable
    {
        private string m_manufacturerName;
        private string m_productName;
        private uint m_vendorId;
        private uint m_productId;

        public string GetManufacturerName()
        {
            return m_manufacturerName;
        }

        public string GetProductName()
        {
            return m_productName;
        }

        public uint GetVendorId()
        {
            return m_vendorId;
        }

        public uint GetProductId()
        {
            return m_productId;
        }
        private void Destroy()
        {
        }
        private void Release()
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]  bool disposing)
        {
        }
        public void Dispose()
        {
            Dispose(true);
            // No finalizer work remains once Dispose has run.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
	}
    public partial class PointerDeviceCollection
    {
        public static PointerDeviceCollection Instance
        {
            get
            {
                return m_instance;
            }
        }
        /// <summary>
        /// Returns a copy made while holding m_cs. Callers can enumerate or change it without
        /// blocking the collection, though the PointerDevice objects are shared.
        /// </summary>
        public List<PointerDevice> PointerDevices
        {
            get
            {

                m_cs.WaitOne();
                List<PointerDevice> list = new List<PointerDevice>(m_pointerDevices);
                m_cs.ReleaseMutex();
                System.GC.KeepAlive(this);
                return list;
            }

        }
        protected PointerDeviceCollection()
        {
            // The parameterless Mutex is not owned by any thread when created.
            m_cs = new Mutex();
            UpdatePointerDevices();
        }

        protected List<PointerDevice> m_pointerDevices;
        protected static readonly PointerDeviceCollection m_instance = new PointerDeviceCollection();
        protected Mutex m_cs;
    }

}
