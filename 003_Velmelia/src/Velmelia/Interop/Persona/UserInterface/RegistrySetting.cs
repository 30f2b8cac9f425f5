namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// An on/off preference shown by a context bar check box: its name, the value it starts with and
    /// what to do when the user changes it.
    /// </summary>
    public class RegistrySetting
    {
        public delegate void ValueChangedCallback(RegistrySetting sender, bool oldValue, bool newValue);

        public string Name { get; set; }

        public bool StartupValue { get; set; }

        public ValueChangedCallback ValueChangedCallbackImpl { get; set; }

        /// <summary>
        /// Tells the callback, if any, that the value has changed.
        /// </summary>
        public void OnValueChanged(bool oldValue, bool newValue)
        {
            ValueChangedCallbackImpl?.Invoke(this, oldValue, newValue);
        }
    }
}
