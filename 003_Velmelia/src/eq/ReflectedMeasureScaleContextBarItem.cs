/*
 * Extends DrawingScalePopupContextBarItem with a ScaleBinding field that its Dispose override
 * releases alongside the base item.
 */
using System;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.UserInterface;

namespace eq
{
    internal class ReflectedMeasureScaleContextBarItem : DrawingScalePopupContextBarItem
    {
        private readonly ScaleBinding m_binding;

        public void RefreshScale()
        {
        }

        #region IDisposable Members

        /// <summary>
        /// On explicit disposal the base is disposed first and the finally block still releases the
        /// binding if that throws; the finalizer path (false) only reaches the base and leaves the
        /// managed binding alone.
        /// </summary>
        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                try
                {
                    base.Dispose(true);
                }
                finally
                {
                    ((IDisposable)this.m_binding).Dispose();
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #endregion
    }
}
