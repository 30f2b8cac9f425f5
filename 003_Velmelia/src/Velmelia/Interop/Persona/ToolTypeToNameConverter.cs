/*
 * Holds a WPF value converter that turns a tool type into a display name, and a handle that keeps
 * one reference on a native DocumentViewController. The converter returns an empty string for a
 * null bound value and otherwise looks up the name of the ToolType given as the converter
 * parameter; converting back is not supported. The handle gets its pointer from a ControllerSource
 * through Module1.GetSharedPointer, adds one reference, and releases that reference when it is
 * reset or disposed.
 */
using System;
using System.Windows.Data;
using System.Globalization;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona
{
	/// <summary>
	/// Convert ToolType to Name.
	/// </summary>
	public class ToolTypeToNameConverter : IValueConverter
	{
		public virtual Object Convert(Object value,
			Type targetType,
			Object parameter,
			CultureInfo culture)
		{
			if (value == null)
			{
				return "";
			}
			// The name comes from the ConverterParameter, which must be a ToolType; any other type
			// makes the unboxing cast throw, and the bound value is checked only for null.
			var result = ToolTypeHelper.GetName((ToolType)parameter);

			GC.KeepAlive(this);
			return result;
		}

		public virtual Object ConvertBack(Object value,
			Type targetType,
			Object parameter,
			CultureInfo culture)
		{
			throw new System.NotSupportedException();
		}
	}

    unsafe internal class DocumentViewControllerHandle : IDisposable
    {
        Affinity.DocumentViewController* m_ptr;

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            Reset(null);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        public DocumentViewControllerHandle(Kernel.ControllerSource* ptr)
        {
            m_ptr = Module1.GetSharedPointer(ptr);

            var current = m_ptr;
            if (current != null)
            {
                Module1.AddReference((Kernel.Countable*)current);
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Moves the counted reference from the old pointer to the new one; equal pointers are
        /// skipped so the object being kept never loses its reference partway through.
        /// </summary>
        void Reset(Affinity.DocumentViewController* ptr)
        {
            var old = m_ptr;

            if (old != ptr)
            {
                if (old != null)
                {
                    Module1.Release((Kernel.Countable*)old);
                }

                m_ptr = ptr;

                if (ptr != null)
                {
                    Module1.AddReference((Kernel.Countable*)ptr);
                }

                GC.KeepAlive(this);
            }
        }

        public Affinity.DocumentViewController* GetPointer()
        {
            return m_ptr;
        }

        /// <summary>
        /// The argument is not read: the call always resets to null, releasing the held reference,
        /// and returns this.
        /// </summary>
        public DocumentViewControllerHandle op_Assign(void* ptr)
        {
            Reset(null);

            return this;
        }
    }
}
