/*
 * Declares the live-filter commands, which each pass a fixed ToolType to AddLiveFilterCommand, and
 * the abstract AddFilterCommand base behind the destructive filter commands. AddFilterCommand
 * stores its tool type at construction. On Execute it creates a new SetToolCommand, sets
 * destructive-filter mode, and executes it with that stored type. Many effects appear both here
 * and among the AddFilterCommand subclasses with the same ToolType, so live and destructive
 * commands can name one effect.
 */
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
using System;

namespace Velmelia.Interop.Persona.Commands
{

    #region Effect commands

    /// <summary>
    /// Live blur filters. As with the destructive commands, the constructor and its ToolType are
    /// the only member.
    /// </summary>
    public class AddRadialBlurLiveFilterCommand : AddLiveFilterCommand
    {
        public AddRadialBlurLiveFilterCommand() : base(ToolType.RadialBlurEffect) { }
    }

    public class AddLensBlurLiveFilterCommand : AddLiveFilterCommand
    {
        public AddLensBlurLiveFilterCommand() : base(ToolType.LensBlurEffect) { }
    }

    public class AddDepthOfFieldLiveFilterCommand : AddLiveFilterCommand
    {
        public AddDepthOfFieldLiveFilterCommand() : base(ToolType.DepthOfFieldEffect) { }
    }

    public class AddFieldBlurLiveFilterCommand : AddLiveFilterCommand
    {
        public AddFieldBlurLiveFilterCommand() : base(ToolType.FieldBlurEffect) { }
    }

    public class AddDiffuseGlowLiveFilterCommand : AddLiveFilterCommand
    {
        public AddDiffuseGlowLiveFilterCommand() : base(ToolType.DiffuseGlowEffect) { }
    }

    public class AddBloomLiveFilterCommand : AddLiveFilterCommand
    {
        public AddBloomLiveFilterCommand() : base(ToolType.BloomEffect) { }
    }

    /// <summary>
    /// The live sharpening and detail filters use the same ToolType values as their destructive
    /// counterparts, so both kinds of command name the same effect.
    /// </summary>
    public class AddClarityLiveFilterCommand : AddLiveFilterCommand
    {
        public AddClarityLiveFilterCommand() : base(ToolType.ClarityEffect) { }
    }

    public class AddNewClarityLiveFilterCommand : AddLiveFilterCommand
    {
        public AddNewClarityLiveFilterCommand() : base(ToolType.NewClarityEffect) { }
    }

    public class AddTextureLiveFilterCommand : AddLiveFilterCommand
    {
        public AddTextureLiveFilterCommand() : base(ToolType.TextureEffect) { }
    }

    public class AddUnsharpMaskLiveFilterCommand : AddLiveFilterCommand
    {
        public AddUnsharpMaskLiveFilterCommand() : base(ToolType.UnsharpMaskEffect) { }
    }

    public class AddHighPassLiveFilterCommand : AddLiveFilterCommand
    {
        public AddHighPassLiveFilterCommand() : base(ToolType.HighPassEffect) { }
    }

    public class AddMultiBandSharpenLiveFilterCommand : AddLiveFilterCommand
    {
        public AddMultiBandSharpenLiveFilterCommand() : base(ToolType.MultiBandSharpenEffect) { }
    }

    /// <summary>
    /// Live distortion filters. Their tool types match those of the destructive Ripple, Twirl,
    /// Sphere and related commands.
    /// </summary>
    public class AddRippleLiveFilterCommand : AddLiveFilterCommand
    {
        public AddRippleLiveFilterCommand() : base(ToolType.RippleEffect) { }
    }

    public class AddTwirlLiveFilterCommand : AddLiveFilterCommand
    {
        public AddTwirlLiveFilterCommand() : base(ToolType.TwirlEffect) { }
    }

    public class AddSphereLiveFilterCommand : AddLiveFilterCommand
    {
        public AddSphereLiveFilterCommand() : base(ToolType.SphereEffect) { }
    }

    public class AddPixelateLiveFilterCommand : AddLiveFilterCommand
    {
        public AddPixelateLiveFilterCommand() : base(ToolType.PixelateEffect) { }
    }

    public class AddDisplacementMapLiveFilterCommand : AddLiveFilterCommand
    {
        public AddDisplacementMapLiveFilterCommand() : base(ToolType.DisplacementMapEffect) { }
    }

    public class AddGlitchLiveFilterCommand : AddLiveFilterCommand
    {
        public AddGlitchLiveFilterCommand() : base(ToolType.GlitchEffect) { }
    }

    public class AddPinchPunchLiveFilterCommand : AddLiveFilterCommand
    {
        public AddPinchPunchLiveFilterCommand() : base(ToolType.PinchPunchEffect) { }
    }

    public class AddLensDistortionLiveFilterCommand : AddLiveFilterCommand
    {
        public AddLensDistortionLiveFilterCommand() : base(ToolType.LensDistortionEffect) { }
    }

    public class AddPerspectiveLiveFilterCommand : AddLiveFilterCommand
    {
        public AddPerspectiveLiveFilterCommand() : base(ToolType.PerspectiveEffect) { }
    }

    /// <summary>
    /// Liquify, Halftone and Voronoi have live commands only; no AddFilterCommand subclass passes
    /// their tool types.
    /// </summary>
    public class AddLiquifyLiveFilterCommand : AddLiveFilterCommand
    {
        public AddLiquifyLiveFilterCommand() : base(ToolType.LiquifyEffect) { }
    }

    /// <summary>
    /// Live noise filters. FFTDenoise has a destructive command but no live one among these.
    /// </summary>
    public class AddDenoiseLiveFilterCommand : AddLiveFilterCommand
    {
        public AddDenoiseLiveFilterCommand() : base(ToolType.DenoiseEffect) { }
    }

    public class AddNoiseReductionLiveFilterCommand : AddLiveFilterCommand
    {
        public AddNoiseReductionLiveFilterCommand() : base(ToolType.NoiseReductionEffect) { }
    }

    public class AddWaveletDenoiseLiveFilterCommand : AddLiveFilterCommand
    {
        public AddWaveletDenoiseLiveFilterCommand() : base(ToolType.WaveletDenoiseEffect) { }
    }

    public class AddNoiseLiveFilterCommand : AddLiveFilterCommand
    {
        public AddNoiseLiveFilterCommand() : base(ToolType.NoiseEffect) { }
    }

    public class AddDiffuseLiveFilterCommand : AddLiveFilterCommand
    {
        public AddDiffuseLiveFilterCommand() : base(ToolType.DiffuseEffect) { }
    }

    public class AddDustAndScratchLiveFilterCommand : AddLiveFilterCommand
    {
        public AddDustAndScratchLiveFilterCommand() : base(ToolType.DustAndScratchEffect) { }
    }

    public class AddHalftoneLiveFilterCommand : AddLiveFilterCommand
    {
        public AddHalftoneLiveFilterCommand() : base(ToolType.HalftoneEffect) { }
    }

    public class AddVignetteLiveFilterCommand : AddLiveFilterCommand
    {
        public AddVignetteLiveFilterCommand() : base(ToolType.VignetteEffect) { }
    }

    public class AddDefringeLiveFilterCommand : AddLiveFilterCommand
    {
        public AddDefringeLiveFilterCommand() : base(ToolType.DefringeEffect) { }
    }

    public class AddLightingLiveFilterCommand : AddLiveFilterCommand
    {
        public AddLightingLiveFilterCommand() : base(ToolType.LightingEffect) { }
    }

    public class AddShadowsHighlightsLiveFilterCommand : AddLiveFilterCommand
    {
        public AddShadowsHighlightsLiveFilterCommand() : base(ToolType.ShadowsHighlightsEffect) { }
    }

    public class AddNewShadowsHighlightsLiveFilterCommand : AddLiveFilterCommand
    {
        public AddNewShadowsHighlightsLiveFilterCommand() : base(ToolType.NewShadowsHighlightsEffect) { }
    }

    public class AddMinimumLiveFilterCommand : AddLiveFilterCommand
    {
        public AddMinimumLiveFilterCommand() : base(ToolType.MinimumEffect) { }
    }

    public class AddMaximumLiveFilterCommand : AddLiveFilterCommand
    {
        public AddMaximumLiveFilterCommand() : base(ToolType.MaximumEffect) { }
    }

    public class AddVoronoiLiveFilterCommand : AddLiveFilterCommand
    {
        public AddVoronoiLiveFilterCommand() : base(ToolType.VoronoiEffect) { }
    }



    #endregion

    /// <summary>
    /// Base class for every destructive filter command. Subclasses supply only the ToolType, and
    /// this class turns it into a tool switch on Execute.
    /// </summary>
    public abstract class AddFilterCommand : ViewCommand
    {
        /// <summary>
        /// Set once by the constructor and not changed afterwards, so an instance always applies
        /// the same effect.
        /// </summary>
        private ToolType m_toolType;

        /// <summary>
        /// Protected, so only subclasses choose the tool type. No value is checked, and
        /// ToolType.None is accepted, as ApplyAverageBlurCommand shows.
        /// </summary>
        protected AddFilterCommand(ToolType toolType)
        {
            m_toolType = toolType;
        }

        /// <summary>
        /// Ignores parameter: the effect comes only from m_toolType, so whatever argument the
        /// caller passes has no influence.
        /// </summary>
        public override void Execute(object parameter)
        {
            // Created fresh on each Execute; no SetToolCommand is kept between calls.
            SetToolCommand setToolCommand = new SetToolCommand();
            // Called before Execute so that the tool switch below runs with the destructive-filter
            // setting already in place.
            setToolCommand.SetDestructiveFilter();
            setToolCommand.Execute(m_toolType);

		    // Keeps this command reachable until the tool switch has returned.
		    GC.KeepAlive(this);
        }
    }
}
