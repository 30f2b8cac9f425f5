/*
 * Pairs a horizontal and a vertical transform setting in a grouping command, then declares
 * slice-mode variants of alignment, distribution and spacing commands. Each variant turns the
 * inherited UseSlices flag on and gives its parent class's name as its Descriptor, so it keeps the
 * parent's identity while switching to slice mode.
 */
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;

#pragma warning disable 1591

namespace Velmelia.Interop.Persona.Commands
{
    public class GroupTransformCommand : DocumentStructureCommand
    {
        /// <summary>
        /// Transform for the horizontal axis, set once by the constructor; m_vertical below is its
        /// vertical counterpart.
        /// </summary>
        private TransformType m_horizontal;
        private TransformType m_vertical;

        /// <summary>
        /// Internal, so only code in this assembly can construct this type or chain to this
        /// constructor directly.
        /// </summary>
        internal GroupTransformCommand(TransformType horizontal, TransformType vertical)
        {
            m_horizontal = horizontal;
            m_vertical = vertical;
        }

        /// <summary>
        /// Defaults to false; every Slice class in this file overrides it to true.
        /// </summary>
        protected virtual bool UseSlices => false;
    }

    public class SliceAlignLeftCommand : AlignLeftCommand
    {
        /// <summary>
        /// typeof(...).Name yields the simple class name with no namespace, here
        /// "AlignLeftCommand", so this variant reports the same descriptor as the non-slice command
        /// it extends; each Slice class below follows the same pattern with its own parent type.
        /// </summary>
        protected override string Descriptor => typeof(AlignLeftCommand).Name;
        protected override bool UseSlices => true;
    }

    public class SliceAlignCentreCommand : AlignCentreCommand
    {
        protected override string Descriptor => typeof(AlignCentreCommand).Name;
        protected override bool UseSlices => true;
    }

    public class SliceAlignRightCommand : AlignRightCommand
    {
        protected override string Descriptor => typeof(AlignRightCommand).Name;
        protected override bool UseSlices => true;
    }

    public class SliceAlignTopCommand : AlignTopCommand
    {
        protected override string Descriptor => typeof(AlignTopCommand).Name;
        protected override bool UseSlices => true;
    }

    public class SliceAlignMiddleCommand : AlignMiddleCommand
    {
        protected override string Descriptor => typeof(AlignMiddleCommand).Name;
        protected override bool UseSlices => true;
    }

    public class SliceAlignBottomCommand : AlignBottomCommand
    {
        protected override string Descriptor => typeof(AlignBottomCommand).Name;
        protected override bool UseSlices => true;
    }

    public class SliceDistributeLeftCommand : DistributeLeftCommand
    {
        protected override string Descriptor => typeof(DistributeLeftCommand).Name;
        protected override bool UseSlices => true;
    }

    public class SliceDistributeHorizontallyCommand : DistributeHorizontallyCommand
    {
        protected override string Descriptor => typeof(DistributeHorizontallyCommand).Name;
        protected override bool UseSlices => true;
    }

    public class SliceDistributeRightCommand : DistributeRightCommand
    {
        protected override string Descriptor => typeof(DistributeRightCommand).Name;
        protected override bool UseSlices => true;
    }

    public class SliceDistributeTopCommand : DistributeTopCommand
    {
        protected override string Descriptor => typeof(DistributeTopCommand).Name;
        protected override bool UseSlices => true;
    }

    public class SliceDistributeVerticallyCommand : DistributeVerticallyCommand
    {
        protected override string Descriptor => typeof(DistributeVerticallyCommand).Name;
        protected override bool UseSlices => true;
    }

    public class SliceDistributeBottomCommand : DistributeBottomCommand
    {
        protected override string Descriptor => typeof(DistributeBottomCommand).Name;
        protected override bool UseSlices => true;
    }

    public class SliceSpaceHorizontallyCommand : SpaceHorizontallyCommand
    {
        protected override string Descriptor => typeof(SpaceHorizontallyCommand).Name;
        protected override bool UseSlices => true;
    }

    public class SliceSpaceVerticallyCommand : SpaceVerticallyCommand
    {
        protected override string Descriptor => typeof(SpaceVerticallyCommand).Name;
        protected override bool UseSlices => true;
    }
}
