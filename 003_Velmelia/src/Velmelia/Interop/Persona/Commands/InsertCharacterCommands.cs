/*
 * Declares the insert commands of the text menu as classes with no code of their own, so each
 * differs from the others only by its class name. Everything else comes from InsertTextCommand and
 * Command: CanRepeat is true, AllowOnMaster stays true because none of these clears it, and
 * Execute passes GetType().Name as Descriptor, with UseSlices false and the current document, to
 * Module1.ExecuteCommand. Renaming a class therefore changes what the engine is asked to do, the
 * string shown for it and the full name Command.Create looks up.
 */
namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// The commands of the text menu's insert submenu and its shortcuts: each inserts one special
    /// character, space, break or field at the text cursor. The engine knows each by its name.
    /// </summary>
    public class InsertApproximatelyEqualCommand : InsertTextCommand
    {
    }

    /// <summary>
    /// Command.Create("Velmelia.Interop.Persona.Commands.InsertBulletCommand") finds this class
    /// through Type.GetType or the loaded assemblies and builds it with its parameterless
    /// constructor; a misspelt name throws ArgumentException rather than returning null.
    /// </summary>
    public class InsertBulletCommand : InsertTextCommand
    {
    }

    public class InsertColumnBreakCommand : InsertTextCommand
    {
    }

    public class InsertCopyrightCommand : InsertTextCommand
    {
    }

    public class InsertCreatedDateCommand : InsertTextCommand
    {
    }

    public class InsertDaggerCommand : InsertTextCommand
    {
    }

    public class InsertDateAndTimeCommand : InsertTextCommand
    {
    }

    public class InsertDegreeCommand : InsertTextCommand
    {
    }

    public class InsertDivideCommand : InsertTextCommand
    {
    }

    public class InsertDoubleDaggerCommand : InsertTextCommand
    {
    }

    /// <summary>
    /// Text, MenuText and Description all resolve to IStringService.GetString with the class name,
    /// here InsertDoubleLeftQuoteCommand, so a command added to this file is labelled by whatever
    /// the string service holds under its exact class name.
    /// </summary>
    public class InsertDoubleLeftQuoteCommand : InsertTextCommand
    {
    }

    public class InsertDoubleRightQuoteCommand : InsertTextCommand
    {
    }

    public class InsertEllipsisCommand : InsertTextCommand
    {
    }

    public class InsertEmDashCommand : InsertTextCommand
    {
    }

    public class InsertEmSpaceCommand : InsertTextCommand
    {
    }

    public class InsertEnDashCommand : InsertTextCommand
    {
    }

    public class InsertEnSpaceCommand : InsertTextCommand
    {
    }

    public class InsertEvenPageBreakCommand : InsertTextCommand
    {
    }

    public class InsertFigureDashCommand : InsertTextCommand
    {
    }

    public class InsertFigureSpaceCommand : InsertTextCommand
    {
    }

    public class InsertFrameBreakCommand : InsertTextCommand
    {
    }

    public class InsertGreaterThanOrEqualCommand : InsertTextCommand
    {
    }

    public class InsertHairSpaceCommand : InsertTextCommand
    {
    }

    public class InsertIndentToHereCommand : InsertTextCommand
    {
    }

    public class InsertInfinityCommand : InsertTextCommand
    {
    }

    public class InsertInvertedQuestionMarkCommand : InsertTextCommand
    {
    }

    /// <summary>
    /// Named as the insert submenu names it; it inserts the inverted exclamation mark.
    /// </summary>
    public class InsertInverterExclamationMarkCommand : InsertTextCommand
    {
    }

    public class InsertLastPageInSectionCommand : InsertTextCommand
    {
    }

    public class InsertLeftGuillemetCommand : InsertTextCommand
    {
    }

    public class InsertLessThanOrEqualCommand : InsertTextCommand
    {
    }

    public class InsertLineBreakCommand : InsertTextCommand
    {
    }

    public class InsertMultiplyCommand : InsertTextCommand
    {
    }

    public class InsertNarrowNonBreakingSpaceCommand : InsertTextCommand
    {
    }

    public class InsertNextPageNumberCommand : InsertTextCommand
    {
    }

    public class InsertNonBreakingHyphenCommand : InsertTextCommand
    {
    }

    public class InsertNonBreakingSpaceCommand : InsertTextCommand
    {
    }

    public class InsertNotEqualCommand : InsertTextCommand
    {
    }

    public class InsertOddPageBreakCommand : InsertTextCommand
    {
    }

    public class InsertPageBreakCommand : InsertTextCommand
    {
    }

    public class InsertPageNumberCommand : InsertTextCommand
    {
    }

    public class InsertParagraphMarkerCommand : InsertTextCommand
    {
    }

    public class InsertPerMilleCommand : InsertTextCommand
    {
    }

    public class InsertPiCommand : InsertTextCommand
    {
    }

    public class InsertPlusMinusCommand : InsertTextCommand
    {
    }

    public class InsertPreviousPageNumberCommand : InsertTextCommand
    {
    }

    public class InsertPrintedDateCommand : InsertTextCommand
    {
    }

    public class InsertPunctuationSpaceCommand : InsertTextCommand
    {
    }

    public class InsertQuarterSpaceCommand : InsertTextCommand
    {
    }

    public class InsertRegisteredTrademarkCommand : InsertTextCommand
    {
    }

    public class InsertRightGuillemetCommand : InsertTextCommand
    {
    }

    public class InsertRightIndentTabCommand : InsertTextCommand
    {
    }

    public class InsertRunningHeaderCommand : InsertTextCommand
    {
    }

    public class InsertSavedDateCommand : InsertTextCommand
    {
    }

    public class InsertSectionMarkerCommand : InsertTextCommand
    {
    }

    public class InsertSectionNameCommand : InsertTextCommand
    {
    }

    public class InsertSingleLeftGuillemetCommand : InsertTextCommand
    {
    }

    public class InsertSingleLeftQuoteCommand : InsertTextCommand
    {
    }

    public class InsertSingleRightGuillemetCommand : InsertTextCommand
    {
    }

    public class InsertSingleRightQuoteCommand : InsertTextCommand
    {
    }

    public class InsertSixthSpaceCommand : InsertTextCommand
    {
    }

    public class InsertSoftHyphenCommand : InsertTextCommand
    {
    }

    /// <summary>
    /// With CanRepeat true, a held shortcut may run this command again and again; each run goes
    /// through ExecuteShortcut to Execute and hands one more insertion to the engine, so three
    /// repeats send the Descriptor three times.
    /// </summary>
    public class InsertTabCommand : InsertTextCommand
    {
    }

    public class InsertThinSpaceCommand : InsertTextCommand
    {
    }

    public class InsertThirdSpaceCommand : InsertTextCommand
    {
    }

    public class InsertTotalPagesCommand : InsertTextCommand
    {
    }

    public class InsertTrademarkCommand : InsertTextCommand
    {
    }

    public class InsertZeroWidthNonJoinerCommand : InsertTextCommand
    {
    }

    public class InsertZeroWidthSpaceCommand : InsertTextCommand
    {
    }

    /// <summary>
    /// Unlike the rest, these two names lack the Insert prefix; since the class name is both the
    /// Descriptor and the string key, the engine and the string service see SingleBaseQuoteCommand
    /// and DoubleBaseQuoteCommand exactly as written.
    /// </summary>
    public class SingleBaseQuoteCommand : InsertTextCommand
    {
    }

    public class DoubleBaseQuoteCommand : InsertTextCommand
    {
    }
}
