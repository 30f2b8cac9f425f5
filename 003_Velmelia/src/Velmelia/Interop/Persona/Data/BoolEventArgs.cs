using System;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Event data that carries one flag.
    /// </summary>
    public class BoolEventArgs : EventArgs
    {
        public BoolEventArgs(bool value)
        {
            Value = value;
        }

        public bool Value { get; }
    }
}
