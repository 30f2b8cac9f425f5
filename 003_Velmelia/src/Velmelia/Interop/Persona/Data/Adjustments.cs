/*
 * Defines preset groups for a range of adjustment layer kinds, plus three option shapes for
 * building an adjustment submenu tree. Each preset group pairs a fixed integer index with one
 * AdjustmentLayerType value through two overridden read-only properties. A command option wraps a
 * Command and takes its title from the command's text. A separator has an empty title. A group
 * option owns a titled list of child options, filled through AddChild. The three option kinds
 * differ in which members are null or empty: leaves report null Children, and groups report a null
 * Command.
 */
using System;
using System.Collections.Generic;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Each preset group below overrides only these two members, and both return the same constants
    /// on every read.
    /// </summary>
    public class NormalsAdjustmentPresetGroup : AdjustmentPresetGroup
    {
        /// <summary>
        /// Across the groups shown, the index values are all distinct (22, 3, 25, 14, 9, 17, 20,
        /// 10, 23, 24, 7, 1), and the class order does not follow index order.
        /// </summary>
        public override int AdjustmentIndex
        {
            get { return 22; }
        }

        public override AdjustmentLayerType AdjustmentType
        {
            get { return AdjustmentLayerType.Normals; }
        }
    }

    public class RecolourAdjustmentPresetGroup : AdjustmentPresetGroup
    {
        public override int AdjustmentIndex
        {
            get { return 3; }
        }

        public override AdjustmentLayerType AdjustmentType
        {
            get { return AdjustmentLayerType.Recolour; }
        }
    }

    public class SaturationHueCurvesAdjustmentPresetGroup : AdjustmentPresetGroup
    {
        public override int AdjustmentIndex
        {
            get { return 25; }
        }

        public override AdjustmentLayerType AdjustmentType
        {
            get { return AdjustmentLayerType.SaturationHueCurves; }
        }
    }

    public class SelectiveColourAdjustmentPresetGroup : AdjustmentPresetGroup
    {
        public override int AdjustmentIndex
        {
            get { return 14; }
        }

        public override AdjustmentLayerType AdjustmentType
        {
            get { return AdjustmentLayerType.SelectiveColour; }
        }
    }

    public class ShadowsHighlightsAdjustmentPresetGroup : AdjustmentPresetGroup
    {
        public override int AdjustmentIndex
        {
            get { return 9; }
        }

        public override AdjustmentLayerType AdjustmentType
        {
            get { return AdjustmentLayerType.ShadowsHighlights; }
        }
    }

    public class SoftProofAdjustmentPresetGroup : AdjustmentPresetGroup
    {
        public override int AdjustmentIndex
        {
            get { return 17; }
        }

        public override AdjustmentLayerType AdjustmentType
        {
            get { return AdjustmentLayerType.SoftProof; }
        }
    }

    public class SplitToningAdjustmentPresetGroup : AdjustmentPresetGroup
    {
        public override int AdjustmentIndex
        {
            get { return 20; }
        }

        public override AdjustmentLayerType AdjustmentType
        {
            get { return AdjustmentLayerType.SplitToning; }
        }
    }

    public class ThresholdAdjustmentPresetGroup : AdjustmentPresetGroup
    {
        public override int AdjustmentIndex
        {
            get { return 10; }
        }

        public override AdjustmentLayerType AdjustmentType
        {
            get { return AdjustmentLayerType.Threshold; }
        }
    }

    public class ToneCompressionAdjustmentPresetGroup : AdjustmentPresetGroup
    {
        public override int AdjustmentIndex
        {
            get { return 23; }
        }

        public override AdjustmentLayerType AdjustmentType
        {
            get { return AdjustmentLayerType.ToneCompression; }
        }
    }

    public class ToneStretchAdjustmentPresetGroup : AdjustmentPresetGroup
    {
        public override int AdjustmentIndex
        {
            get { return 24; }
        }

        public override AdjustmentLayerType AdjustmentType
        {
            get { return AdjustmentLayerType.ToneStretch; }
        }
    }

    public class VibranceAdjustmentPresetGroup : AdjustmentPresetGroup
    {
        public override int AdjustmentIndex
        {
            get { return 7; }
        }

        public override AdjustmentLayerType AdjustmentType
        {
            get { return AdjustmentLayerType.Vibrance; }
        }
    }

    public class WhiteBalanceAdjustmentPresetGroup : AdjustmentPresetGroup
    {
        public override int AdjustmentIndex
        {
            get { return 1; }
        }

        public override AdjustmentLayerType AdjustmentType
        {
            get { return AdjustmentLayerType.WhiteBalance; }
        }
    }





    // ----------------------------------------------------------------------
    // Adjustment submenu types
    // ----------------------------------------------------------------------

    public class AdjustmentCommandOption : IAdjustmentOption
    {
        /// <summary>
        /// Set only by the constructor, with no null check. If null is passed, Command returns null
        /// and reading Title throws a NullReferenceException.
        /// </summary>
        private Command m_command = null;

        public AdjustmentCommandOption(Command command)
        {
		    m_command = command;
	    }

        public virtual string Title
        {
            get 
            { 
                // Title is not cached; it is read from the wrapped command each time the property
                // is accessed.
                var result = m_command.Text;
                // Keeps this option reachable until after Text has been read, so the object cannot
                // be collected while the getter is still running.
                GC.KeepAlive(this);
                return result;
            }
        }
        public virtual Command Command
        {
            get 
            { 
                return m_command;
            }
        }
        /// <summary>
        /// Returning null rather than an empty list marks a command option as a leaf with no
        /// submenu.
        /// </summary>
        public virtual List<IAdjustmentOption> Children
        {
            get 
            { 
                return null;
            }
        }
    }

    public class AdjustmentSeparatorOption : IAdjustmentOption
    {
        public virtual string Title
        {
            get 
            { 
                // A separator has no text; its empty title, together with its null Command and
                // null Children, sets it apart from the other two option kinds.
                return "";
            }
        }
        public virtual Command Command
        {
            get 
            { 
                return null;
            }
        }
        public virtual List<IAdjustmentOption> Children
        {
            get 
            { 
                return null;
            }
        }
    }

    public class AdjustmentGroupOption : IAdjustmentOption
    {
        private string m_title = null;
        private List<IAdjustmentOption> m_children = null;

        /// <summary>
        /// The title is stored as given, null included. The child list is created here, so AddChild
        /// always has a list to append to.
        /// </summary>
        public AdjustmentGroupOption(string title)
        {
		    m_title = title;
		    m_children = new List<IAdjustmentOption>();
	    }

	    /// <summary>
	    /// Appends in call order with no null or duplicate check, so the same option can appear
	    /// more than once and Children keeps insertion order.
	    /// </summary>
	    public void AddChild(IAdjustmentOption newChild)
        {
            m_children.Add(newChild);
            // Same reachability guarantee as in the command option's Title: this group stays alive
            // until the append has finished.
            GC.KeepAlive(this);
        }

        public virtual string Title
        {
            get 
            { 
                return m_title;
            }
        }
        public virtual Command Command
        {
            get 
            { 
                // A group only holds children and carries no command of its own.
                return null;
            }
        }
        public virtual List<IAdjustmentOption> Children
        {
            get 
            { 
                // Returns the live list, not a copy, so callers can change the children directly
                // as well as through AddChild.
                return m_children;
            }
        }
    }
}
