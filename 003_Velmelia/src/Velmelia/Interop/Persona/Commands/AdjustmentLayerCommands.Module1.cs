/*
 * Provides one add-adjustment-layer view command per adjustment kind, where each concrete class
 * differs from the others only in the AdjustmentLayerType value its parameterless public
 * constructor passes to the shared base. AddAdjustmentLayerCommand keeps that value in a private
 * field and adds only an empty Dispose of its own, so everything else comes from ViewCommand. Its
 * constructor is protected, so a command can only be made through a subclass; for example, new
 * AddCurvesAdjustmentLayerCommand() yields a command whose kind is Curves. A new kind of layer is
 * supported by adding a subclass that passes the matching enum member.
 */
using Velmelia.Interop.Persona.CommonPropertyCollections;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// AddAdjustmentLayerCommand class
    /// </summary>
    public class AddAdjustmentLayerCommand : ViewCommand, System.IDisposable
    {
        /// <summary>
        /// Holds the adjustment kind this command stands for. The class is not partial and only the
        /// constructor assigns the field, so the kind stays fixed for the life of the command.
        /// </summary>
        private AdjustmentLayerType m_type;

        /// <summary>
        /// The adjustment panels make a command inside a using block only to read its Text; it
        /// holds nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        // Constructor
        protected AddAdjustmentLayerCommand(AdjustmentLayerType type)
        {
            // Stores the value chosen by the calling subclass without checking it; for example,
            // new AddLevelsAdjustmentLayerCommand() arrives here with AdjustmentLayerType.Levels.
            m_type = type;
        }
    }

    /// <summary>
    /// AddExposureAdjustmentLayerCommand class
    /// </summary>
    public class AddExposureAdjustmentLayerCommand : AddAdjustmentLayerCommand
    {
        // Constructor
        public AddExposureAdjustmentLayerCommand() : base(AdjustmentLayerType.Exposure)
        {
        }
    }

    /// <summary>
    /// AddLevelsAdjustmentLayerCommand class
    /// </summary>
    public class AddLevelsAdjustmentLayerCommand : AddAdjustmentLayerCommand
    {
        // Constructor
        public AddLevelsAdjustmentLayerCommand() : base(AdjustmentLayerType.Levels)
        {
        }
    }

    /// <summary>
    /// AddWhiteBalanceAdjustmentLayerCommand class
    /// </summary>
    public class AddWhiteBalanceAdjustmentLayerCommand : AddAdjustmentLayerCommand
    {
        // Constructor
        public AddWhiteBalanceAdjustmentLayerCommand() : base(AdjustmentLayerType.WhiteBalance)
        {
        }
    }

    /// <summary>
    /// AddBrightnessContrastAdjustmentLayerCommand class
    /// </summary>
    public class AddBrightnessContrastAdjustmentLayerCommand : AddAdjustmentLayerCommand
    {
        // Constructor
        public AddBrightnessContrastAdjustmentLayerCommand() : base(AdjustmentLayerType.BrightnessContrast)
        {
        }
    }

    /// <summary>
    /// AddShadowsHighlightsAdjustmentLayerCommand class
    /// </summary>
    public class AddShadowsHighlightsAdjustmentLayerCommand : AddAdjustmentLayerCommand
    {
        // Constructor
        public AddShadowsHighlightsAdjustmentLayerCommand() : base(AdjustmentLayerType.ShadowsHighlights)
        {
        }
    }

    /// <summary>
    /// AddCurvesAdjustmentLayerCommand class
    /// </summary>
    public class AddCurvesAdjustmentLayerCommand : AddAdjustmentLayerCommand
    {
        // Constructor
        public AddCurvesAdjustmentLayerCommand() : base(AdjustmentLayerType.Curves)
        {
        }
    }

    /// <summary>
    /// AddChannelMixerAdjustmentLayerCommand class
    /// </summary>
    public class AddChannelMixerAdjustmentLayerCommand : AddAdjustmentLayerCommand
    {
        // Constructor
        public AddChannelMixerAdjustmentLayerCommand() : base(AdjustmentLayerType.ChannelMixer)
        {
        }
    }

    /// <summary>
    /// AddSelectiveColourAdjustmentLayerCommand class
    /// </summary>
    public class AddSelectiveColourAdjustmentLayerCommand : AddAdjustmentLayerCommand
    {
        // Constructor
        public AddSelectiveColourAdjustmentLayerCommand() : base(AdjustmentLayerType.SelectiveColour)
        {
        }
    }

    /// <summary>
    /// AddColourBalanceAdjustmentLayerCommand class
    /// </summary>
    public class AddColourBalanceAdjustmentLayerCommand : AddAdjustmentLayerCommand
    {
        // Constructor
        public AddColourBalanceAdjustmentLayerCommand() : base(AdjustmentLayerType.ColourBalance)
        {
        }
    }

    /// <summary>
    /// AddGradientMapAdjustmentLayerCommand class
    /// </summary>
    public class AddGradientMapAdjustmentLayerCommand : AddAdjustmentLayerCommand
    {
        // Constructor
        public AddGradientMapAdjustmentLayerCommand() : base(AdjustmentLayerType.GradientMap)
        {
        }
    }

    /// <summary>
    /// AddBlackAndWhiteAdjustmentLayerCommand class
    /// </summary>
    public class AddBlackAndWhiteAdjustmentLayerCommand : AddAdjustmentLayerCommand
    {
        // Constructor
        public AddBlackAndWhiteAdjustmentLayerCommand() : base(AdjustmentLayerType.BlackAndWhite)
        {
        }
    }

    /// <summary>
    /// AddHSLAdjustmentLayerCommand class
    /// </summary>
    public class AddHSLAdjustmentLayerCommand : AddAdjustmentLayerCommand
    {
        // Constructor
        public AddHSLAdjustmentLayerCommand() : base(AdjustmentLayerType.HSL)
        {
        }
    }

    /// <summary>
    /// AddRecolourAdjustmentLayerCommand class
    /// </summary>
    public class AddRecolourAdjustmentLayerCommand : AddAdjustmentLayerCommand
    {
        // Constructor
        public AddRecolourAdjustmentLayerCommand() : base(AdjustmentLayerType.Recolour)
        {
        }
    }

    /// <summary>
    /// AddPosteriseAdjustmentLayerCommand class
    /// </summary>
    public class AddPosteriseAdjustmentLayerCommand : AddAdjustmentLayerCommand
    {
        // Constructor
        public AddPosteriseAdjustmentLayerCommand() : base(AdjustmentLayerType.Posterise)
        {
        }
    }

    /// <summary>
    /// AddVibranceAdjustmentLayerCommand class
    /// </summary>
    public class AddVibranceAdjustmentLayerCommand : AddAdjustmentLayerCommand
    {
        // Constructor
        public AddVibranceAdjustmentLayerCommand() : base(AdjustmentLayerType.Vibrance)
        {
        }
    }

    /// <summary>
    /// AddSoftProofAdjustmentLayerCommand class
    /// </summary>
    public class AddSoftProofAdjustmentLayerCommand : AddAdjustmentLayerCommand
    {
        // Constructor
        public AddSoftProofAdjustmentLayerCommand() : base(AdjustmentLayerType.SoftProof)
        {
        }
    }

    /// <summary>
    /// AddInvertAdjustmentLayerCommand class
    /// </summary>
    public class AddInvertAdjustmentLayerCommand : AddAdjustmentLayerCommand
    {
        // Constructor
        public AddInvertAdjustmentLayerCommand() : base(AdjustmentLayerType.Invert)
        {
        }
    }

    /// <summary>
    /// AddThresholdAdjustmentLayerCommand class
    /// </summary>
    public class AddThresholdAdjustmentLayerCommand : AddAdjustmentLayerCommand
    {
        // Constructor
        public AddThresholdAdjustmentLayerCommand() : base(AdjustmentLayerType.Threshold)
        {
        }
    }

    /// <summary>
    /// AddSplitToningAdjustmentLayerCommand class
    /// </summary>
    public class AddSplitToningAdjustmentLayerCommand : AddAdjustmentLayerCommand
    {
        // Constructor
        public AddSplitToningAdjustmentLayerCommand() : base(AdjustmentLayerType.SplitToning)
        {
        }
    }

    /// <summary>
    /// AddLUT3DAdjustmentLayerCommand class
    /// </summary>
    public class AddLUT3DAdjustmentLayerCommand : AddAdjustmentLayerCommand
    {
        // Constructor
        public AddLUT3DAdjustmentLayerCommand() : base(AdjustmentLayerType.LUT3D)
        {
        }
    }

    /// <summary>
    /// AddLensFilterAdjustmentLayerCommand class
    /// </summary>
    public class AddLensFilterAdjustmentLayerCommand : AddAdjustmentLayerCommand
    {
        // Constructor
        public AddLensFilterAdjustmentLayerCommand() : base(AdjustmentLayerType.LensFilter)
        {
        }
    }

    /// <summary>
    /// AddOCIOAdjustmentLayerCommand class
    /// </summary>
    public class AddOCIOAdjustmentLayerCommand : AddAdjustmentLayerCommand
    {
        // Constructor
        public AddOCIOAdjustmentLayerCommand() : base(AdjustmentLayerType.OCIO)
        {
        }
    }

    /// <summary>
    /// AddNormalsAdjustmentLayerCommand class
    /// </summary>
    public class AddNormalsAdjustmentLayerCommand : AddAdjustmentLayerCommand
    {
        // Constructor
        public AddNormalsAdjustmentLayerCommand() : base(AdjustmentLayerType.Normals)
        {
        }
    }

    /// <summary>
    /// AddToneCompressionAdjustmentLayerCommand class
    /// </summary>
    public class AddToneCompressionAdjustmentLayerCommand : AddAdjustmentLayerCommand
    {
        // Constructor
        public AddToneCompressionAdjustmentLayerCommand() : base(AdjustmentLayerType.ToneCompression)
        {
        }
    }

    /// <summary>
    /// AddToneStretchAdjustmentLayerCommand class
    /// </summary>
    public class AddToneStretchAdjustmentLayerCommand : AddAdjustmentLayerCommand
    {
        // Constructor
        public AddToneStretchAdjustmentLayerCommand() : base(AdjustmentLayerType.ToneStretch)
        {
        }
    }

    /// <summary>
    /// AddSaturationHueCurvesAdjustmentLayerCommand class
    /// </summary>
    public class AddSaturationHueCurvesAdjustmentLayerCommand : AddAdjustmentLayerCommand
    {
        // Constructor
        public AddSaturationHueCurvesAdjustmentLayerCommand() : base(AdjustmentLayerType.SaturationHueCurves)
        {
        }
    }
}
