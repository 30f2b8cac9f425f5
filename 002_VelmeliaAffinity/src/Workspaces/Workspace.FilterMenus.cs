/*
 * Builds the menu trees a workspace offers for image filters. CreateDistortMenuItem returns one
 * Distort submenu of live-filter commands, and CreateFiltersMenu returns the whole Filters menu,
 * whose own Distort branch holds the matching destructive commands. Each leaf pairs a StringTable
 * label with a command type, and a submenu is made by passing a List<WorkspaceMenuItem> as its
 * children. Both builders allocate fresh objects on every call and keep no state; the only outside
 * input is the plugin-support flag read from Application.Current. The partial class also holds a
 * WindowProfile property and a null check for profiles.
 */
using Velmelia.Affinity.Commands;
using Velmelia.Affinity.Resources;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Windows.UI.Studio;
using System.Collections.Generic;
using Application = Velmelia.Affinity.Application;

namespace Velmelia.Affinity.Workspaces
{
    // ReSharper disable once RedundantNameQualifier
    public partial class Workspace: Velmelia.Interop.Persona.Workspaces.IWorkspace
    {
        /// <summary>
        /// Plain auto-property with no validation on set; IsProfileValid below checks the profile
        /// it is handed as an argument rather than this property.
        /// </summary>
        public Velmelia.Windows.UI.Studio.WindowProfile WindowProfile { get; set; }

        /// <summary>
        /// Returns a single item labelled Distort whose children are eleven live-filter entries,
        /// built new on each call. Ten of them match entries in the destructive Distort submenu of
        /// CreateFiltersMenu and keep the same relative order. That destructive list has eighteen
        /// entries, eight of which have no live counterpart here: Deform, Lens Correction, the two
        /// polar conversions, Shear, Mirror, Affine and Equations.
        /// </summary>
        protected WorkspaceMenuItem CreateDistortMenuItem()
        {
            // The children are handed over in list order. Adding or moving a live filter means
            // editing this sequence, and the destructive list in CreateFiltersMenu too if the two
            // are to stay aligned.
            List<WorkspaceMenuItem> items = new List<WorkspaceMenuItem>();
            // Each leaf takes a label and a typeof command, so the entry is given a type rather
            // than a command instance.
            items.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_PerspectiveLiveFilter, typeof(AddPerspectiveLiveFilterCommand)));
            items.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_TwirlLiveFilter, typeof(AddTwirlLiveFilterCommand)));
            items.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_PinchPunchLiveFilter, typeof(AddPinchPunchLiveFilterCommand)));
            items.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_SphereLiveFilter, typeof(AddSphereLiveFilterCommand)));
            items.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_RippleLiveFilter, typeof(AddRippleLiveFilterCommand)));
            items.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_LensDistortionLiveFilter, typeof(AddLensDistortionLiveFilterCommand)));
            items.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_PixelateLiveFilter, typeof(AddPixelateLiveFilterCommand)));
            items.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_DisplacementMapLiveFilter, typeof(AddDisplacementMapLiveFilterCommand)));
            items.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_GlitchLiveFilter, typeof(AddGlitchLiveFilterCommand)));
            items.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_MeshWarpLiveFilter, typeof(AddMeshWarpLiveFilterCommand)));
            // Liquify is the one live entry with no item in the destructive Distort list. On that
            // side it is reached through LiquifyImageCommand near the end of
            // CreateFiltersMenu.
            items.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_LiquifyLiveFilter, typeof(AddLiquifyLiveFilterCommand)));
            // The same Workspace_MenuItem_Distort label is used for the destructive submenu in
            // CreateFiltersMenu, so the two Distort menus differ only in where they are placed and
            // which commands they hold.
            return new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Distort, items);
        }

        /// <summary>
        /// Assembles the full Filters menu from top to bottom. When plugins are not supported, the
        /// root has twenty children: the FadeRewindCommand item, the repeat-filter item and a
        /// dynamic separator; eight submenus (Blur, Sharpen, Distort, Noise, Detect, Lighting,
        /// Colours, Astrophotography); three standalone filters; three dynamic image commands; and
        /// three plain separators. When Application.Current.SupportsPhotoshopPlugins is true, a
        /// Plugins submenu brings the count to twenty-one.
        /// </summary>
        protected WorkspaceMenuItem CreateFiltersMenu()
        {
            List<WorkspaceMenuItem> items = new List<WorkspaceMenuItem>();
            // DynamicWorkspaceMenuItem receives only a command type and no StringTable label,
            // unlike the fixed entries below. The same form is used for the three image commands
            // near the end.
            items.Add(new DynamicWorkspaceMenuItem(typeof(FadeRewindCommand)));
            items.Add(new WorkspaceRepeatFilterItem());
            // This is the only WorkspaceMenuDynamicSeparator in the menu; every other divider is a
            // plain WorkspaceMenuSeparator. It sits between the two dynamic entries above and the
            // first fixed submenu.
            items.Add(new WorkspaceMenuDynamicSeparator());

            // Blur holds twenty children: thirteen blur commands, a separator, Maximum and
            // Minimum, a second separator, then Bilateral, Median and Custom. Two of the thirteen,
            // Portrait Blur and Motion Blur Reduction, are WorkspaceWelvilorAIMenuItem rather than
            // WorkspaceMenuItem, with the same label-plus-command-type arguments.
            items.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Blur,
                new List<WorkspaceMenuItem>
                {
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_AverageBlurFilter, typeof(ApplyAverageBlurCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_GaussianBlurFilter, typeof(AddGaussianFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_DiffuseGlowFilter, typeof(AddDiffuseGlowFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_BloomFilter, typeof(AddBloomFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_BoxBlurFilter, typeof(AddBoxFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_MotionBlurFilter, typeof(AddMotionBlurFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_RadialBlurFilter, typeof(AddRadialBlurFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_ZoomBlurFilter, typeof(AddZoomBlurFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_LensBlurFilter, typeof(AddLensBlurFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_DepthOfFieldFilter, typeof(AddDepthOfFieldFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_FieldBlurFilter, typeof(AddFieldBlurFilterCommand)),
                    new WorkspaceWelvilorAIMenuItem(StringTable.Workspace_MenuItem_PortraitBlurFilter, typeof(AddPortraitBlurFilterEffectCommand)),
                    new WorkspaceWelvilorAIMenuItem(StringTable.Workspace_MenuItem_MotionBlurReductionFilter, typeof(AddDeblurFilterCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_MaximumFilter, typeof(AddMaximumFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_MinimumFilter, typeof(AddMinimumFilterCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_BilateralBlurFilter, typeof(AddBilateralFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_MedianBlurFilter, typeof(AddMedianFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_CustomBlurFilter, typeof(AddCustomBlurFilterCommand))
                }));
            // The last two Sharpen entries share SetNeedsRasteriseToolCommand as their command
            // type. They differ only in the third argument, ToolType.SuperResolveEffect or
            // ToolType.GenerativeUpscaleEffect, so that ToolType is what separates the two items
            // and must stay paired with its label.
            items.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Sharpen,
                new List<WorkspaceMenuItem>
                {
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_UnsharpMaskFilter, typeof(AddUnsharpMaskFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_ClarityFilter, typeof(AddNewClarityFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_TextureFilter, typeof(AddTextureFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_HighPassFilter, typeof(AddHighPassFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_MultiBandSharpenFilter, typeof(AddMultiBandSharpenFilterCommand)),
                    new WorkspaceWelvilorAIMenuItem(StringTable.Workspace_MenuItem_SuperResolveFilter, typeof(SetNeedsRasteriseToolCommand), ToolType.SuperResolveEffect),
                    new WorkspaceWelvilorAIMenuItem(StringTable.Workspace_MenuItem_GenerativeUpscaleFilter, typeof(SetNeedsRasteriseToolCommand), ToolType.GenerativeUpscaleEffect)
                }));
            // This is the destructive counterpart of CreateDistortMenuItem, under the same Distort
            // label. Its eighteen entries hold the ten shared with the live list, in the same
            // relative order, plus eight more. Rectangular to Polar and Polar to Rectangular use
            // RectangularToPolarCommand and PolarToRectangularCommand instead of an
            // Add...FilterCommand type.
            items.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Distort,
                new List<WorkspaceMenuItem>
                {
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_DeformFilter, typeof(AddDeformFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_PerspectiveFilter, typeof(AddPerspectiveFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_TwirlFilter, typeof(AddTwirlFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_PinchPunchFilter, typeof(AddPinchPunchFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_SphereFilter, typeof(AddSphereFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_RippleFilter, typeof(AddRippleFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_LensDistortionFilter, typeof(AddLensDistortionFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_LensCorrectionFilter, typeof(AddLensCorrectionFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_RectangularToPolarFilter, typeof(RectangularToPolarCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_PolarToRectangularFilter, typeof(PolarToRectangularCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_PixelateFilter, typeof(AddPixelateFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_DisplacementMapFilter, typeof(AddDisplacementMapFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_GlitchFilter, typeof(AddGlitchFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_ShearFilter, typeof(AddShearFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_MirrorFilter, typeof(AddMirrorFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_AffineFilter, typeof(AddAffineFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_EquationsFilter, typeof(AddEquationsFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_MeshWarpFilter, typeof(AddMeshWarpFilterCommand))
                }));
            // Noise nests one level further: Deinterlace is itself a submenu of Even and Odd,
            // which makes it the only third level built in this method. The trailing commas after
            // the last items of these initializers are legal C# and add no entry.
            items.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Noise,
                new List<WorkspaceMenuItem>
                {
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_DenoiseFilter, typeof(AddNoiseReductionFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_WaveletDenoiseFilter, typeof(AddWaveletDenoiseFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_AddNoiseFilter, typeof(AddNoiseFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_DiffuseFilter, typeof(AddDiffuseFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_PerlinNoiseFilter, typeof(AddPerlinNoiseFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_FFTDenoiseFilter, typeof(AddFFTDenoiseFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_DustAndScratchFilter, typeof(AddDustAndScratchFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Deinterlace,
                        new List<WorkspaceMenuItem>
                        {
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_DeinterlaceEven, typeof(DeinterlaceEvenCommand)),
                            new WorkspaceMenuItem(StringTable.Workspace_MenuItem_DeinterlaceOdd, typeof(DeinterlaceOddCommand)),
                        }),
                    new WorkspaceWelvilorAIMenuItem(StringTable.Workspace_MenuItem_NoiseReductionFilter, typeof(AddMLDenoiseFilterCommand)),
                }));
            // The last two entries use WorkspaceWelvilorAIMenuItem, while the edge detectors use
            // WorkspaceMenuItem. The item type is chosen per entry, not per submenu.
            items.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Detect,
                new List<WorkspaceMenuItem>
                {
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_DetectEdges, typeof(DetectEdgesCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_DetectHorizontalEdges, typeof(DetectHorizontalEdgesCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_DetectVerticalEdges, typeof(DetectVerticalEdgesCommand)),
                    new WorkspaceWelvilorAIMenuItem(StringTable.Workspace_MenuItem_DetectDepth, typeof(DetectDepthCommand)),
                    new WorkspaceWelvilorAIMenuItem(StringTable.Workspace_MenuItem_DetectNormals, typeof(DetectNormalsCommand))
                }));
            // Lighting has three entries, and only the middle one, Portrait Lighting, is a
            // WorkspaceWelvilorAIMenuItem.
            items.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Lighting,
                new List<WorkspaceMenuItem>
                {
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_LightingFilter, typeof(AddLightingFilterCommand)),
                    new WorkspaceWelvilorAIMenuItem(StringTable.Workspace_MenuItem_PortraitLightingFilter, typeof(AddPortraitLightingFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_ShadowsHighlightsFilter, typeof(AddNewShadowsHighlightsFilterCommand))
                }));
            // The first four Colours entries are built from a command type alone, with no
            // StringTable label. The rest fall into four separator-divided groups: four auto
            // adjustments; nine entries from Vignette to Erase White Paper; nine from Monochrome
            // Dither to Mixed Light Correction, the last three of which are
            // WorkspaceWelvilorAIMenuItem; and Procedural Texture on its own.
            items.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Colours,
                new List<WorkspaceMenuItem>
                {
                    new WorkspaceMenuItem(typeof(SetRasterFillToolCommand)),
                    new WorkspaceMenuItem(typeof(SetRasterFillPrimaryCommand)),
                    new WorkspaceMenuItem(typeof(SetRasterFillSecondaryCommand)),
                    new WorkspaceMenuItem(typeof(SetMatteToolCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_AutoLevels, typeof(AutoLevelsCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_AutoContrast, typeof(AutoContrastCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_AutoColours, typeof(AutoColoursCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_AutoWhiteBalance, typeof(AutoWhiteBalanceCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_VignetteFilter, typeof(AddVignetteFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_RemoveVignetteFilter, typeof(AddRemoveVignetteFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_ChromaticAberration, typeof(ChromaticAberrationCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_DefringeFilter, typeof(AddDefringeFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_RemoveWhiteMatte, typeof(RemoveWhiteMatteCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_RemoveBlackMatte, typeof(RemoveBlackMatteCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_MultiplyByAlpha, typeof(MultiplyByAlphaCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_DivideByAlpha, typeof(DivideByAlphaCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_EraseWhitePaper, typeof(EraseWhitePaperCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_MonochromeDither, typeof(MonochromeDitherCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_WebSafeDither, typeof(WebSafeDitherCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_EmbossFilter, typeof(AddEmbossFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Solarise, typeof(SolariseCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Halftone, typeof(HalftoneCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Voronoi, typeof(VoronoiCommand)),
                    new WorkspaceWelvilorAIMenuItem(StringTable.Workspace_MenuItem_Colourise, typeof(ColouriseCommand)),
                    new WorkspaceWelvilorAIMenuItem(StringTable.Workspace_MenuItem_SDRToHDRFilter, typeof(AddSDRToHDRFilterCommand)),
                    new WorkspaceWelvilorAIMenuItem(StringTable.Workspace_MenuItem_MixedLightCorrectionFilter, typeof(AddMixedIlluminantFilterCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_ProceduralTexture, typeof(ProceduralTextureCommand))
                }));
            // Astrophotography splits into three separator-divided groups of three, five and one
            // entries, and Remove Stars is its only WorkspaceWelvilorAIMenuItem. The Linear Fit
            // label is paired with LinearFitCommand, which has no Astro prefix, unlike the
            // neighbouring command types.
            items.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Astrophotography,
                new List<WorkspaceMenuItem>
                {
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_AstroColourMap, typeof(AstroColourMapCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_AstroLinearFitFilter, typeof(LinearFitCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_AstroSeparateLuminosityAndColourCommand, typeof(AstroSeparateLuminosityAndColourCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_AstroAutoStretch, typeof(AddAstroStretchFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_AstroRemoveBackgroundFilter, typeof(AddAstroRemoveBackgroundFilterCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_AstroColourCalibration, typeof(AstroColourCalibrationCommand)),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_AstroStarSeparation, typeof(AddAstroStarSeparationFilterCommand)),
                    new WorkspaceWelvilorAIMenuItem(StringTable.Workspace_MenuItem_AstroRemoveStars, typeof(RemoveStarsCommand)),
                    new WorkspaceMenuSeparator(),
                    new WorkspaceMenuItem(StringTable.Workspace_MenuItem_AstroStructure, typeof(AddAstroStructureFilterCommand))
                }));
            // After the submenus come three standalone filters placed directly under the Filters
            // root, with a separator on each side.
            items.Add(new WorkspaceMenuSeparator());
            items.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_FrequencySeparationFilter, typeof(AddFrequencySeparationFilterCommand)));
            items.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_ApplyImageFilter, typeof(AddApplyImageFilterCommand)));
            items.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_HazeRemovalFilter, typeof(AddHazeRemovalFilterCommand)));
            items.Add(new WorkspaceMenuSeparator());
            // Like the top entries, these three are DynamicWorkspaceMenuItem built from a command
            // type only, grouped between two plain separators.
            items.Add(new DynamicWorkspaceMenuItem(typeof(DevelopImageCommand)));
            items.Add(new DynamicWorkspaceMenuItem(typeof(LiquifyImageCommand)));
            items.Add(new DynamicWorkspaceMenuItem(typeof(ToneMapImageCommand)));
            items.Add(new WorkspaceMenuSeparator());
            // Application resolves through the using alias to Velmelia.Affinity.Application. The
            // flag is read each time the menu is built, so the Plugins submenu reflects the value
            // at that moment. The separator just before this check is added unconditionally, so
            // when the flag is false, that separator is the menu's last child.
            if (Application.Current.SupportsPhotoshopPlugins)
            {
                // The Plugins submenu is given a single WorkspacePluginsMenuItem as its only
                // listed child.
                items.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Plugins, new List<WorkspaceMenuItem>
                {
                    new WorkspacePluginsMenuItem()
                }));
            }
            // Wraps the list in the root item labelled Filters, so the caller receives the whole
            // tree as one WorkspaceMenuItem.
            return new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Filters, items);
        }

        /// <summary>
        /// Returns true for any non-null profile and false for null. No member of the profile is
        /// inspected, and the WindowProfile property is not read.
        /// </summary>
        public bool IsProfileValid(WindowProfile profile)
        {
            return profile != null;
        }
    }
}
