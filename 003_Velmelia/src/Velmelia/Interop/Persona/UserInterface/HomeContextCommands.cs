using System;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona.UserInterface
{
    // CornerTypeNoneCommand
    //----------------------------------------------
    /// <summary>
    /// Sets the corner style to 'None' when executed
    /// </summary>
    class CornerTypeNoneCommand : CornerTypeCommand
    {
        /// <summary>
        /// Each subclass only picks a corner type for the base; all behaviour lives in
        /// CornerTypeCommand.
        /// </summary>
        public CornerTypeNoneCommand()
            : base(CornerTypeCommand.Type.None)
        {
        }
    }

    // CornerTypeRoundCommand
    //----------------------------------------------
    /// <summary>
    /// Sets the corner style to 'Round' when executed
    /// </summary>
    class CornerTypeRoundCommand : CornerTypeCommand
    {
        /// <summary>
        /// Same pattern, passing Round; adding a corner type means one more subclass like these.
        /// </summary>
        public CornerTypeRoundCommand()
            : base(CornerTypeCommand.Type.Round)
        {
        }
    }

    // CornerTypeInverseCommand
    //----------------------------------------------
    /// <summary>
    /// Sets the corner style to 'Inverse' when executed
    /// </summary>
    class CornerTypeInverseCommand : CornerTypeCommand
    {
        /// <summary>
        /// Passes Inverse to the shared base, which applies whichever type it was given.
        /// </summary>
        public CornerTypeInverseCommand()
            : base(CornerTypeCommand.Type.Inverse)
        {
        }
    }

    // CornerTypeStraightCommand
    //----------------------------------------------
    /// <summary>
    /// Sets the corner style to 'Straight' when executed
    /// </summary>
    class CornerTypeStraightCommand : CornerTypeCommand
    {
        /// <summary>
        /// Passes Straight; the class name and the enum value must agree, or the wrong style would
        /// be applied.
        /// </summary>
        public CornerTypeStraightCommand()
            : base(CornerTypeCommand.Type.Straight)
        {
        }
    }

    // CornerTypeCutOutCommand
    //----------------------------------------------
    /// <summary>
    /// Sets the corner style to 'Cut Out' when executed
    /// </summary>
    class CornerTypeCutOutCommand : CornerTypeCommand
    {
        /// <summary>
        /// Passes CutOut; its summary text reads 'Cut Out' with a space, but the enum name has
        /// none.
        /// </summary>
        public CornerTypeCutOutCommand()
            : base(CornerTypeCommand.Type.CutOut)
        {
        }
    }
}
