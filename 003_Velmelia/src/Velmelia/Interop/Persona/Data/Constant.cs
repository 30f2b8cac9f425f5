/*
 * Describes one expression constant by index, title and description, and owns a
 * ConstantValueHandle that it disposes along with itself.
 */
namespace Velmelia.Interop.Persona.Data
{
    using System;

    public class Constant : IDisposable
    {
        private int m_index;
        private string m_title;
        private string m_description;
        /// <summary>
        /// Must be non-null by the time Dispose runs, because it is disposed without a null check.
        /// </summary>
        private readonly ConstantValueHandle m_constantValue;

        public int Index
        {
            get { return m_index; }
        }

        public string Title
        {
            get { return m_title; }
            set { m_title = value; }
        }

        public string Description
        {
            get { return m_description; }
            set { m_description = value; }
        }

        public virtual void Init()
        {

        }

        public void ReservedMember()
        {
        }
        #region Dispose
        /// <summary>
        /// When disposing is false nothing is released, so only an explicit Dispose reaches the
        /// handle.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_constantValue.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
