namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The presets of one kind of adjustment: each group names its adjustment and the fixed place
    /// that adjustment has in the adjustments list.
    /// </summary>
    public abstract class AdjustmentPresetGroup
    {
        /// <summary>
        /// The place of the group's adjustment in the adjustments list.
        /// </summary>
        public abstract int AdjustmentIndex
        {
            get;
        }

        /// <summary>
        /// The kind of adjustment layer whose presets the group holds.
        /// </summary>
        public abstract AdjustmentLayerType AdjustmentType
        {
            get;
        }
    }
}
