/*
 * Makes the develop mask model do nothing when parameters change or on reset. On each update it
 * passes the native mask straight to DevelopMaskModelUpdateNoMask.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
using Kernel;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// A dummy model class that provides no active mask support.
    /// </summary>
    public class DevelopNoMaskModel : DevelopMaskModel
    {
        override public void OnParamsChanged()
        {
        }

        override public void OnReset(Object parameter)
        {
        }

        unsafe public override void OnUpdate(NativeMaskHandle* mask)
        {
            DevelopMaskModelUpdateNoMask(mask);

            // Keeps this object reachable until the native update call has returned.
            GC.KeepAlive(this);
        }
    }
}
