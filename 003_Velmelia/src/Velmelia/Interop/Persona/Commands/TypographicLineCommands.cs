/*
 * Underline and strikethrough commands are built on one base that stores a glyph attribute and a
 * line type. Each of the six concrete commands fixes one pair of these in its parameterless
 * constructor. The base turns that pair into an icon name, so the subclasses carry no other code.
 */
namespace Velmelia.Interop.Persona.Commands;

public abstract class TypographicLineCommandBase : TextCommand
{
    /// <summary>
    /// This field selects the line family. NONE maps to the underline icons and STRIKEOUT maps to
    /// the strikethrough icons in IconName.
    /// </summary>
    private Story.GlyphAtt.Int m_att;
    /// <summary>
    /// This field selects how many lines are drawn, NONE, SINGLE or DOUBLE, and it picks the icon
    /// within the family.
    /// </summary>
    private Story.TypographicLine.Type m_type;

    public TypographicLineCommandBase(Story.GlyphAtt.Int att, Story.TypographicLine.Type type)
    {
        m_att = att;
        m_type = type;
    }

    /// <summary>
    /// The attribute is matched first and the when guard then checks the type. For example,
    /// SingleStrikeoutCommand passes STRIKEOUT and SINGLE, which yields "singlestrikethrough". Any
    /// other pair, such as any other attribute value, falls through to an empty name.
    /// </summary>
    public override string IconName => m_att switch
    {
        Story.GlyphAtt.Int.NONE when m_type == Story.TypographicLine.Type.NONE => "nounderline",
        Story.GlyphAtt.Int.NONE when m_type == Story.TypographicLine.Type.SINGLE => "singleunderline",
        Story.GlyphAtt.Int.NONE when m_type == Story.TypographicLine.Type.DOUBLE => "doubleunderline",
        Story.GlyphAtt.Int.STRIKEOUT when m_type == Story.TypographicLine.Type.NONE => "nostrikethrough",
        Story.GlyphAtt.Int.STRIKEOUT when m_type == Story.TypographicLine.Type.SINGLE => "singlestrikethrough",
        Story.GlyphAtt.Int.STRIKEOUT when m_type == Story.TypographicLine.Type.DOUBLE => "doublestrikethrough",
        _ => ""
    };
}

public class NoneUnderlineCommand : TypographicLineCommandBase
{
    public NoneUnderlineCommand() : base(Story.GlyphAtt.Int.NONE, Story.TypographicLine.Type.NONE)
    {
    }
}

public class SingleUnderlineCommand : TypographicLineCommandBase
{
    public SingleUnderlineCommand() : base(Story.GlyphAtt.Int.NONE, Story.TypographicLine.Type.SINGLE)
    {
    }
}

public class DoubleUnderlineCommand : TypographicLineCommandBase
{
    public DoubleUnderlineCommand() : base(Story.GlyphAtt.Int.NONE, Story.TypographicLine.Type.DOUBLE)
    {
    }
}

public class NoneStrikeoutCommand : TypographicLineCommandBase
{
    public NoneStrikeoutCommand() : base(Story.GlyphAtt.Int.STRIKEOUT, Story.TypographicLine.Type.NONE)
    {
    }
}

public class SingleStrikeoutCommand : TypographicLineCommandBase
{
    public SingleStrikeoutCommand() : base(Story.GlyphAtt.Int.STRIKEOUT, Story.TypographicLine.Type.SINGLE)
    {
    }
}

public class DoubleStrikeoutCommand : TypographicLineCommandBase
{
    public DoubleStrikeoutCommand() : base(Story.GlyphAtt.Int.STRIKEOUT, Story.TypographicLine.Type.DOUBLE)
    {
    }
}
