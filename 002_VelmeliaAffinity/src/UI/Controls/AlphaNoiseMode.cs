using System;

namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// The footer modes a colour editor may offer, as flags: each flag allows one
    /// <see cref="FooterMode"/> (None, Opacity, Noise, Intensity). None is a flag of its own, so
    /// a mode without it offers no empty footer.
    /// </summary>
    [Flags]
    public enum AlphaNoiseMode
    {
        None = 1,
        Alpha = 2,
        Noise = 4,
        Intensity = 8
    }
}
