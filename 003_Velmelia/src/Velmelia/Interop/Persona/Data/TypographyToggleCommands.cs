using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Controls;

namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// Command to insert a standard ligature typography.
	/// </summary>		
	public class StandardLigaturesTypographyCommand : TextCommand
	{
		/// <summary>
		/// Icon to represent the command.
		/// </summary>		
		public override string IconName => "standard_ligatures";
	}

	/// <summary>
	/// Command to insert a contextual alternates typography
	/// </summary>		
	public class ContextualAlternatesTypographyCommand : TextCommand
	{
		/// <summary>
		/// Icon to represent the command.
		/// </summary>		
		public override string IconName => "contextual_alternates";
	}

	/// <summary>
	/// Command to insert a ordinals typography
	/// </summary>		
	public class OrdinalsTypographyCommand : TextCommand
	{
		/// <summary>
		/// Icon to represent the command.
		/// </summary>		
		public override string IconName => "ordinals";
	}

	/// <summary>
	/// Command to insert a fractions typography
	/// </summary>		
	public class FractionsTypographyCommand : TextCommand
	{
		/// <summary>
		/// Icon to represent the command.
		/// </summary>		
		public override string IconName => "fractions";
	}

	/// <summary>
	/// Command to insert a superscript typography
	/// </summary>		
	public class SuperscriptTypographyCommand : TextCommand
	{
		/// <summary>
		/// Icon to represent the command.
		/// </summary>		
		public override string IconName => "superscript";
	}

	/// <summary>
	/// Command to insert a subscript typography
	/// </summary>		
	public class SubscriptTypographyCommand : TextCommand
	{
		/// <summary>
		/// Icon to represent the command.
		/// </summary>		
		public override string IconName => "subscript";
	}

	/// <summary>
	/// Command to insert a caps typography
	/// </summary>		
	public abstract partial class CapsTypographyCommand : TextCommand
	{
		
	}

	/// <summary>
	/// Command to insert a all caps typography.
	/// </summary>			
	public class AllCapsTypographyCommand : CapsTypographyCommand
	{
		/// <summary>
		/// Executes the All Caps typography command
		/// </summary>
		public override void Execute(object parameter)
		{
            // The checked state is captured before the toggle so the all caps slot gets the value
            // the button showed when clicked. ToggleCommandFromCapsState itself is not shown here,
            // so what it does with that value is left to it.
            bool? is_checked = this.IsChecked;
            // Passing null in the small caps slot leaves that setting out of this call; all caps
            // and small caps share one toggle method and each command fills only its own argument.
            ToggleCommandFromCapsState(is_checked, null);
        }

		/// <summary>
		/// Icon to represent the command.
		/// </summary>		
		public override string IconName => "allcaps";
	}

	/// <summary>
	/// Command to insert a small caps typography.
	/// </summary>			
	public class SmallCapsTypographyCommand : CapsTypographyCommand
	{
		/// <summary>
		/// Executes the Small Caps typography command
		/// </summary>
		public override void Execute(object parameter)
		{
            // The small caps command reads the checked state the same way as the all caps command,
            // before any toggle runs.
            bool? is_checked = this.IsChecked;
			// The arguments are the mirror of the all caps call: null for all caps and the
			// captured state for small caps.
			ToggleCommandFromCapsState(null, is_checked);
		}

		/// <summary>
		/// Icon to represent the command.
		/// </summary>		
		public override string IconName => "smallcaps";
	}
}
