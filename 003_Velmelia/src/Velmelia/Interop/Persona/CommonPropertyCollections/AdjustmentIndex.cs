/*
 * The struct holds no data of its own; its nested Value enum names the adjustment that an
 * adjustment layer panel data source hands to Module1.SendAdjustmentCommand.
 */
namespace Velmelia.Interop.Persona.CommonPropertyCollections
{
    /// <summary>
    /// Names the adjustment whose properties an adjustment layer panel edits.
    /// </summary>
    public struct AdjustmentIndex
    {
        /// <summary>
        /// Members take implicit values from zero in declared order (Levels is 0, ChannelMixer 1),
        /// so inserting or reordering members changes the number each name carries.
        /// </summary>
        public enum Value
        {
            Levels,
            ChannelMixer,
            GradientMap,
            ColourBalance,
            BlackAndWhite,
            BrightnessContrast,
            Posterise,
            Vibrance,
            Exposure,
            Threshold,
            HSLColorBalance,
            OCIOTransform,
            LUT3D,
            SoftProof,
            kNormalsAdjustment,
            SaturationHueCurves,
        }
    }
}
