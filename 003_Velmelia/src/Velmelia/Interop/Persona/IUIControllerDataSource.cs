namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// A data source driven by a native ui controller, which tells it when reflected values change.
    /// </summary>
    internal unsafe interface IUIControllerDataSource
    {
        /// <summary>
        /// The values of the reflected items named by <paramref name="uids"/> have changed.
        /// </summary>
        void OnReflectedValuesChanged(global::Velmelia.Interop.Persona.Data.NativeLayouts.UidList* uids);

        /// <summary>
        /// The lists of values offered by the reflected items named by <paramref name="uids"/> have changed.
        /// </summary>
        void OnReflectedValueListsChanged(global::Velmelia.Interop.Persona.Data.NativeLayouts.UidList* uids);
    }
}
