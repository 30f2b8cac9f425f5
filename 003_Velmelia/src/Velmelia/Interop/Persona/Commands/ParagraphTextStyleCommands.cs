using System;

using Velmelia.Interop;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Command that creates new paragraph style
    /// </summary>
    public class CreateParagraphStyleCommand : Command
    {
    }

    /// <summary>
    /// Command that updates existing paragraph style
    /// </summary>
    public class UpdateParagraphStyleCommand : Command
    {
        /// <summary>
        /// Gets the name of the resource dictionary entry that describes the image to use for this command.
        /// </summary>
        public override string IconName
        {
            get
            {
                // The returned string is a resource dictionary key, so it must match an entry
                // exactly; a mismatch leaves the command without its image.
                return("UpdateParagraphStyle_white");
            }
        }
    }

    /// <summary>
    /// Command that deletes existing paragraph style
    /// </summary>
    public class DeleteParagraphStyleCommand : Command
    {
    }

    /// <summary>
    /// Command that sets no paragraph style to the selected paragraph
    /// </summary>
    public class SetNoParagraphStyleCommand : Command
    {
    }



    /// <summary>
    /// Command that creates new character style
    /// </summary>
    public class CreateCharacterStyleCommand : Command
    {
    }

    /// <summary>
    /// Command that updates existing character style
    /// </summary>
    public class UpdateCharacterStyleCommand : Command
    {
        /// <summary>
        /// Gets the name of the resource dictionary entry that describes the image to use for this command.
        /// </summary>
        public override string IconName
        {
            get
            {
                // Same rule as the paragraph variant: this key must match the resource dictionary
                // entry name exactly.
                return("UpdateCharacterStyle_white");
            }
        }
    }

    /// <summary>
    /// Command that deletes existing character style
    /// </summary>
    public class DeleteCharacterStyleCommand : Command
    {
    }

    /// <summary>
    /// Command that sets no character style to the selected paragraph
    /// </summary>
    public class SetNoCharacterStyleCommand : Command
    {
    }

    /// <summary>
    /// Command that removes all unused styles from document
    /// </summary>
    public class DeleteUnusedStylesCommand : Command
    {
    }

    /// <summary>
    /// Has no members of its own, so everything it does comes from the base Command.
    /// </summary>
    public class SaveTextStylesAsDefaultCommand : Command
    {
    }

    public class ImportTextStylesCommand : Command
    {
        public override bool CanExecute(object parameter)
        {
            // Importing needs a current tool; with none, the command reports itself unavailable
            // instead of failing later.
            if (Tool.Current == null)
            {
                // Keeps this instance reachable until this point, so it is not collected while the
                // check is still running.
                GC.KeepAlive(this);
                return false;
            }
            // Any non-null current tool is enough here; the parameter is never inspected.
            return true;
        }
    }

    public class ReapplyTextBaseStylesCommand : Command
    {
    }

    public class ReapplyTextStylesCommand : Command
    {
    }
}
