namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// A layer effect in the effects panel, with the settings it owns. Its settings call back to it
    /// when the user finishes an edit or drops a preview.
    /// </summary>
    public interface IEffectsDataSourceItem : IEffectsDataSourceItemParamProvider
    {
        /// <summary>
        /// Applies the edit of <paramref name="param"/> (as a preview while the setting says so).
        /// </summary>
        void EndEdit(EffectsDataSourceItemParam param);

        /// <summary>
        /// Drops the previews shown while a setting was being chosen.
        /// </summary>
        void ClearPreviews();
    }
}
