/*
 * Gives each blend mode from Darken to Luminosity a parameterless command class that hands one
 * fixed RendererBlendMode to the SetBlendModeCommand constructor. The classes follow the enum's
 * order and leave out only Normal and Pigment. A mode added to the enum therefore has no command
 * until a class is written for it here.
 */
namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// The layer blend mode shortcuts: each command fixes one blend mode, as SetBlendModeNormalCommand
    /// does, and the engine gives it to the selected layers.
    /// </summary>
    public class SetBlendModeDarkenCommand : SetBlendModeCommand
    {
        /// <summary>
        /// Darken is value 2 in RendererBlendMode, after Normal at 0 and Pigment at 1.
        /// </summary>
        public SetBlendModeDarkenCommand() : base(RendererBlendMode.Darken)
        {
        }
    }

    public class SetBlendModeMultiplyCommand : SetBlendModeCommand
    {
        /// <summary>
        /// Multiply is value 3, one past Darken. Reordering the enum would change these numbers but
        /// not the mode each class passes, since each class names its member.
        /// </summary>
        public SetBlendModeMultiplyCommand() : base(RendererBlendMode.Multiply)
        {
        }
    }

    /// <summary>
    /// Colour Burn and Linear Burn follow Darken and Multiply, as in the enum, which keeps the
    /// darkening modes together.
    /// </summary>
    public class SetBlendModeColourBurnCommand : SetBlendModeCommand
    {
        public SetBlendModeColourBurnCommand() : base(RendererBlendMode.ColourBurn)
        {
        }
    }

    public class SetBlendModeLinearBurnCommand : SetBlendModeCommand
    {
        public SetBlendModeLinearBurnCommand() : base(RendererBlendMode.LinearBurn)
        {
        }
    }

    /// <summary>
    /// Lighten opens the brightening run of the enum, which Screen, Colour Dodge and Add complete.
    /// </summary>
    public class SetBlendModeLightenCommand : SetBlendModeCommand
    {
        public SetBlendModeLightenCommand() : base(RendererBlendMode.Lighten)
        {
        }
    }

    public class SetBlendModeScreenCommand : SetBlendModeCommand
    {
        public SetBlendModeScreenCommand() : base(RendererBlendMode.Screen)
        {
        }
    }

    public class SetBlendModeColourDodgeCommand : SetBlendModeCommand
    {
        public SetBlendModeColourDodgeCommand() : base(RendererBlendMode.ColourDodge)
        {
        }
    }

    public class SetBlendModeAddCommand : SetBlendModeCommand
    {
        public SetBlendModeAddCommand() : base(RendererBlendMode.Add)
        {
        }
    }

    /// <summary>
    /// Overlay, at value 10, begins the run of seven modes that ends with Hard Mix at 16.
    /// </summary>
    public class SetBlendModeOverlayCommand : SetBlendModeCommand
    {
        public SetBlendModeOverlayCommand() : base(RendererBlendMode.Overlay)
        {
        }
    }

    public class SetBlendModeSoftLightCommand : SetBlendModeCommand
    {
        public SetBlendModeSoftLightCommand() : base(RendererBlendMode.SoftLight)
        {
        }
    }

    /// <summary>
    /// Named as the workspace shortcuts name it; it sets the hard light blend mode.
    /// </summary>
    public class SetBlendModeHardightCommand : SetBlendModeCommand
    {
        public SetBlendModeHardightCommand() : base(RendererBlendMode.HardLight)
        {
        }
    }

    public class SetBlendModeVividLightCommand : SetBlendModeCommand
    {
        public SetBlendModeVividLightCommand() : base(RendererBlendMode.VividLight)
        {
        }
    }

    public class SetBlendModeLinearLightCommand : SetBlendModeCommand
    {
        public SetBlendModeLinearLightCommand() : base(RendererBlendMode.LinearLight)
        {
        }
    }

    public class SetBlendModePinLightCommand : SetBlendModeCommand
    {
        public SetBlendModePinLightCommand() : base(RendererBlendMode.PinLight)
        {
        }
    }

    public class SetBlendModeHardMixCommand : SetBlendModeCommand
    {
        public SetBlendModeHardMixCommand() : base(RendererBlendMode.HardMix)
        {
        }
    }

    /// <summary>
    /// Difference and Exclusion sit at values 17 and 18, between that run and the colour component
    /// modes.
    /// </summary>
    public class SetBlendModeDifferenceCommand : SetBlendModeCommand
    {
        public SetBlendModeDifferenceCommand() : base(RendererBlendMode.Difference)
        {
        }
    }

    public class SetBlendModeExclusionCommand : SetBlendModeCommand
    {
        public SetBlendModeExclusionCommand() : base(RendererBlendMode.Exclusion)
        {
        }
    }

    /// <summary>
    /// Hue, Saturation, Colour and Luminosity close the enum; Luminosity, the last, is value 22.
    /// </summary>
    public class SetBlendModeHueCommand : SetBlendModeCommand
    {
        public SetBlendModeHueCommand() : base(RendererBlendMode.Hue)
        {
        }
    }

    public class SetBlendModeSaturationCommand : SetBlendModeCommand
    {
        public SetBlendModeSaturationCommand() : base(RendererBlendMode.Saturation)
        {
        }
    }

    public class SetBlendModeColourCommand : SetBlendModeCommand
    {
        public SetBlendModeColourCommand() : base(RendererBlendMode.Colour)
        {
        }
    }

    public class SetBlendModeLuminosityCommand : SetBlendModeCommand
    {
        public SetBlendModeLuminosityCommand() : base(RendererBlendMode.Luminosity)
        {
        }
    }
}
