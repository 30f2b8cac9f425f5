/*
 * The case-changing text commands derive from one empty abstract base. Four of the five subclasses
 * set icon names, and the fifth keeps the inherited one.
 */
namespace Velmelia.Interop.Persona.Commands;

public abstract class TextCaseCommand : TextCommand
{
}


public class SentenceCaseCommand : TextCaseCommand
{
    public override string IconName => "changecase_sentencecase";
}

public class TitleCaseCommand : TextCaseCommand
{
    public override string IconName => "changecase_titlecase";
}

/// <summary>
/// This is the only case command without its own IconName override.
/// </summary>
public class ToggleCaseCommand : TextCaseCommand
{
}

public class LowerCaseCommand : TextCaseCommand
{
    public override string IconName => "changecase_lowercase";
}

public class UpperCaseCommand : TextCaseCommand
{
    public override string IconName => "changecase_uppercase";
}
