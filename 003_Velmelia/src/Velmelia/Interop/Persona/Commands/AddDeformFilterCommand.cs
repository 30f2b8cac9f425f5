/*
 * Declares one small command class per filter effect, and each class only passes a fixed ToolType
 * to its base constructor. Classes deriving from AddFilterCommand apply their tool as a
 * destructive filter when executed: AddFilterCommand.Execute builds a SetToolCommand, sets it to
 * destructive-filter mode, and runs it with the stored type. The few classes deriving from
 * AddLiveFilterCommand hand their tool type to that base instead. The final group also overrides
 * MenuIconName to pick a crown icon from the licensing preview flag each time the name is read.
 */
using System;

namespace Velmelia.Interop.Persona.Commands
{
    #region Add commands


    /// <summary>
    /// Glow and bloom commands. As in every subclass here, the constructor is the only member, and
    /// the ToolType value alone tells one command from another.
    /// </summary>
    public class AddDiffuseGlowFilterCommand : AddFilterCommand
    {
        public AddDiffuseGlowFilterCommand() : base(ToolType.DiffuseGlowEffect) { }
    }

    public class AddBloomFilterCommand : AddFilterCommand
    {
        public AddBloomFilterCommand() : base(ToolType.BloomEffect) { }
    }

    public class AddBoxFilterCommand : AddFilterCommand
    {
        public AddBoxFilterCommand() : base(ToolType.BoxEffect) { }
    }

    /// <summary>
    /// The blur commands run from motion blur through field blur. Each value must name the intended
    /// effect, because AddFilterCommand.Execute passes it on to SetToolCommand.Execute without
    /// checking it.
    /// </summary>
    public class AddMotionBlurFilterCommand : AddFilterCommand
    {
        public AddMotionBlurFilterCommand() : base(ToolType.MotionBlurEffect) { }
    }

    public class AddRadialBlurFilterCommand : AddFilterCommand
    {
        public AddRadialBlurFilterCommand() : base(ToolType.RadialBlurEffect) { }
    }

    public class AddZoomBlurFilterCommand : AddFilterCommand
    {
        public AddZoomBlurFilterCommand() : base(ToolType.ZoomBlurEffect) { }
    }

    public class AddLensBlurFilterCommand : AddFilterCommand
    {
        public AddLensBlurFilterCommand() : base(ToolType.LensBlurEffect) { }
    }

    public class AddDepthOfFieldFilterCommand : AddFilterCommand
    {
        public AddDepthOfFieldFilterCommand() : base(ToolType.DepthOfFieldEffect) { }
    }

    public class AddFieldBlurFilterCommand : AddFilterCommand
    {
        public AddFieldBlurFilterCommand() : base(ToolType.FieldBlurEffect) { }
    }

    /// <summary>
    /// Maximum and minimum are separate tool types, so swapping the two constructor arguments would
    /// swap the effects the two commands apply.
    /// </summary>
    public class AddMaximumFilterCommand : AddFilterCommand
    {
        public AddMaximumFilterCommand() : base(ToolType.MaximumEffect) { }
    }

    public class AddMinimumFilterCommand : AddFilterCommand
    {
        public AddMinimumFilterCommand() : base(ToolType.MinimumEffect) { }
    }

    public class AddBilateralFilterCommand : AddFilterCommand
    {
        public AddBilateralFilterCommand() : base(ToolType.BilateralEffect) { }
    }

    public class AddMedianFilterCommand : AddFilterCommand
    {
        public AddMedianFilterCommand() : base(ToolType.MedianEffect) { }
    }

    public class AddCustomBlurFilterCommand : AddFilterCommand
    {
        public AddCustomBlurFilterCommand() : base(ToolType.CustomBlurEffect) { }
    }

    /// <summary>
    /// Sharpening and detail commands. Clarity and NewClarity pass different ToolType values, so
    /// they stay distinct filters.
    /// </summary>
    public class AddUnsharpMaskFilterCommand : AddFilterCommand
    {
        public AddUnsharpMaskFilterCommand() : base(ToolType.UnsharpMaskEffect) { }
    }

    public class AddClarityFilterCommand : AddFilterCommand
    {
        public AddClarityFilterCommand() : base(ToolType.ClarityEffect) { }
    }

    public class AddNewClarityFilterCommand : AddFilterCommand
    {
        public AddNewClarityFilterCommand() : base(ToolType.NewClarityEffect) { }
    }

    public class AddTextureFilterCommand : AddFilterCommand
    {
        public AddTextureFilterCommand() : base(ToolType.TextureEffect) { }
    }

    public class AddHighPassFilterCommand : AddFilterCommand
    {
        public AddHighPassFilterCommand() : base(ToolType.HighPassEffect) { }
    }

    public class AddMultiBandSharpenFilterCommand : AddFilterCommand
    {
        public AddMultiBandSharpenFilterCommand() : base(ToolType.MultiBandSharpenEffect) { }
    }

    /// <summary>
    /// The distortion commands from Deform through Affine follow the same pattern. Several of them
    /// also have live counterparts that derive from AddLiveFilterCommand and pass the same ToolType
    /// value.
    /// </summary>
    public class AddDeformFilterCommand : AddFilterCommand
    {
        public AddDeformFilterCommand() : base(ToolType.DeformEffect) { }
    }

    public class AddPuppetWarpFilterCommand : AddFilterCommand
    {
        public AddPuppetWarpFilterCommand() : base(ToolType.PuppetWarpEffect) { }
    }

    public class AddPerspectiveFilterCommand : AddFilterCommand
    {
        public AddPerspectiveFilterCommand() : base(ToolType.PerspectiveEffect) { }
    }

    public class AddTwirlFilterCommand : AddFilterCommand
    {
        public AddTwirlFilterCommand() : base(ToolType.TwirlEffect) { }
    }

    public class AddPinchPunchFilterCommand : AddFilterCommand
    {
        public AddPinchPunchFilterCommand() : base(ToolType.PinchPunchEffect) { }
    }

    public class AddSphereFilterCommand : AddFilterCommand
    {
        public AddSphereFilterCommand() : base(ToolType.SphereEffect) { }
    }

    public class AddRippleFilterCommand : AddFilterCommand
    {
        public AddRippleFilterCommand() : base(ToolType.RippleEffect) { }
    }

    public class AddLensDistortionFilterCommand : AddFilterCommand
    {
        public AddLensDistortionFilterCommand() : base(ToolType.LensDistortionEffect) { }
    }

    public class AddLensCorrectionFilterCommand : AddFilterCommand
    {
        public AddLensCorrectionFilterCommand() : base(ToolType.LensCorrectionEffect) { }
    }

    public class AddPixelateFilterCommand : AddFilterCommand
    {
        public AddPixelateFilterCommand() : base(ToolType.PixelateEffect) { }
    }
    public class AddDisplacementMapFilterCommand : AddFilterCommand
    {
        public AddDisplacementMapFilterCommand() : base(ToolType.DisplacementMapEffect) { }
    }

    public class AddGlitchFilterCommand : AddFilterCommand
    {
        public AddGlitchFilterCommand() : base(ToolType.GlitchEffect) { }
    }

    public class AddShearFilterCommand : AddFilterCommand
    {
        public AddShearFilterCommand() : base(ToolType.ShearEffect) { }
    }

    public class AddMirrorFilterCommand : AddFilterCommand
    {
        public AddMirrorFilterCommand() : base(ToolType.MirrorEffect) { }
    }

    public class AddAffineFilterCommand : AddFilterCommand
    {
        public AddAffineFilterCommand() : base(ToolType.AffineEffect) { }
    }

    /// <summary>
    /// Noise-related commands. Denoise, WaveletDenoise, NoiseReduction and FFTDenoise each map to
    /// their own ToolType value, so each is a separate command rather than a variant of another.
    /// </summary>
    public class AddDenoiseFilterCommand : AddFilterCommand
    {
        public AddDenoiseFilterCommand() : base(ToolType.DenoiseEffect) { }
    }

    public class AddWaveletDenoiseFilterCommand : AddFilterCommand
    {
        public AddWaveletDenoiseFilterCommand() : base(ToolType.WaveletDenoiseEffect) { }
    }

    public class AddNoiseReductionFilterCommand : AddFilterCommand
    {
        public AddNoiseReductionFilterCommand() : base(ToolType.NoiseReductionEffect) { }
    }

    public class AddNoiseFilterCommand : AddFilterCommand
    {
        public AddNoiseFilterCommand() : base(ToolType.NoiseEffect) { }
    }

    public class AddDiffuseFilterCommand : AddFilterCommand
    {
        public AddDiffuseFilterCommand() : base(ToolType.DiffuseEffect) { }
    }

    public class AddPerlinNoiseFilterCommand : AddFilterCommand
    {
        public AddPerlinNoiseFilterCommand() : base(ToolType.PerlinNoiseEffect) { }
    }

    public class AddFFTDenoiseFilterCommand : AddFilterCommand
    {
        public AddFFTDenoiseFilterCommand() : base(ToolType.FFTDenoiseEffect) { }
    }

    /// <summary>
    /// Vignette and RemoveVignette use two separate tool types, one per command.
    /// </summary>
    public class AddVignetteFilterCommand : AddFilterCommand
    {
        public AddVignetteFilterCommand() : base(ToolType.VignetteEffect) { }
    }

    public class AddRemoveVignetteFilterCommand : AddFilterCommand
    {
        public AddRemoveVignetteFilterCommand() : base(ToolType.RemoveVignetteEffect) { }
    }

    public class AddDefringeFilterCommand : AddFilterCommand
    {
        public AddDefringeFilterCommand() : base(ToolType.DefringeEffect) { }
    }

    public class AddEmbossFilterCommand : AddFilterCommand
    {
        public AddEmbossFilterCommand() : base(ToolType.EmbossEffect) { }
    }

    public class AddFrequencySeparationFilterCommand : AddFilterCommand
    {
        public AddFrequencySeparationFilterCommand() : base(ToolType.FrequencySeparationEffect) { }
    }

    public class AddApplyImageFilterCommand : AddFilterCommand
    {
        public AddApplyImageFilterCommand() : base(ToolType.ApplyImageEffect) { }
    }

    public class AddLightingFilterCommand : AddFilterCommand
    {
        public AddLightingFilterCommand() : base(ToolType.LightingEffect) { }
    }

    /// <summary>
    /// Like the two Clarity commands, ShadowsHighlights and NewShadowsHighlights keep distinct tool
    /// types side by side.
    /// </summary>
    public class AddShadowsHighlightsFilterCommand : AddFilterCommand
    {
        public AddShadowsHighlightsFilterCommand() : base(ToolType.ShadowsHighlightsEffect) { }
    }

    public class AddNewShadowsHighlightsFilterCommand : AddFilterCommand
    {
        public AddNewShadowsHighlightsFilterCommand() : base(ToolType.NewShadowsHighlightsEffect) { }
    }

    public class AddHazeRemovalFilterCommand : AddFilterCommand
    {
        public AddHazeRemovalFilterCommand() : base(ToolType.HazeRemovalEffect) { }
    }

    public class AddDustAndScratchFilterCommand : AddFilterCommand
    {
        public AddDustAndScratchFilterCommand() : base(ToolType.DustAndScratchEffect) { }
    }

    public class AddEquationsFilterCommand : AddFilterCommand
    {
        public AddEquationsFilterCommand() : base(ToolType.EquationsEffect) { }
    }

    /// <summary>
    /// The Astro commands and Vectorise take the same destructive path, through SetToolCommand, as
    /// every other AddFilterCommand subclass.
    /// </summary>
    public class AddAstroRemoveBackgroundFilterCommand : AddFilterCommand
    {
        public AddAstroRemoveBackgroundFilterCommand() : base(ToolType.AstroRemoveBackgroundEffect) { }
    }

    public class AddVectoriseFilterCommand : AddFilterCommand
    {
        public AddVectoriseFilterCommand() : base(ToolType.VectoriseEffect) { }
    }

    public class AddAstroStretchFilterCommand : AddFilterCommand
    {
        public AddAstroStretchFilterCommand() : base(ToolType.AstroStretchEffect) { }
    }

    public class AddAstroStructureFilterCommand : AddFilterCommand
    {
        public AddAstroStructureFilterCommand() : base(ToolType.AstroStructureEffect) { }
    }

    public class AddAstroStarSeparationFilterCommand : AddFilterCommand
    {
        public AddAstroStarSeparationFilterCommand() : base(ToolType.AstroStarSeparationEffect) { }
    }

    /// <summary>
    /// Passes ToolType.None. Execute still creates a SetToolCommand in destructive-filter mode, but
    /// hands it ToolType.None instead of a named effect, so SetToolCommand alone decides what that
    /// does.
    /// </summary>
    public class ApplyAverageBlurCommand : AddFilterCommand
    {
        public ApplyAverageBlurCommand() : base(ToolType.None) { }
    }

    /// <summary>
    /// Derives from AddLiveFilterCommand rather than AddFilterCommand, so the destructive-filter
    /// Execute of AddFilterCommand is not the one declared for it.
    /// </summary>
    public class AddProceduralTextureLiveFilterCommand : AddLiveFilterCommand
    {
        public AddProceduralTextureLiveFilterCommand() : base(ToolType.ProceduralTexture) { }
    }

    /// <summary>
    /// MeshWarp has both a live command and a destructive one. Both pass ToolType.MeshWarp, so only
    /// the base class separates a live MeshWarp from a destructive one.
    /// </summary>
    public class AddMeshWarpLiveFilterCommand : AddLiveFilterCommand
    {
        public AddMeshWarpLiveFilterCommand() : base(ToolType.MeshWarp) { }
    }

    /// <summary>
    /// The destructive MeshWarp command. Executing it goes through
    /// SetToolCommand.SetDestructiveFilter with the same tool type the live command uses.
    /// </summary>
    public class AddMeshWarpFilterCommand : AddFilterCommand
    {
        public AddMeshWarpFilterCommand() : base(ToolType.MeshWarp) { }
    }

    /// <summary>
    /// SuperResolveDocumentCommand is the first command to override MenuIconName. Its tool type
    /// still goes through the ordinary destructive-filter Execute.
    /// </summary>
    public class SuperResolveDocumentCommand : AddFilterCommand
    {
        public SuperResolveDocumentCommand() : base(ToolType.SuperResolveDocument) { }

        /// <summary>
        /// Reads the licensing flag on every get, so the icon follows IsPreview at the moment it is
        /// asked for, not when the command was built.
        /// </summary>
        public override string MenuIconName
        {
            get
            {
                // Returns "crown_pro" when IsPreview is true and "crown" otherwise; no other value
                // is possible.
                string result = (LicensingWrapper.Instance.IsPreview) ? ("crown_pro") : ("crown");
                // GC.KeepAlive(this) keeps the command reachable until after the licensing check
                // has been evaluated. The result is stored first so that the call comes before the
                // return.
                GC.KeepAlive(this);                return result;
            }
        }
    }

    /// <summary>
    /// Has the same licence-dependent icon override as SuperResolveDocumentCommand, but passes
    /// ToolType.PortraitBlur, which has no Effect suffix.
    /// </summary>
    public class AddPortraitBlurFilterEffectCommand : AddFilterCommand
    {
        public AddPortraitBlurFilterEffectCommand() : base(ToolType.PortraitBlur) { }

        public override string MenuIconName

        {
            get
            {
                string result = (LicensingWrapper.Instance.IsPreview) ? ("crown_pro") : ("crown");
                GC.KeepAlive(this);                return result;
            }
        }
    }

    /// <summary>
    /// Has the same crown or crown_pro icon rule, with ToolType.DeblurEffect.
    /// </summary>
    public class AddDeblurFilterCommand : AddFilterCommand
    {
        public AddDeblurFilterCommand() : base(ToolType.DeblurEffect) { }

        public override string MenuIconName

        {
            get
            {
                string result = (LicensingWrapper.Instance.IsPreview) ? ("crown_pro") : ("crown");
                GC.KeepAlive(this);                return result;
            }
        }
    }

    /// <summary>
    /// Has the same licence-dependent icon override, with ToolType.SDRToHDREffect.
    /// </summary>
    public class AddSDRToHDRFilterCommand : AddFilterCommand
    {
        public AddSDRToHDRFilterCommand() : base(ToolType.SDRToHDREffect) { }

        public override string MenuIconName

        {
            get
            {
                string result = (LicensingWrapper.Instance.IsPreview) ? ("crown_pro") : ("crown");
                GC.KeepAlive(this);                return result;
            }
        }
    }

    /// <summary>
    /// Has the same crown or crown_pro icon rule, with ToolType.MLDenoiseEffect.
    /// </summary>
    public class AddMLDenoiseFilterCommand : AddFilterCommand
    {
        public AddMLDenoiseFilterCommand() : base(ToolType.MLDenoiseEffect) { }

        public override string MenuIconName

        {
            get
            {
                string result = (LicensingWrapper.Instance.IsPreview) ? ("crown_pro") : ("crown");
                GC.KeepAlive(this);                return result;
            }
        }
    }

    /// <summary>
    /// Has the same licence-dependent icon override, with ToolType.MixedIlluminantEffect.
    /// </summary>
    public class AddMixedIlluminantFilterCommand : AddFilterCommand
    {
        public AddMixedIlluminantFilterCommand() : base(ToolType.MixedIlluminantEffect) { }

        public override string MenuIconName

        {
            get
            {
                string result = (LicensingWrapper.Instance.IsPreview) ? ("crown_pro") : ("crown");
                GC.KeepAlive(this);                return result;
            }
        }
    }

    /// <summary>
    /// Has the same crown or crown_pro icon rule, with ToolType.PortraitLightingEffect.
    /// </summary>
    public class AddPortraitLightingFilterCommand : AddFilterCommand
    {
        public AddPortraitLightingFilterCommand() : base(ToolType.PortraitLightingEffect) { }

        public override string MenuIconName

        {
            get
            {
                string result = (LicensingWrapper.Instance.IsPreview) ? ("crown_pro") : ("crown");
                GC.KeepAlive(this);                return result;
            }
        }
    }

    #endregion
}
