using System;

namespace Velmelia.Interop.Persona.Commands
{
	/// <summary>
	/// Base for all commands that apply to fill panel.
	/// </summary>
	public abstract class FillCommand : SelectionCommand
	{
	}

	/// <summary>
	/// Reverses the direction of the gradient fill.
	/// </summary>
	public class ReverseGradientCommand : FillCommand
	{
        /// <summary>
        /// Gets the name of the icon that should be shown when this displayed as a control in the user interface.
        /// </summary>
        public override string IconName
        {
            // Icon names are looked up as resource keys, so renaming one here needs a matching
            // resource.
            get { return "fill_reverse_gradient"; }
        }
	}

	/// <summary>
	/// Rotates the direction of gradient fill.
	/// </summary>
	public class RotateGradientCommand : FillCommand
	{
        /// <summary>
        /// Gets the name of the icon that should be shown when this displayed as a control in the user interface.
        /// </summary>
        public override string IconName
        {
            get { return "fill_rotate_gradient"; }
        }
	}

	/// <summary>
	/// Resets all geometric transformations on fill.
	/// </summary>
	public class ResetTransformCommand : FillCommand
	{
        /// <summary>
        /// Gets the name of the icon that should be shown when this displayed as a control in the user interface.
        /// </summary>
        public override string IconName
        {
            // Shares the "reset" icon with the hatch curves command, so changing that resource
            // affects both buttons.
            get { return "reset"; }
        }
	}

    /// <summary>
    /// Locks the aspect ratio of the gradient fill.
    /// </summary>
    public class ToggleLockGradientAspectRatioCommand : FillCommand
    {
        /// <summary>
        /// Executes the command with any required parameter.
        /// </summary>
        /// <param name="parameter">Objet passed as parameter to this command.</param>
        public override void Execute(object parameter)
        {
            // Reads the checked state held by the command, which is the state this execution
            // applies.
            bool? isChecked = base.IsChecked;
			// Value throws InvalidOperationException if IsChecked is null, so this relies on a
			// validated state being present.
			Module1.dony(isChecked.Value);
			// Keeps this command reachable until the native call has returned.
			GC.KeepAlive((object)this);
		}
        
        /// <summary>
        /// Gets the name of the icon that should be shown when this displayed as a control in the user interface.
        /// </summary>
        public override String IconName
        {
            get { return "lock_aspect_ratio"; }
        }

        /// <summary>
        /// Gets whether this command may be checkable (a while after construction)
        /// </summary>
        public override bool IsCheckable
        {
			// Marshalled as a single byte so native callers read the bool as one byte rather than
			// four.
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
            { return true; }
        }

        /// <summary>
        /// Gets whether the command is checked, if it's checkable.
        /// </summary>
        protected override bool? ValidateIsChecked()
        {
			// The checked state comes from the native side on each validation, not from a stored
			// field.
			bool? value = (bool?)Module1.donx();
			// Holds the command alive across the native call, as in Execute.
			GC.KeepAlive((object)this);
			return value;
		}
    }

    /// <summary>
    /// Lets the fill scale with object when the object's size is changed.
    /// </summary>
    public class ToggleScaleWithObjectCommand : FillCommand
    {
        /// <summary>
        /// Gets whether this command may be checkable (a while after construction)
        /// </summary>
        public override bool IsCheckable
        {
			// Checkable like the other toggles, but it sets no icon, so it uses the base class
			// icon.
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
            { return true; }
        }
    }
	
	/// <summary>
	/// Lets the fill anchor to spread.
	/// </summary>
	public class ToggleAnchoredToSpreadCommand : FillCommand
	{
        /// <summary>
        /// Gets the name of the icon that should be shown when this displayed as a control in the user interface.
        /// </summary>
        public override string IconName
        {
            get { return "anchortospread"; }
        }
        /// <summary>
        /// Gets whether this command may be checkable (a while after construction)
        /// </summary>
        public override bool IsCheckable
        {
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
            { return true; }
        }
	}
	
	/// <summary>
	/// Lets the hatch pattern scale with drawing scale.
	/// </summary>
	public class ToggleHatchScaleUsesDrawingScaleCommand : FillCommand
	{
        /// <summary>
        /// Gets the name of the icon that should be shown when this displayed as a control in the user interface.
        /// </summary>
        public override string IconName
        {
            get { return "scale_override"; }
        }
        /// <summary>
        /// Gets whether this command may be checkable (a while after construction)
        /// </summary>
        public override bool IsCheckable
        {
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
            { return true; }
        }
	}
	
	/// <summary>
	/// Creates the curves that represent the hatch pattern.
	/// </summary>
	public class CreateHatchPatternCurvesCommand : FillCommand
	{
        /// <summary>
        /// Gets the name of the icon that should be shown when this displayed as a control in the user interface.
        /// </summary>
        public override string IconName
        {
            // Uses the same "reset" icon as ResetTransformCommand.
            get { return "reset"; }
        }
	}
}
