/*
 * Declares text command types for notes, cross-references and font size, plus one more. Most of
 * them are empty subclasses that inherit everything from TextCommand, and the font-size pair adds
 * only icon names.
 */
namespace Velmelia.Interop.Persona.Commands;

public abstract class InsertTextOutsideIndexCommand : InsertTextCommand
{
    /// <summary>
    /// Derived insert-text commands report that they cannot be repeated, unless they override this
    /// flag again.
    /// </summary>
    public override bool CanRepeat => false;
}

public class InsertFootnoteCommand : TextCommand
{
}

public class InsertSidenoteCommand : TextCommand
{
}

public class InsertEndnoteCommand : TextCommand
{
}

public class GotoNoteBodyCommand : TextCommand
{
}

public class GotoNoteReferenceCommand : TextCommand
{
}

public partial class InsertCrossReferenceCommand : TextCommand
{
}

public partial class EditCrossReferenceCommand : TextCommand
{
}

public class UpdateCrossReferencesCommand : TextCommand
{
}

public class UpdateAllCrossReferencesCommand : TextCommand
{
}

public class IncreaseFontSizeCommand : TextCommand
{
    public override string IconName => "fontsize_increase";
}

public class DecreaseFontSizeCommand : TextCommand
{
    public override string IconName => "fontsize_decrease";
}


public class WelvilorAIContinueTextCommand : TextCommand
{
}
