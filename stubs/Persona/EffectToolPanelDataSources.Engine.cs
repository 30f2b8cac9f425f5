// Stands in for the native engine: the half of the effect tool panels' data sources (and of the
// select sampled colour tool's) that hands each changed setting (or, for the new shadows and
// highlights, each change of its models) to the engine, which reads it from the data source and
// redraws the preview on the document. The engine is not here, so a hook has
// nothing to hand on; the value it stands for already stays in its property.

namespace Velmelia.Interop.Persona.Data
{
    public partial class ApplyImageToolPanelDataSource
    {
        // The engine takes the dropped layer as the image to apply.
        public void OnDrop(LayersDataSourceItem item)
        {
        }
    }

    public partial class AddNoiseToolPanelDataSource
    {
        protected void OnGaussianChanged()
        {
        }

        protected void OnIntensityChanged()
        {
        }

        protected void OnMonoChanged()
        {
        }
    }

    public partial class AstroRemoveBackgroundToolPanelDataSource
    {
        protected void OnBlueChanged()
        {
        }

        protected void OnGreenChanged()
        {
        }

        protected void OnGreyChanged()
        {
        }

        protected void OnMethodChanged()
        {
        }

        protected void OnOutputBlackChanged()
        {
        }

        protected void OnRadiusChanged()
        {
        }

        protected void OnRedChanged()
        {
        }

        protected void OnSampleAtHandlePositionChanged()
        {
        }
    }

    public partial class AstroStarSeparationToolPanelDataSource
    {
        protected void OnBalanceChanged()
        {
        }
    }

    public partial class AstroStretchToolPanelDataSource
    {
        protected void OnColourChanged()
        {
        }

        protected void OnCompressionChanged()
        {
        }

        protected void OnContrastChanged()
        {
        }

        protected void OnHDRChanged()
        {
        }

        protected void OnMethodChanged()
        {
        }

        protected void OnNeutraliseBackgroundColourCastChanged()
        {
        }

        protected void OnRemoveBackgroundChanged()
        {
        }

        protected void OnStrengthChanged()
        {
        }
    }

    public partial class AstroStructureToolPanelDataSource
    {
        protected void OnContrastChanged()
        {
        }

        protected void OnSmoothingChanged()
        {
        }

        protected void OnStrengthChanged()
        {
        }
    }

    public partial class BilateralBlurToolPanelDataSource
    {
        protected void OnRadiusChanged()
        {
        }

        protected void OnToleranceChanged()
        {
        }
    }

    public partial class BoxBlurToolPanelDataSource
    {
        protected void OnRadiusChanged()
        {
        }
    }

    public partial class ClarityToolPanelDataSource
    {
        protected void OnRadiusChanged()
        {
        }
    }

    public partial class CustomBlurToolPanelDataSource
    {
        protected void OnDivisorChanged()
        {
        }

        protected void OnKernelChanged()
        {
        }

        protected void OnOffsetChanged()
        {
        }
    }

    public partial class DeblurToolPanelDataSource
    {
        protected void OnStrengthChanged()
        {
        }
    }

    public partial class DeformToolPanelDataSource
    {
        protected void OnLinearConstraintsChanged()
        {
        }

        protected void OnMasterChanged()
        {
        }
    }

    public partial class DefringeToolPanelDataSource
    {
        protected void OnComplementaryChanged()
        {
        }

        protected void OnHueChanged()
        {
        }

        protected void OnRadiusChanged()
        {
        }

        protected void OnThresholdChanged()
        {
        }

        protected void OnToleranceChanged()
        {
        }
    }

    public partial class DepthOfFieldToolPanelDataSource
    {
        protected void OnClarityChanged()
        {
        }

        protected void OnModeChanged()
        {
        }

        protected void OnRadiusChanged()
        {
        }

        protected void OnVibranceChanged()
        {
        }
    }

    public partial class DiffuseGlowToolPanelDataSource
    {
        protected void OnIntensityChanged()
        {
        }

        protected void OnOpacityChanged()
        {
        }

        protected void OnRadiusChanged()
        {
        }

        protected void OnThresholdChanged()
        {
        }
    }

    public partial class DiffuseToolPanelDataSource
    {
        protected void OnIntensityChanged()
        {
        }
    }

    public partial class FadeRewindToolPanelDataSource
    {
        protected void OnFadeChanged()
        {
        }
    }

    public partial class FieldBlurToolPanelDataSource
    {
        protected void OnLevelChanged()
        {
        }

        protected void OnPowerChanged()
        {
        }

        protected void OnRadiusChanged()
        {
        }
    }

    public partial class FillToolPanelDataSource
    {
        protected void OnCurrentBlendModeChanged()
        {
        }

        protected void OnCustomColourChanged()
        {
        }

        protected void OnModeChanged()
        {
        }

        protected void OnOpacityChanged()
        {
        }

        protected void OnPreviewBlendModeChanged()
        {
        }
    }

    public partial class GaussianBlurToolPanelDataSource
    {
        protected void OnRadiusChanged()
        {
        }
    }

    public partial class GenerativeUpscaleToolPanelDataSource
    {
        protected void OnScaleDocumentToFitChanged()
        {
        }

        protected void OnScalingChanged()
        {
        }

        protected void OnSelectedModelChanged()
        {
        }
    }

    public partial class LensBlurToolPanelDataSource
    {
        protected void OnBladesChanged()
        {
        }

        protected void OnBloomColourChanged()
        {
        }

        protected void OnBloomFactorChanged()
        {
        }

        protected void OnBloomThresholdChanged()
        {
        }

        protected void OnCurvatureChanged()
        {
        }

        protected void OnRadiusChanged()
        {
        }
    }

    public partial class LensDistortionToolPanelDataSource
    {
        protected void OnDistortionChanged()
        {
        }
    }

    public partial class MLDenoiseToolPanelDataSource
    {
        protected void OnChromaStrengthChanged()
        {
        }

        protected void OnLumaStrengthChanged()
        {
        }
    }

    public partial class MatteToolPanelDataSource
    {
        protected void OnCustomColourChanged()
        {
        }

        protected void OnModeChanged()
        {
        }

        protected void OnOpacityChanged()
        {
        }
    }

    public partial class MaximumBlurToolPanelDataSource
    {
        protected void OnCircularChanged()
        {
        }

        protected void OnRadiusChanged()
        {
        }
    }

    public partial class MedianBlurToolPanelDataSource
    {
        protected void OnRadiusChanged()
        {
        }
    }

    public partial class MinimumBlurToolPanelDataSource
    {
        protected void OnCircularChanged()
        {
        }

        protected void OnRadiusChanged()
        {
        }
    }

    public partial class MirrorToolPanelDataSource
    {
        protected void OnInputAngleChanged()
        {
        }

        protected void OnNumberOfMirrorsChanged()
        {
        }

        protected void OnOutputAngleChanged()
        {
        }
    }

    public partial class MixedIlluminantToolPanelDataSource
    {
        protected void OnPreserveWhiteBalanceChanged()
        {
        }

        protected void OnStrengthChanged()
        {
        }

        protected void OnTemperatureChanged()
        {
        }
    }

    public partial class NewShadowsHighlightsToolPanelDataSource
    {
        // The engine reads the settings of the selected version's model.
        protected override void OnUpdate()
        {
        }
    }

    public partial class NoiseReductionToolPanelDataSource
    {
        protected void OnColoursChanged()
        {
        }

        protected void OnColoursContributionChanged()
        {
        }

        protected void OnLuminanceChanged()
        {
        }

        protected void OnLuminanceContributionChanged()
        {
        }

        protected void OnLuminanceDetailChanged()
        {
        }
    }

    public partial class PerlinNoiseToolPanelDataSource
    {
        protected void OnOctavesChanged()
        {
        }

        protected void OnPersistenceChanged()
        {
        }

        protected void OnZoomChanged()
        {
        }
    }

    public partial class PerspectiveToolPanelDataSource
    {
        protected void OnAutoClipChanged()
        {
        }

        protected void OnModeChanged()
        {
        }

        protected void OnShowGridChanged()
        {
        }

        protected void OnUseDualPlanesChanged()
        {
        }
    }

    public partial class PinchPunchToolPanelDataSource
    {
        protected void OnIntensityChanged()
        {
        }

        protected void OnRadiusChanged()
        {
        }
    }

    public partial class PixelateToolPanelDataSource
    {
        protected void OnQuantisationChanged()
        {
        }
    }

    public partial class PuppetWarpToolPanelDataSource
    {
        protected void OnAngleChanged()
        {
        }

        protected void OnDensityChanged()
        {
        }

        protected void OnExpansionChanged()
        {
        }

        protected void OnModeChanged()
        {
        }

        protected void OnRotationModeChanged()
        {
        }

        protected void OnShowMeshChanged()
        {
        }
    }

    public partial class RadialBlurToolPanelDataSource
    {
        protected void OnAngleChanged()
        {
        }
    }

    public partial class RemoveVignetteToolPanelDataSource
    {
        protected void OnIntensityChanged()
        {
        }
    }

    public partial class RippleToolPanelDataSource
    {
        protected void OnIntensityChanged()
        {
        }
    }

    public partial class SDRToHDRToolPanelDataSource
    {
        protected void OnStrengthChanged()
        {
        }
    }

    public partial class SelectSampledColourToolPanelDataSource
    {
        protected void OnModelChanged()
        {
        }

        protected void OnToleranceChanged()
        {
        }
    }

    public partial class SelectSampledDepthToolPanelDataSource
    {
        protected void OnFarChanged()
        {
        }

        protected void OnNearChanged()
        {
        }
    }

    public partial class ShadowsHighlightsToolPanelDataSource
    {
        protected void OnHighlightsRadiusChanged()
        {
        }

        protected void OnHighlightsRangeChanged()
        {
        }

        protected void OnHighlightsStrengthChanged()
        {
        }

        protected void OnShadowsRadiusChanged()
        {
        }

        protected void OnShadowsRangeChanged()
        {
        }

        protected void OnShadowsStrengthChanged()
        {
        }
    }

    public partial class SphereToolPanelDataSource
    {
        protected void OnIntensityChanged()
        {
        }

        protected void OnRadiusChanged()
        {
        }
    }

    public partial class SuperResolutionEffectToolPanelDataSource
    {
        protected void OnIntensityChanged()
        {
        }
    }

    public partial class TwirlToolPanelDataSource
    {
        protected void OnAngleChanged()
        {
        }

        protected void OnRadiusChanged()
        {
        }
    }

    public partial class VoronoiToolPanelDataSource
    {
        protected void OnCellSizeChanged()
        {
        }

        protected void OnLineWidthChanged()
        {
        }
    }

    public partial class WaveletDenoiseToolPanelDataSource
    {
        protected void OnChromaLevelsChanged()
        {
        }

        protected void OnChromaSigmaChanged()
        {
        }

        protected void OnDetailChanged()
        {
        }

        protected void OnLumaLevelsChanged()
        {
        }

        protected void OnLumaSigmaChanged()
        {
        }
    }

    public partial class ZoomBlurToolPanelDataSource
    {
        protected void OnRadiusChanged()
        {
        }
    }
}
