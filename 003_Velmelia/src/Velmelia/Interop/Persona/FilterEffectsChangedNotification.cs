namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// Names the kinds of layer effect that a filter-effects change can concern. Each effect item
    /// of the layer-effects panel reports its kind through GetEffectType.
    /// </summary>
    public static class FilterEffectsChangedNotification
    {
        public enum EffectType
        {
            GaussianBlur,
            OuterGlow,
            InnerGlow,
            OutlineEffect,
            ColorOverlayEffect,
            GradientOverlay,
            Bevel,
            PhongBevel,
        }
    }
}
