namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Enumeration of different ways a parameter can be controlled
    /// New entries must also be added to BrushConfiguration.cs
    /// </summary>
    public enum BrushController
    {
        /// <summary>
        /// None is zero, so a defaulted controller leaves the parameter uncontrolled; add new
        /// members at the end, and add them to BrushConfiguration.cs too.
        /// </summary>
        None,
        Random,
        Pressure,
        Angle,
        Tilt,
        Rotation,
        Cyclic,
        Velocity,
        VelocityInverse,
        Direction,
        Wheel,
        Distance,
    }
}
